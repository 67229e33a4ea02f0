// Stand-in for the UnityScript/Boo runtime (Boo.Lang.Runtime), written for this game's build.
using System;
using System.Collections;
using System.Globalization;
using System.Numerics;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	/// <summary>
	/// Late binding for the untyped variables of UnityScript: members are found by name through
	/// reflection, public or not, on the object's class and its base classes.
	/// </summary>
	public static class RuntimeServices
	{
		private const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>Sets the field or property <paramref name="name"/> of target, converting numbers to its type; returns the value.</summary>
		public static object SetProperty(object target, string name, object value)
		{
			if (target == null)
			{
				throw new NullReferenceException("Cannot set '" + name + "' on null.");
			}
			MemberInfo member = FindMember(target.GetType(), name);
			PropertyInfo property = member as PropertyInfo;
			if (property != null && property.CanWrite)
			{
				property.SetValue(target, Coerce(value, property.PropertyType), BindingFlags.DoNotWrapExceptions, null, null, null);
				return value;
			}
			FieldInfo field = member as FieldInfo;
			if (field != null)
			{
				field.SetValue(target, Coerce(value, field.FieldType));
				return value;
			}
			throw new MissingMemberException(target.GetType().FullName, name);
		}

		/// <summary>
		/// Indexes target itself when name is empty, otherwise its member <paramref name="name"/>:
		/// arrays, strings and lists by position (a negative index counts from the end), anything
		/// else through its indexer.
		/// </summary>
		public static object GetSlice(object target, string name, object[] args)
		{
			if (!string.IsNullOrEmpty(name))
			{
				target = GetProperty(target, name);
			}
			if (target == null)
			{
				throw new NullReferenceException("Cannot index null.");
			}
			System.Array array = target as System.Array;
			if (array != null)
			{
				int[] indices = new int[args.Length];
				for (int i = 0; i < args.Length; i++)
				{
					indices[i] = NormalizeIndex(UnboxInt32(args[i]), array.GetLength(i));
				}
				return array.GetValue(indices);
			}
			string text = target as string;
			if (text != null && args.Length == 1)
			{
				return text[NormalizeIndex(UnboxInt32(args[0]), text.Length)];
			}
			IList list = target as IList;
			if (list != null && args.Length == 1)
			{
				return list[NormalizeIndex(UnboxInt32(args[0]), list.Count)];
			}
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				foreach (PropertyInfo property in type.GetProperties(MemberFlags))
				{
					object[] bound;
					int cost;
					if (property.CanRead && property.GetIndexParameters().Length > 0 && TryBind(property.GetIndexParameters(), args, out bound, out cost))
					{
						return property.GetValue(target, BindingFlags.DoNotWrapExceptions, null, bound, null);
					}
				}
			}
			throw new MissingMemberException(target.GetType().FullName, "Item");
		}

		/// <summary>
		/// Applies a binary operator given by its CLR name (op_Addition, op_GreaterThan...).
		/// Numbers are promoted as in C# (int, long, float, double, decimal); op_Addition with a
		/// string on either side joins the texts; other types use their own operator method.
		/// </summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
			{
				return Convert.ToString(lhs, CultureInfo.InvariantCulture) + Convert.ToString(rhs, CultureInfo.InvariantCulture);
			}
			if (IsNumeric(lhs) && IsNumeric(rhs))
			{
				TypeCode l = Type.GetTypeCode(lhs.GetType());
				TypeCode r = Type.GetTypeCode(rhs.GetType());
				if (l == TypeCode.Decimal || r == TypeCode.Decimal)
				{
					return Apply(operatorName, Convert.ToDecimal(Widen(lhs)), Convert.ToDecimal(Widen(rhs)));
				}
				if (l == TypeCode.Double || r == TypeCode.Double)
				{
					return Apply(operatorName, Convert.ToDouble(Widen(lhs)), Convert.ToDouble(Widen(rhs)));
				}
				if (l == TypeCode.Single || r == TypeCode.Single)
				{
					return Apply(operatorName, Convert.ToSingle(Widen(lhs)), Convert.ToSingle(Widen(rhs)));
				}
				if (l >= TypeCode.UInt32 || r >= TypeCode.UInt32)
				{
					return Apply(operatorName, Convert.ToInt64(Widen(lhs)), Convert.ToInt64(Widen(rhs)));
				}
				return Apply(operatorName, Convert.ToInt32(Widen(lhs)), Convert.ToInt32(Widen(rhs)));
			}
			object[] args = new object[] { lhs, rhs };
			foreach (object operand in args)
			{
				if (operand == null)
				{
					continue;
				}
				foreach (MethodInfo method in operand.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
				{
					object[] bound;
					int cost;
					if (method.Name == operatorName && TryBind(method.GetParameters(), args, out bound, out cost))
					{
						return method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, bound, null);
					}
				}
			}
			if (operatorName == "op_Equality")
			{
				return Equals(lhs, rhs);
			}
			if (operatorName == "op_Inequality")
			{
				return !Equals(lhs, rhs);
			}
			throw new InvalidOperationException("Operator " + operatorName + " cannot be applied to " + TypeName(lhs) + " and " + TypeName(rhs) + ".");
		}

		/// <summary>Joins a string with any value's text (null counts as empty).</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns value as is when it already is a <paramref name="toType"/> (or null), else
		/// converts it (numbers between numeric types).
		/// </summary>
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType) && !toType.IsEnum)
			{
				return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			}
			throw new InvalidCastException("Cannot convert " + TypeName(value) + " to " + toType.FullName + ".");
		}

		public static int UnboxInt32(object value)
		{
			if (value is int)
			{
				return (int)value;
			}
			return ((IConvertible)value).ToInt32(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Truth of a value: null is false, numbers are true when not zero, a type's own conversion
		/// to bool is used when it has one, any other object is true.
		/// </summary>
		public static bool ToBool(object value)
		{
			if (value == null)
			{
				return false;
			}
			if (value is bool)
			{
				return (bool)value;
			}
			if (IsNumeric(value))
			{
				return Convert.ToDouble(Widen(value)) != 0;
			}
			foreach (MethodInfo method in value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
			{
				if (method.Name == "op_Implicit" && method.ReturnType == typeof(bool) && method.GetParameters().Length == 1 && method.GetParameters()[0].ParameterType.IsInstanceOfType(value))
				{
					return (bool)method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { value }, null);
				}
			}
			return true;
		}

		internal static object GetProperty(object target, string name)
		{
			if (target == null)
			{
				throw new NullReferenceException("Cannot get '" + name + "' of null.");
			}
			MemberInfo member = FindMember(target.GetType(), name);
			PropertyInfo property = member as PropertyInfo;
			if (property != null && property.CanRead)
			{
				return property.GetValue(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			FieldInfo field = member as FieldInfo;
			if (field != null)
			{
				return field.GetValue(target);
			}
			throw new MissingMemberException(target.GetType().FullName, name);
		}

		/// <summary>
		/// Calls the method <paramref name="name"/> of target (its static methods when target is a
		/// Type), choosing among overloads the one whose parameters fit args best.
		/// </summary>
		internal static object Invoke(object target, string name, object[] args)
		{
			if (target == null)
			{
				throw new NullReferenceException("Cannot call '" + name + "' on null.");
			}
			Type type = target as Type;
			object instance = null;
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
			if (type == null)
			{
				type = target.GetType();
				instance = target;
				flags |= BindingFlags.Instance;
			}
			MethodInfo best = null;
			object[] bestArgs = null;
			int bestCost = int.MaxValue;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo method in t.GetMethods(flags | BindingFlags.DeclaredOnly))
				{
					object[] bound;
					int cost;
					if (method.Name == name && !method.ContainsGenericParameters && TryBind(method.GetParameters(), args, out bound, out cost) && cost < bestCost)
					{
						best = method;
						bestArgs = bound;
						bestCost = cost;
					}
				}
			}
			if (best == null)
			{
				throw new MissingMethodException(type.FullName, name);
			}
			return best.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, bestArgs, null);
		}

		private static MemberInfo FindMember(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (PropertyInfo property in t.GetProperties(MemberFlags))
				{
					if (property.Name == name && property.GetIndexParameters().Length == 0)
					{
						return property;
					}
				}
				FieldInfo field = t.GetField(name, MemberFlags);
				if (field != null)
				{
					return field;
				}
			}
			return null;
		}

		/// <summary>
		/// Fits args to parameters: values of the parameter's type pass as they are, numbers are
		/// converted, missing optional parameters take their default, and a params array
		/// gathers the rest. The cost grows with each conversion, default and params array.
		/// </summary>
		private static bool TryBind(ParameterInfo[] parameters, object[] args, out object[] bound, out int cost)
		{
			bound = new object[parameters.Length];
			cost = 0;
			for (int i = 0; i < parameters.Length; i++)
			{
				ParameterInfo parameter = parameters[i];
				int argCost;
				if (i == parameters.Length - 1 && parameter.IsDefined(typeof(ParamArrayAttribute), false)
					&& !(args.Length == parameters.Length && TryConvert(args[i], parameter.ParameterType, out bound[i], out argCost)))
				{
					Type elementType = parameter.ParameterType.GetElementType();
					System.Array rest = System.Array.CreateInstance(elementType, Math.Max(0, args.Length - i));
					for (int j = 0; j < rest.Length; j++)
					{
						object element;
						if (!TryConvert(args[i + j], elementType, out element, out argCost))
						{
							return false;
						}
						rest.SetValue(element, j);
						cost += argCost;
					}
					bound[i] = rest;
					cost += 10;
					return true;
				}
				if (i < args.Length)
				{
					if (!TryConvert(args[i], parameter.ParameterType, out bound[i], out argCost))
					{
						return false;
					}
					cost += argCost;
				}
				else if (parameter.IsOptional)
				{
					bound[i] = parameter.HasDefaultValue ? parameter.DefaultValue : Type.Missing;
					cost += 5;
				}
				else
				{
					return false;
				}
			}
			return args.Length <= parameters.Length;
		}

		private static bool TryConvert(object value, Type type, out object converted, out int cost)
		{
			converted = value;
			cost = 0;
			if (type.IsByRef || type.IsPointer)
			{
				return false;
			}
			if (value == null)
			{
				return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
			}
			if (type.IsInstanceOfType(value))
			{
				cost = value.GetType() == type ? 0 : 1;
				return true;
			}
			if (IsNumeric(value) && IsNumericType(type))
			{
				converted = Convert.ChangeType(Widen(value), type, CultureInfo.InvariantCulture);
				cost = 2;
				return true;
			}
			return false;
		}

		private static object Apply<T>(string operatorName, T lhs, T rhs) where T : INumber<T>
		{
			switch (operatorName)
			{
				case "op_Addition": return lhs + rhs;
				case "op_Subtraction": return lhs - rhs;
				case "op_Multiply": return lhs * rhs;
				case "op_Division": return lhs / rhs;
				case "op_Modulus": return lhs % rhs;
				case "op_GreaterThan": return lhs > rhs;
				case "op_GreaterThanOrEqual": return lhs >= rhs;
				case "op_LessThan": return lhs < rhs;
				case "op_LessThanOrEqual": return lhs <= rhs;
				case "op_Equality": return lhs == rhs;
				case "op_Inequality": return lhs != rhs;
				default: throw new InvalidOperationException("Operator " + operatorName + " cannot be applied to " + typeof(T).Name + ".");
			}
		}

		private static int NormalizeIndex(int index, int length)
		{
			return index < 0 ? index + length : index;
		}

		/// <summary>A char as its code, so Convert can turn it into any number.</summary>
		private static object Widen(object value)
		{
			return value is char ? (int)(char)value : value;
		}

		private static bool IsNumeric(object value)
		{
			return value != null && IsNumericType(value.GetType());
		}

		private static bool IsNumericType(Type type)
		{
			TypeCode code = Type.GetTypeCode(type);
			return !type.IsEnum && code >= TypeCode.Char && code <= TypeCode.Decimal;
		}

		private static string TypeName(object value)
		{
			return value == null ? "null" : value.GetType().FullName;
		}
	}
}
