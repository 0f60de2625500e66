/// <summary>
/// Shows or hides the six translation handles found by name and tracks their state in toggler_onof.
/// The array is filled once, when the class is initialized, and GameObject.Find returns only active
/// objects, so handles inactive or absent then stay null and are skipped. A switch happens only on
/// a real transition, and switching off also clears showHeightLabel. While commonVars.quickdrag is
/// set, every call hides the handles whatever the argument.
/// </summary>
public static class translateManipulatorClass
{
    [System.NonSerialized]
    public static bool toggler_onof;
    [System.NonSerialized]
    public static bool showHeightLabel;
    [System.NonSerialized]
    private static UnityEngine.GameObject[] trmnp = new UnityEngine.GameObject[] { UnityEngine.GameObject.Find("tr_x"), UnityEngine.GameObject.Find("tr_y"), UnityEngine.GameObject.Find("tr_z"), UnityEngine.GameObject.Find("tr_xz"), UnityEngine.GameObject.Find("tr_yx"), UnityEngine.GameObject.Find("tr_yz") };

    public static void toggleTranslManip(string onof)
    {
        int index;
        // Any string other than "on" or "off", or a request for the current state, changes
        // nothing.
        if (!commonVars.quickdrag)
        {
            if (toggler_onof && (onof == "off"))
            {
                for (index = 0; index < trmnp.Length; index++)
                {
                    if (trmnp[index] != null)
                    {
                        trmnp[index].active = false;
                    }
                }
                toggler_onof = false;
                showHeightLabel = false;
            }
            else if (!toggler_onof && (onof == "on"))
            {
                for (index = 0; index < trmnp.Length; index++)
                {
                    if (trmnp[index] != null)
                    {
                        trmnp[index].active = true;
                    }
                }
                toggler_onof = true;
            }
        }
        else
        {
            for (index = 0; index < trmnp.Length; index++)
            {
                if (trmnp[index] != null)
                {
                    trmnp[index].active = false;
                }
            }
            toggler_onof = false;
            showHeightLabel = false;
        }
    }
}
