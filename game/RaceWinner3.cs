/*
 * Shows the result screen for the race3 run in the same way, with elapsed whole seconds and fixed
 * labels, and continues to level niv5 while K is held. Start derives the seconds from the race3
 * field and the shared static @temp.startTime. Main starts the Kongregate handshake in the host
 * page, submits the stat "race3" with the value 1000 and hooks the page's login event. The two
 * callbacks split the incoming user string and store its parts in the public fields.
 */
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class RaceWinner3 : UnityEngine.MonoBehaviour
{
    public int race3;
    public @temp temp2;
    public bool isKongregate;
    public int userId;
    public string username = "Guest";
    public string gameAuthToken = string.Empty;
    public virtual void Start()
    {
        // Overwrites the static start time that every @temp user shares, using race3's serialized
        // value (0 unless set).
        @temp.startTime = race3;
        // For example, race3 = 0 and timeSinceLevelLoad = 8.4 give 8. A negative difference such
        // as -2.7 becomes -2.
        race3 = (int)(UnityEngine.Time.timeSinceLevelLoad - @temp.startTime);
    }

    public virtual void OnGUI()
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 10, 150, 100), "WINNER"))
            print(string.Empty);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(240, 10, 150, 100), "Camera Finish Line"))
            print(string.Empty);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 110, 150, 100), RuntimeServices.op_Addition("Seconds ... ", race3)))
            print(string.Empty);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 290, 150, 100), "Press K Continu"))
            print(string.Empty);
        // The key is read during GUI passes, so the level change happens while K is down, not on a
        // button press.
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.K))
            UnityEngine.Application.LoadLevel("niv5");
    }

    public virtual void OnKongregateAPILoaded(object userInfoString)
    {
        isKongregate = true;
        // Element 0 goes through parseInt and elements 1 and 2 are coerced to strings, so the
        // input must have all three parts.
        object array = UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] { '|' }, typeof(UnityEngine.MonoBehaviour));
        // The unboxing expects parseInt to yield an int.
        userId = RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(array, string.Empty, new object[] { 0 }) }, typeof(UnityEngine.MonoBehaviour)));
        username = (string)RuntimeServices.Coerce(RuntimeServices.GetSlice(array, string.Empty, new object[] { 1 }), typeof(string));
        gameAuthToken = (string)RuntimeServices.Coerce(RuntimeServices.GetSlice(array, string.Empty, new object[] { 2 }), typeof(string));
    }

    public virtual void OnKongregateUserSignedIn(object userInfoString)
    {
        object array = UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] { '|' }, typeof(UnityEngine.MonoBehaviour));
        userId = RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(array, string.Empty, new object[] { 0 }) }, typeof(UnityEngine.MonoBehaviour)));
        username = (string)RuntimeServices.Coerce(RuntimeServices.GetSlice(array, string.Empty, new object[] { 1 }), typeof(string));
        gameAuthToken = (string)RuntimeServices.Coerce(RuntimeServices.GetSlice(array, string.Empty, new object[] { 2 }), typeof(string));
    }

    public virtual void Main()
    {
        // Looks the component up by its type name "temp", which is null if the object has none.
        temp2 = (@temp)gameObject.GetComponent("temp");
        UnityEngine.Application.ExternalEval(RuntimeServices.op_Addition(RuntimeServices.op_Addition("if(typeof(kongregateUnitySupport) != 'undefined'){", " kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded');"), "};"));
        UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] { "race3", 1000 });
        // The page joins id, name and token with '|', which matches the Split in the callbacks.
        // The object receiving the message must be named MyUnityObject.
        UnityEngine.Application.ExternalEval(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("kongregate.services.addEventListener('login', function(){", "   var services = kongregate.services;"), "   var params=[services.getUserId(), services.getUsername(), services.getGameAuthToken()].join('|');"), "   kongregateUnitySupport.getUnityObject().SendMessage('MyUnityObject', 'OnKongregateUserSignedIn', params);"), "});"));
    }
}
