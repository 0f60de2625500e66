/*
 * Lets a user type UnityScript into an on-screen text area and run it with a button. Clicking run
 * passes the current text to Evaluator.Eval with a ScriptContext tied to this runner. The runner,
 * as IEvaluationDomainProvider, supplies the evaluation domain, the namespace imports and the
 * assembly references.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Scripting;
using System.Reflection;
[System.Serializable]
internal class EvalAssemblyReferences
{
    /// <summary>
    /// Built once, when the class is first used, and returned on every GetAssemblyReferences call.
    /// </summary>
    [System.NonSerialized]
    public static readonly Assembly[] Value = new Assembly[] { Assembly.GetExecutingAssembly(), typeof(object).Assembly, typeof(UnityEngine.AndroidJavaException).Assembly, typeof(Boo.Lang.AbstractGenerator).Assembly, typeof(UnityScript.Lang.Array).Assembly, typeof(UnityScript.UnityScriptCompiler).Assembly };
}
[System.Serializable()]
public class ScriptRunner : MonoBehaviour, IEvaluationDomainProvider
{
    public ScriptRunner() : base()
    {
    }
    public System.Object code;
    private EvaluationDomain evaluationDomain;
    public virtual void Start()
    {
        // Seeds the editor with a sample script, which the text area then replaces.
        code = "print ('runtime_script_test');\nalert('runtime_script_test');\n//co.funclistString, co.varlistStringWithTypes, co.varlistString\n";
    }
    public virtual void alert(string msg)
    {
        Main_Interface.alert(msg);
    }
    public virtual void OnGUI()
    {
        // A fresh context is built each frame, but each wraps this runner, so the evaluation
        // domain is shared.
        var context = new ScriptContext(this);
        if (GUI.Button(new Rect(100, 0, 90, 50), "run"))
        {
            Evaluator.Eval(context, (string)RuntimeServices.Coerce(code, typeof(string)));
        }
        // Stores the edited text back into code each frame.
        code = GUI.TextArea(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), (string)RuntimeServices.Coerce(code, typeof(string)));
    }
    public virtual void Main()
    {
    }
    public virtual EvaluationDomain GetEvaluationDomain()
    {
        // Created on first request, then reused.
        return this.evaluationDomain ?? (this.evaluationDomain = new EvaluationDomain());
    }
    public virtual string[] GetImports()
    {
        return new string[] { "UnityEngine", "System.Collections" };
    }
    public virtual Assembly[] GetAssemblyReferences()
    {
        return EvalAssemblyReferences.Value;
    }
    [System.Serializable()]
    public class ScriptContext : EvaluationContext
    {
        public ScriptContext(IEvaluationDomainProvider container) : base(container)
        {
        }
        public ScriptContext() : base()
        {
        }
    } // class ScriptContext
} // class ScriptRunner
