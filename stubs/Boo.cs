// Stand-in for the Boo and UnityScript runtimes (not the real things): the few helpers that the
// scripts converted from UnityScript call, written from how they call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class DuckTypedAttribute : Attribute { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static bool IsNumber(object o)
        {
            return o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong || o is float || o is double || o is decimal;
        }
        static bool IsIntegral(object o) { return IsNumber(o) && !(o is float || o is double || o is decimal); }

        // Numbers compare by value across numeric types (bool is not a number); anything else by Equals.
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs == null ? rhs == null : lhs.Equals(rhs);
        }

        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (IsNumber(lhs) && IsNumber(rhs))
            {
                if (IsIntegral(lhs) && IsIntegral(rhs))
                {
                    long a = Convert.ToInt64(lhs), b = Convert.ToInt64(rhs);
                    // Integer operands are combined in 64 bits and then cast to int, so a result
                    // beyond int's range wraps, and op_Division, which no case here handles, falls
                    // through to the search below and throws for two numbers. Boo's runtime keeps
                    // the promoted type and divides numbers.
                    switch (operatorName)
                    {
                        case "op_Addition": return (int)(a + b);
                        case "op_Subtraction": return (int)(a - b);
                        case "op_Multiply": return (int)(a * b);
                        case "op_Modulus": return (int)(a % b);
                    }
                }
                else
                {
                    float a = Convert.ToSingle(lhs), b = Convert.ToSingle(rhs);
                    switch (operatorName)
                    {
                        case "op_Addition": return a + b;
                        case "op_Subtraction": return a - b;
                        case "op_Multiply": return a * b;
                        case "op_Modulus": return a % b;
                    }
                }
            }
            foreach (object side in new[] { lhs, rhs })
            {
                if (side == null) continue;
                foreach (MethodInfo m in side.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (m.Name != operatorName) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length != 2) continue;
                    object a = Fit(lhs, ps[0].ParameterType), b = Fit(rhs, ps[1].ParameterType);
                    if (a != null && b != null) return m.Invoke(null, new[] { a, b });
                }
            }
            throw new InvalidOperationException(operatorName + " is not applicable to " + Describe(lhs) + " and " + Describe(rhs));
        }
        static string Describe(object o) { return o == null ? "null" : o.GetType().Name; }
        static object Fit(object v, Type t)
        {
            if (v != null && t.IsInstanceOfType(v)) return v;
            if (IsNumber(v) && (t == typeof(float) || t == typeof(int) || t == typeof(double))) return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            return null;
        }

        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
        public static string op_Addition(object lhs, string rhs) { return lhs + rhs; }

        public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
        public static float UnboxSingle(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }

        public static void SetProperty(object target, string name, object value)
        {
            if (target == null) throw new NullReferenceException("Object reference not set to an instance of an object");
            PropertyInfo p = target.GetType().GetProperty(name);
            if (p != null) { p.SetValue(target, value); return; }
            FieldInfo f = target.GetType().GetField(name);
            if (f == null) throw new MissingMemberException(target.GetType().Name, name);
            f.SetValue(target, value);
        }
    }
}

namespace UnityScript.Lang
{
    public class Array : List<object>
    {
        public int length { get { return Count; } }
        public void Push(object value) { Add(value); }
    }

    public static class UnityBuiltins
    {
        public static int parseInt(string value) { return int.Parse(value, CultureInfo.InvariantCulture); }
        public static float parseFloat(string value) { return float.Parse(value, CultureInfo.InvariantCulture); }
    }

    public static class UnityRuntimeServices
    {
        // A call by name, as UnityScript's late binding makes it.
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(target, args);
            throw new MissingMethodException(target.GetType().Name, name);
        }
    }

    public static class Extensions
    {
        public static int get_length(System.Array a) { return a.Length; }
    }
}
