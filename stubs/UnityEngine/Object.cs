// Stand-in for the Unity engine (the host), written for this game's build: Object, with
// Unity's rule that a destroyed object compares equal to null, Destroy, Instantiate and
// DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj)) Engine.Kill(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // This marks the root of the hierarchy even when target sits on a child object; Unity
            // only keeps root objects and warns when it is given a child.
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original, null);
            Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        static Object Instantiate(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, parent, map);
            foreach (object made in map.Values) Remap(made, map);
            if (copy.activeInHierarchy) copy.Wake();
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
            copy.tag = source.tag;
            copy.activeSelfValue = source.activeSelfValue;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            if (parent != null) copy.transform.SetParentKeepLocal(parent);
            else
            {
                copy.transform.position = source.transform.position;
                copy.transform.rotation = source.transform.rotation;
            }
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies every field, private ones included, and leaves the copy
                // sharing any list or array with the original; Unity copies only serialized fields
                // and gives the clone its own lists and arrays.
                Component made = (Component)c.MemberwiseClone();
                made.gameObjectRef = copy;
                copy.components.Add(made);
                if (made is MonoBehaviour mb) mb.started = mb.awoken = false;
                map[c] = made;
            }
            foreach (Transform child in new List<Transform>(source.transform.children))
                CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // Fields that point into the copied tree point at the copies, as in the engine.
        static void Remap(object made, Dictionary<object, object> map)
        {
            if (!(made is Component)) return;
            for (Type t = made.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(made);
                    // Only a field that holds a cloned object directly is redirected, so
                    // references held inside arrays or lists still point into the original tree,
                    // unlike Unity.
                    if (v != null && map.TryGetValue(v, out object to)) f.SetValue(made, to);
                }
            }
        }
    }
}
