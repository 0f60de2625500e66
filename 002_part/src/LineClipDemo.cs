using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Example component that creates one clickable line and draws all worlds each GUI pass.
/// </summary>
[Serializable]
public class LineClipDemo : MonoBehaviour {
    public LineClipWorld world;
    public Dline line1;
    public LineClipDemo()
    {
    }
    public virtual void Start()
    {
        world = new LineClipWorld();
        // Start (0,0), end (100,200), thickness 10, blue.
        line1 = world.createLine(0, 0, 100, 200, "text", 10, Color.blue);
        line1.onClickFunction = new CancelCallback(this.test);
    }
    public virtual void test()
    {
        MonoBehaviour.print("test");
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        modgui.addToOnGUIFunction();
    }
    public virtual void Main()
    {
    }
}
