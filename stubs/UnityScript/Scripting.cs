// Stand-in for UnityScript's runtime evaluator (UnityScript.Scripting: IEvaluationDomainProvider, EvaluationDomain,
// EvaluationContext, Evaluator). Scripts run on the Jint JavaScript interpreter: the container's public methods are
// the script's free functions, and the public types of the container's imports (from its assemblies) are visible.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using Boo.Lang.Runtime;
using Jint;
using Jint.Native;
using Jint.Runtime.Interop;

namespace UnityScript.Scripting
{
    public interface IEvaluationDomainProvider
    {
        string[] GetImports();
        Assembly[] GetAssemblyReferences();
    }

    public class EvaluationDomain
    {
        public EvaluationDomain()
        {
        }
    }

    public class EvaluationContext
    {
        public EvaluationContext()
        {
        }

        public EvaluationContext(IEvaluationDomainProvider container)
        {
            Container = container;
        }

        public IEvaluationDomainProvider Container { get; private set; }
    }

    public static class Evaluator
    {
        static readonly Regex VarType = new Regex(@"\b(var|let|const)(\s+[A-Za-z_$][\w$]*)\s*:\s*[A-Za-z_$][\w$.]*(\s*\[\s*\])*");
        static readonly Regex FunctionHead = new Regex(@"\bfunction(\s*[\w$]*\s*)\(([^)]*)\)(\s*:\s*[A-Za-z_$][\w$.]*(\s*\[\s*\])*)?");
        static readonly Regex ParamType = new Regex(@"\s*:\s*[A-Za-z_$][\w$.]*(\s*\[\s*\])*");
        static readonly Regex Pragma = new Regex(@"^[ \t]*#pragma[^\n]*", RegexOptions.Multiline);

        public static object Eval(EvaluationContext context, string code)
        {
            // Each call starts a new Jint engine, so a variable or function declared in one
            // evaluation is not seen by the next, whereas UnityScript's evaluator keeps such
            // declarations in its evaluation domain.
            Engine engine = new Engine();
            IEvaluationDomainProvider container = context == null ? null : context.Container;
            if (container != null)
            {
                ExposeImports(engine, container.GetImports(), container.GetAssemblyReferences());
                ExposeMethods(engine, container);
            }
            JsValue result = engine.Evaluate(StripTypeAnnotations(code ?? ""));
            return result.IsUndefined() || result.IsNull() ? null : result.ToObject();
        }

        // UnityScript's `var x : int = 5;` and `function f(a : float) : void` are not JavaScript: drop the types.
        static string StripTypeAnnotations(string code)
        {
            code = Pragma.Replace(code, "");
            // With the declared types dropped, values follow JavaScript's rules: `var x : int = 5
            // / 2;` leaves 2.5 here, where UnityScript's integer division gives 2.
            code = VarType.Replace(code, "$1$2");
            return FunctionHead.Replace(code, m => "function" + m.Groups[1].Value + "(" + ParamType.Replace(m.Groups[2].Value, "") + ")");
        }

        static void ExposeImports(Engine engine, string[] imports, Assembly[] assemblies)
        {
            if (imports == null || assemblies == null)
            {
                return;
            }
            foreach (Assembly assembly in assemblies.Where(a => a != null).Distinct())
            {
                Type[] types;
                try
                {
                    types = assembly.GetExportedTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type t in types)
                {
                    if (!t.IsNested && !t.IsGenericTypeDefinition && !t.Name.Contains('`') && imports.Contains(t.Namespace))
                    {
                        engine.SetValue(t.Name, TypeReference.CreateTypeReference(engine, t));
                    }
                }
            }
        }

        static void ExposeMethods(Engine engine, object container)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            var groups = container.GetType().GetMethods(flags)
                .Where(m => !m.IsSpecialName && !m.IsGenericMethodDefinition && m.Name != "GetType")
                .GroupBy(m => m.Name);
            foreach (var group in groups)
            {
                MethodInfo[] overloads = group.ToArray();
                string name = group.Key;
                engine.SetValue(name, new ClrFunction(engine, name, (self, args) => Invoke(engine, container, overloads, args)));
            }
        }

        static JsValue Invoke(Engine engine, object container, MethodInfo[] overloads, JsValue[] args)
        {
            object[] values = args.Select(a => a.IsUndefined() || a.IsNull() ? null : a.ToObject()).ToArray();
            foreach (MethodInfo m in overloads.OrderByDescending(m => Score(m, values)))
            {
                object[] converted = Convert(m.GetParameters(), values);
                if (converted == null)
                {
                    continue;
                }
                object result;
                try
                {
                    result = m.Invoke(m.IsStatic ? null : container, converted);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
                return m.ReturnType == typeof(void) ? JsValue.Undefined : JsValue.FromObject(engine, result);
            }
            throw new MissingMethodException(overloads[0].DeclaringType.Name, overloads[0].Name + " (" + values.Length + " argument(s))");
        }

        static int Score(MethodInfo m, object[] values)
        {
            ParameterInfo[] ps = m.GetParameters();
            int score = ps.Length == values.Length ? 10 : 0;
            for (int i = 0; i < Math.Min(ps.Length, values.Length); i++)
            {
                if (values[i] != null && ps[i].ParameterType == values[i].GetType())
                {
                    score++;
                }
            }
            return score;
        }

        // Converts the script's arguments to the parameter types; null when they do not fit.
        static object[] Convert(ParameterInfo[] ps, object[] values)
        {
            bool hasParams = ps.Length > 0 && ps[ps.Length - 1].IsDefined(typeof(ParamArrayAttribute));
            int fixedCount = hasParams ? ps.Length - 1 : ps.Length;
            if (values.Length > fixedCount && !hasParams)
            {
                return null;
            }
            object[] result = new object[ps.Length];
            try
            {
                for (int i = 0; i < fixedCount; i++)
                {
                    if (i < values.Length)
                    {
                        result[i] = RuntimeServices.Coerce(values[i], ps[i].ParameterType);
                        if (result[i] == null && ps[i].ParameterType.IsValueType)
                        {
                            return null;
                        }
                    }
                    else if (ps[i].HasDefaultValue)
                    {
                        result[i] = ps[i].DefaultValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                if (hasParams)
                {
                    Type element = ps[ps.Length - 1].ParameterType.GetElementType();
                    int n = Math.Max(0, values.Length - fixedCount);
                    System.Array rest = System.Array.CreateInstance(element, n);
                    for (int i = 0; i < n; i++)
                    {
                        rest.SetValue(RuntimeServices.Coerce(values[fixedCount + i], element), i);
                    }
                    result[ps.Length - 1] = rest;
                }
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                return null;
            }
            return result;
        }
    }
}
