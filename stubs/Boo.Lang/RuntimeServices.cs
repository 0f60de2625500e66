// Stand-in for Boo's Boo.Lang.Runtime.RuntimeServices: the late-bound helpers that compiled Boo and
// UnityScript code calls (coercion, equality, truth, unboxing, string concatenation).
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value))
            {
                return value;
            }
            Type fromType = value.GetType();
            MethodInfo op = FindConversion(fromType, toType);
            if (op != null)
            {
                return op.Invoke(null, new object[] { value });
            }
            if (toType == typeof(string))
            {
                return value is IFormattable f ? f.ToString(null, Inv) : value.ToString();
            }
            if (toType.IsEnum && IsNumeric(fromType))
            {
                return Enum.ToObject(toType, Convert.ToInt64(value, Inv));
            }
            if ((IsNumeric(toType) || toType == typeof(bool) || toType == typeof(char))
                && value is IConvertible && (IsNumeric(fromType) || fromType.IsEnum || value is bool || value is char || value is string))
            {
                if (IsNumeric(toType) && (value is float || value is double) && !IsFloating(toType))
                {
                    return Convert.ChangeType(Math.Truncate(Convert.ToDouble(value, Inv)), toType, Inv);
                }
                return Convert.ChangeType(value, toType, Inv);
            }
            if (toType.IsArray && value is IEnumerable items && !(value is string))
            {
                Type elementType = toType.GetElementType();
                ArrayList list = new ArrayList();
                foreach (object item in items)
                {
                    list.Add(Coerce(item, elementType));
                }
                Array result = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(result);
                return result;
            }
            throw new InvalidCastException("Cannot convert from '" + fromType + "' to '" + toType + "'.");
        }

        static MethodInfo FindConversion(Type fromType, Type toType)
        {
            foreach (Type owner in new[] { fromType, toType })
            {
                foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType)
                    {
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(fromType))
                        {
                            return m;
                        }
                    }
                }
            }
            return null;
        }

        static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return !t.IsEnum;
                default:
                    return false;
            }
        }

        static bool IsFloating(Type t)
        {
            return t == typeof(float) || t == typeof(double) || t == typeof(decimal);
        }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == rhs)
            {
                return true;
            }
            if (lhs == null)
            {
                return rhs.Equals(null);
            }
            if (rhs == null)
            {
                return lhs.Equals(null);
            }
            Type lt = lhs.GetType(), rt = rhs.GetType();
            if (IsNumeric(lt) && IsNumeric(rt))
            {
                if (lhs is decimal || rhs is decimal)
                {
                    return Convert.ToDecimal(lhs, Inv) == Convert.ToDecimal(rhs, Inv);
                }
                return Convert.ToDouble(lhs, Inv) == Convert.ToDouble(rhs, Inv);
            }
            if (lhs is Array la && rhs is Array ra)
            {
                return ArrayEquals(la, ra);
            }
            return lhs.Equals(rhs);
        }

        public static bool op_Equality(Array lhs, Array rhs)
        {
            if (lhs == rhs)
            {
                return true;
            }
            if (lhs == null || rhs == null)
            {
                return false;
            }
            return ArrayEquals(lhs, rhs);
        }

        static bool ArrayEquals(Array lhs, Array rhs)
        {
            if (lhs.Length != rhs.Length)
            {
                return false;
            }
            IEnumerator a = lhs.GetEnumerator(), b = rhs.GetEnumerator();
            while (a.MoveNext() && b.MoveNext())
            {
                if (!EqualityOperator(a.Current, b.Current))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool ToBool(object value)
        {
            if (value == null)
            {
                return false;
            }
            if (value is bool b)
            {
                return b;
            }
            if (value is string s)
            {
                return s.Length > 0;
            }
            Type t = value.GetType();
            if (IsNumeric(t) || value is char)
            {
                return Convert.ToDouble(value, Inv) != 0;
            }
            MethodInfo op = FindConversion(t, typeof(bool));
            if (op != null)
            {
                return (bool)op.Invoke(null, new object[] { value });
            }
            return true;
        }

        public static bool UnboxBoolean(object value)
        {
            return value is bool b ? b : Convert.ToBoolean(value, Inv);
        }

        public static int UnboxInt32(object value)
        {
            return value is int i ? i : (int)Coerce(value, typeof(int));
        }

        public static float UnboxSingle(object value)
        {
            return value is float f ? f : (float)Coerce(value, typeof(float));
        }

        public static string op_Addition(string lhs, string rhs)
        {
            return string.Concat(lhs, rhs);
        }

        public static string op_Addition(string lhs, object rhs)
        {
            return string.Concat(lhs, rhs);
        }

        public static string op_Addition(object lhs, string rhs)
        {
            return string.Concat(lhs, rhs);
        }
    }
}
