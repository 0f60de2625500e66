/*
 * Holds every LineClipWorld, each added by its own constructor, and draws them all:
 * addToOnGUIFunction, called from a MonoBehaviour's OnGUI, runs each world's addToOnGUIFunction in
 * the order the worlds were registered. Entries that are not already LineClipWorld objects are
 * coerced before use.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public static class modgui {
    [System.NonSerialized]
    public static ArrayList clipList = new ArrayList();
    public static void addToOnGUIFunction()
    {
        for (int i = 0; i < modgui.clipList.Count; i++)
        {
            object item = modgui.clipList[i];
            if (item is LineClipWorld)
            {
                ((LineClipWorld)item).addToOnGUIFunction();
            }
            else
            {
                ((LineClipWorld)RuntimeServices.Coerce(item, typeof(LineClipWorld))).addToOnGUIFunction();
            }
        }
    }
}
