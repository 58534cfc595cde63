// Stand-in for Boo's Boo.Lang.Runtime.RuntimeServices: the dynamic operations UnityScript code compiles to.
using System;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // UnityScript ==: Unity objects that were destroyed equal null, numbers compare by value across types.
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if ((lhs == null || lhs is UnityEngine.Object) && (rhs == null || rhs is UnityEngine.Object))
                return (UnityEngine.Object)lhs == (UnityEngine.Object)rhs;
            if (lhs == null || rhs == null) return false;
            if (IsNumber(lhs) && IsNumber(rhs))
            {
                if (IsInteger(lhs) && IsInteger(rhs))
                    return Convert.ToDecimal(lhs, CultureInfo.InvariantCulture) == Convert.ToDecimal(rhs, CultureInfo.InvariantCulture);
                return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
            }
            System.Array a = lhs as System.Array, b = rhs as System.Array;
            if (a != null && b != null) return op_Equality(a, b);
            return lhs.Equals(rhs);
        }

        // Arrays are equal when both are null, or have the same length and equal items.
        public static bool op_Equality(System.Array lhs, System.Array rhs)
        {
            if (ReferenceEquals(lhs, rhs)) return true;
            if (lhs == null || rhs == null || lhs.Length != rhs.Length) return false;
            for (int i = 0; i < lhs.Length; i++)
                if (!EqualityOperator(lhs.GetValue(i), rhs.GetValue(i))) return false;
            return true;
        }

        public static string op_Addition(string lhs, string rhs) { return string.Concat(lhs, rhs); }
        public static string op_Addition(string lhs, object rhs) { return string.Concat(lhs, Text(rhs)); }
        public static string op_Addition(object lhs, string rhs) { return string.Concat(Text(lhs), rhs); }

        public static double UnboxDouble(object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        // Converts value to type: as is when it already is one, numbers and enums by value, else by a conversion operator.
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (value is IConvertible && (toType.IsPrimitive || toType == typeof(decimal) || toType == typeof(string)))
                return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
            if (toType.IsEnum && IsInteger(value)) return Enum.ToObject(toType, value);
            foreach (Type owner in new[] { toType, value.GetType() })
                foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if ((m.Name != "op_Implicit" && m.Name != "op_Explicit") || m.ReturnType != toType) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(value)) return m.Invoke(null, new[] { value });
                }
            throw new InvalidCastException("Cannot cast from source type '" + value.GetType() + "' to destination type '" + toType + "'.");
        }

        static string Text(object o) { return Convert.ToString(o, CultureInfo.InvariantCulture); }

        static bool IsInteger(object o)
        {
            return o is int || o is long || o is short || o is sbyte || o is byte || o is ushort || o is uint || o is ulong;
        }

        static bool IsNumber(object o) { return IsInteger(o) || o is float || o is double || o is decimal; }
    }
}
