// Stand-in for UnityScript's compiler entry type (UnityScript.UnityScriptCompiler): the sources only use it to name
// this assembly.
namespace UnityScript
{
    public class UnityScriptCompiler
    {
    }
}
