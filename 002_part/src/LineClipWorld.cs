/*
 * Groups lines into one world that is drawn together. The constructor makes a 1x1 white texture,
 * covers the whole screen with position and adds the world to modgui.clipList, so
 * modgui.addToOnGUIFunction reaches it on every OnGUI pass and draws each line through
 * Dline.onUpdate. The createLine overloads add lines: each one constructs the Dline, sets its
 * parent and appends it. The lines_ methods walk dlineList in order and read or set one field on
 * every line.
 */
using System;
using System.Linq;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LineClipWorld {
    /// <summary>
    /// A single white pixel; Dline.DrawLine stretches it and GUI.color tints it, so one texture
    /// serves every colour.
    /// </summary>
    public Texture2D modgui_private_lineTex;
    /// <summary>
    /// Holds the lines as untyped objects in creation order, which is also the order onUpdate runs
    /// in.
    /// </summary>
    public ArrayList dlineList;
    /// <summary>
    /// Offset added to the position of each line's drag handle; it starts as the whole screen size
    /// at construction time.
    /// </summary>
    public Rect position;
    /// <summary>
    /// Integer scales used only to place a line's drag handle; both start at 1.
    /// </summary>
    public int xscale;
    public int yscale;
    public LineClipWorld()
    {
        dlineList = new ArrayList();
        position = new Rect(0, 0, Screen.width, Screen.height);
        xscale = 1;
        yscale = 1;
        // The texture has to exist before any line draws, so the constructor makes it.
        addToStartFunction();
        // Nothing in this class removes the world from modgui.clipList, so the world keeps being
        // drawn for as long as that list holds it.
        modgui.clipList.Add(this);
    }
    /// <summary>
    /// Each overload passes its arguments to the matching Dline constructor and sets parent before
    /// adding the line, because onUpdate reads parent. A line built directly with a Dline
    /// constructor has no parent and is not in this list.
    /// </summary>
    public virtual Dline createLine(Rect line_position)
    {
        Dline dline = new Dline(line_position);
        dline.parent = this;
        addDlineToList(dline);
        return dline;
    }
    /// <summary>
    /// This overload leaves the Dline defaults in place: thickness 5, black, empty text.
    /// </summary>
    public virtual Dline createLine(int x1, int y1, int x2, int y2)
    {
        Dline dline = new Dline(x1, y1, x2, y2);
        dline.parent = this;
        addDlineToList(dline);
        return dline;
    }
    public virtual Dline createLine(int x1, int y1, int x2, int y2, String line_text, int line_thickness, Color line_color)
    {
        Dline dline = new Dline(x1, y1, x2, y2, line_text, line_thickness, line_color);
        dline.parent = this;
        addDlineToList(dline);
        return dline;
    }
    public virtual Dline createLine(Rect line_position, String line_text, int line_thickness, Color line_color)
    {
        Dline dline = new Dline(line_position, line_text, line_thickness, line_color);
        dline.parent = this;
        addDlineToList(dline);
        return dline;
    }
    /// <summary>
    /// Appends with no check for duplicates or null; a line added twice runs onUpdate twice per
    /// pass.
    /// </summary>
    public virtual void addDlineToList(Dline line)
    {
        dlineList.Add(line);
    }
    /// <summary>
    /// Apply uploads the SetPixel change; SetPixel alone changes only the CPU copy of the texture.
    /// </summary>
    public virtual void addToStartFunction()
    {
        modgui_private_lineTex = new Texture2D(1, 1);
        modgui_private_lineTex.SetPixel(0, 0, Color.white);
        modgui_private_lineTex.Apply();
    }
    /// <summary>
    /// Must run inside OnGUI; it calls onUpdate on each line in list order. Entries that are not
    /// already Dline objects go through RuntimeServices.Coerce, and the cast after it fails if the
    /// result is not a Dline.
    /// </summary>
    public virtual void addToOnGUIFunction()
    {
        // Count is read on every pass of the loop, so a line that a click callback adds during the
        // loop is drawn in the same pass.
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).onUpdate();
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).onUpdate();
            }
        }
    }
    /// <summary>
    /// Only empties the list; the world stays in modgui.clipList and the removed lines keep their
    /// parent reference.
    /// </summary>
    public virtual void lines_deleteAll()
    {
        dlineList.Clear();
    }
    /// <summary>
    /// Returns a new array in list order; changing the array leaves the list as it is, but the
    /// Dline objects are shared.
    /// </summary>
    public virtual Dline[] lines_getAllAsArray()
    {
        Dline[] dlineArray = new Dline[dlineList.Count];
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                dlineArray[i] = (Dline)obj;
            }
            else
            {
                dlineArray[i] = (Dline)RuntimeServices.Coerce(obj, typeof(Dline));
            }
        }
        return dlineArray;
    }
    /// <summary>
    /// Clears every selection first, so line becomes the only selected line in this world. line
    /// does not have to belong to this world, and a null line throws after the clearing.
    /// </summary>
    public virtual void lines_selectOneLine(Dline line)
    {
        lines_deselectAll();
        line.selected = true;
    }
    /// <summary>
    /// After this, a click on any line only runs its callback and every selection stays, because
    /// onUpdate changes selection only when the clicked line was unselected.
    /// </summary>
    public virtual void lines_selectAll()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).selected = true;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).selected = true;
            }
        }
    }
    public virtual void lines_deselectAll()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).selected = false;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).selected = false;
            }
        }
    }
    /// <summary>
    /// Returns the first selected line in list order, or null when no line is selected or the list
    /// is empty.
    /// </summary>
    public virtual Dline lines_getOneSelectedLine()
    {
        int i = 0;
        while (true)
        {
            if (i < dlineList.Count)
            {
                object obj = this.dlineList[i];
                if (obj is Dline)
                {
                }
                else
                {
                    obj = (Dline)RuntimeServices.Coerce(obj, typeof(Dline));
                }
                Dline dline = (Dline)obj;
                if (dline.selected)
                {
                    return dline;
                }
                i++;
                continue;
            }
            return null;
        }
    }
    /// <summary>
    /// Returns a new ArrayList of the selected lines in list order; it is empty when none is
    /// selected.
    /// </summary>
    public virtual ArrayList lines_getSelectedLines()
    {
        ArrayList selectedLines = new ArrayList();
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
            }
            else
            {
                obj = (Dline)RuntimeServices.Coerce(obj, typeof(Dline));
            }
            Dline dline = (Dline)obj;
            if (dline.selected)
            {
                selectedLines.Add(dline);
            }
        }
        return selectedLines;
    }
    /// <summary>
    /// onUpdate skips hidden lines entirely, so they neither draw nor take clicks.
    /// </summary>
    public virtual void lines_makeAllVisible()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).visible = true;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).visible = true;
            }
        }
    }
    public virtual void lines_makeAllInvisible()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).visible = false;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).visible = false;
            }
        }
    }
    public virtual void lines_makeAllEnabled()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).enabled = true;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).enabled = true;
            }
        }
    }
    /// <summary>
    /// Disabled lines still draw, in disabledColor, but their clicks are ignored.
    /// </summary>
    public virtual void lines_makeAllDisabled()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).enabled = false;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).enabled = false;
            }
        }
    }
    /// <summary>
    /// Only changes whether a later click selects a line; current selections stay as they are.
    /// </summary>
    public virtual void lines_makeAllSelectable()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).selectable = true;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).selectable = true;
            }
        }
    }
    public virtual void lines_makeAllUnselectable()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).selectable = false;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).selectable = false;
            }
        }
    }
    /// <summary>
    /// The handles appear only on lines that are also movable and enabled.
    /// </summary>
    public virtual void lines_enableMovingPointsToAll()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).hasMovingPoints = true;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).hasMovingPoints = true;
            }
        }
    }
    public virtual void lines_disableMovingPointsToAll()
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).hasMovingPoints = false;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).hasMovingPoints = false;
            }
        }
    }
    /// <summary>
    /// Overwrites the normal colour of every line, including lines created with their own colour.
    /// </summary>
    public virtual void lines_setColorToAll(Color c)
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).color = c;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).color = c;
            }
        }
    }
    public virtual void lines_setSelectionColorToAll(Color c)
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).selectionColor = c;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).selectionColor = c;
            }
        }
    }
    public virtual void lines_setDisabledColorToAll(Color c)
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).disabledColor = c;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).disabledColor = c;
            }
        }
    }
    /// <summary>
    /// Also moves the drag handles, because their position is offset by thickness.
    /// </summary>
    public virtual void lines_setThicknessToAll(int t)
    {
        for (int i = 0; i < dlineList.Count; i++)
        {
            object obj = dlineList[i];
            if (obj is Dline)
            {
                ((Dline)obj).thickness = t;
            }
            else
            {
                ((Dline)RuntimeServices.Coerce(obj, typeof(Dline))).thickness = t;
            }
        }
    }
}
