// Stand-in for UnityScript's compiler entry type (UnityScript.UnityScriptCompiler): the sources only use it to name
// this assembly. Also holds a marker so that `using UnityScript.Scripting.Pipeline;` names an existing namespace.
namespace UnityScript
{
    public class UnityScriptCompiler
    {
    }
}

namespace UnityScript.Scripting.Pipeline
{
    internal static class PipelineNamespaceMarker
    {
    }
}
