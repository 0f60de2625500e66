/*
 * Shows commonVars.framerate in this object's GUIText each frame as "FPS:" plus two decimals.
 * Start disables the script when no GUIText is attached, so Update never runs without one.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class FpsCounter : UnityEngine.MonoBehaviour
{
    public FpsCounter()
    {
    }

    public virtual void Start()
    {
        if (!this.GetComponent<UnityEngine.GUIText>())
        {
            print("FramesPerSecond needs a GUIText component!");
            this.enabled = false;
        }
    }

    public virtual void Update()
    {
        this.GetComponent<UnityEngine.GUIText>().text = "FPS:" + commonVars.framerate.ToString("f2");
    }
}
