/*
 * Represents one straight line that is drawn and clicked as a rotated IMGUI button and belongs to
 * a LineClipWorld. LineClipWorld.createLine builds a Dline, sets its parent and adds it to the
 * world's list. On each OnGUI pass, modgui has every world call onUpdate on each of its lines.
 * onUpdate picks the colour and the button kind from the visible, movable, enabled and selected
 * flags and draws through DrawLineButton. On a click it runs onClickFunction and can make this the
 * only selected line in the parent.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Dline {
    /// <summary>
    /// Holds the two endpoints, not a box: x and y are the start point, and width and height are
    /// the end point. For createLine(0, 0, 100, 200) the line runs from (0, 0) to (100, 200).
    /// </summary>
    public Rect position;
    /// <summary>
    /// Line width in pixels, used as the button's height; it also shifts the drag handle when
    /// hasMovingPoints is set.
    /// </summary>
    public int thickness;
    /// <summary>
    /// Side length of the square drag handle shown when hasMovingPoints is set.
    /// </summary>
    public int pointsThickness;
    public Color color;
    /// <summary>
    /// Used instead of color while selected; disabledColor replaces both while enabled is false.
    /// </summary>
    public Color selectionColor;
    public Color disabledColor;
    public String text;
    /// <summary>
    /// Set by a click when selectable and cleared on every line by the parent's lines_deselectAll;
    /// it changes the colour and whether a click can select the line.
    /// </summary>
    public bool selected;
    public bool selectable;
    public bool movable;
    public bool visible;
    public bool enabled;
    /// <summary>
    /// Adds a square RepeatButton handle near the start point, but only on movable, enabled lines;
    /// holding it moves the start point.
    /// </summary>
    public bool hasMovingPoints;
    /// <summary>
    /// Called with no arguments on a click; while it is null, clicks neither call anything nor
    /// select the line.
    /// </summary>
    public ICallable onClickFunction;
    /// <summary>
    /// When true the line uses GUI.RepeatButton, which reports true on every frame the button is
    /// held, instead of GUI.Button, which reports once per click.
    /// </summary>
    public bool repeatedButton;
    /// <summary>
    /// Must be set before onUpdate runs, because drawing reads its position, scales and texture;
    /// LineClipWorld.createLine sets it right after construction.
    /// </summary>
    public LineClipWorld parent;
    private bool defaultsApplied;
    /// <summary>
    /// The defaultsApplied flag only guards the defaults, which every constructor sets before applying its own
    /// arguments.
    /// </summary>
    public Dline(Rect line_position)
    {
        if (this.defaultsApplied)
        {
        }
        else
        {
            this.thickness = 5;
            this.pointsThickness = 15;
            this.color = Color.black;
            this.selectionColor = Color.yellow;
            this.disabledColor = Color.grey;
            this.text = String.Empty;
            this.selectable = true;
            this.movable = true;
            this.visible = true;
            this.enabled = true;
            this.defaultsApplied = true;
        }
        this.position = line_position;
        this.addSelfToClipList();
    }
    public Dline(int x1, int y1, int x2, int y2)
    {
        if (this.defaultsApplied)
        {
        }
        else
        {
            this.thickness = 5;
            this.pointsThickness = 15;
            this.color = Color.black;
            this.selectionColor = Color.yellow;
            this.disabledColor = Color.grey;
            this.text = String.Empty;
            this.selectable = true;
            this.movable = true;
            this.visible = true;
            this.enabled = true;
            this.defaultsApplied = true;
        }
        this.position = new Rect(x1, y1, x2, y2);
    }
    public Dline(int x1, int y1, int x2, int y2, String line_text, int line_thickness, Color line_color)
    {
        if (this.defaultsApplied)
        {
        }
        else
        {
            this.thickness = 5;
            this.pointsThickness = 15;
            this.color = Color.black;
            this.selectionColor = Color.yellow;
            this.disabledColor = Color.grey;
            this.text = String.Empty;
            this.selectable = true;
            this.movable = true;
            this.visible = true;
            this.enabled = true;
            this.defaultsApplied = true;
        }
        this.position = new Rect(x1, y1, x2, y2);
        this.text = line_text;
        this.thickness = line_thickness;
        this.color = line_color;
        this.addSelfToClipList();
    }
    public Dline(Rect line_position, String line_text, int line_thickness, Color line_color)
    {
        if (this.defaultsApplied)
        {
        }
        else
        {
            this.thickness = 5;
            this.pointsThickness = 15;
            this.color = Color.black;
            this.selectionColor = Color.yellow;
            this.disabledColor = Color.grey;
            this.text = String.Empty;
            this.selectable = true;
            this.movable = true;
            this.visible = true;
            this.enabled = true;
            this.defaultsApplied = true;
        }
        this.position = line_position;
        this.text = line_text;
        this.thickness = line_thickness;
        this.color = line_color;
        this.addSelfToClipList();
    }
    public virtual void addSelfToClipList()
    {
    }
    /// <summary>
    /// Must be called from OnGUI, because it draws controls and reads GUI button state;
    /// LineClipWorld.addToOnGUIFunction calls it for each line in list order. An invisible line
    /// draws nothing and takes no clicks.
    /// </summary>
    public virtual void onUpdate()
    {
        if (visible)
        {
            Rect offsetRect = new Rect(position.x + parent.position.x, position.y + parent.position.y, position.width + parent.position.x, position.height + parent.position.y);
            if (movable)
            {
                if (enabled)
                {
                    // The handle's corner is the start point shifted left by thickness/xscale and
                    // down by thickness/yscale, then offset by parent.position and scaled.
                    // thickness/xscale is integer division, so thickness 5 with xscale 2 gives a
                    // shift of 2. While the handle is held, the start point moves by
                    // touchDeltaPos(0) each frame and the end point stays put.
                    if (hasMovingPoints && GUI.RepeatButton(new Rect((position.x - (thickness / parent.xscale) + parent.position.x) * parent.xscale, (position.y + (thickness / parent.yscale) + parent.position.y) * parent.yscale, pointsThickness, pointsThickness), String.Empty))
                    {
                        Vector2 touchDelta = commonVars.touchDeltaPos(0);
                        position.x = position.x + touchDelta.x;
                        position.y = position.y + touchDelta.y;
                    }
                    // Clicking a line that is already selected keeps its selection; only the
                    // callback runs.
                    if (selected)
                    {
                        if (DrawLineButton(position, thickness, selectionColor, repeatedButton, text) && !(onClickFunction == null))
                        {
                            onClickFunction.Call(new object[0]);
                        }
                    }
                    else
                    {
                        if (DrawLineButton(position, thickness, color, repeatedButton, text) && !(onClickFunction == null))
                        {
                            onClickFunction.Call(new object[0]);
                            // Clearing every line in the parent first leaves this line as the only
                            // selected one after the click.
                            if (selectable)
                            {
                                parent.lines_deselectAll();
                                selected = true;
                            }
                        }
                    }
                }
                else
                {
                    // Disabled lines still draw as buttons in disabledColor, but their click
                    // result is dropped, so they react to nothing.
                    if (selected)
                    {
                        DrawLineButton(position, thickness, disabledColor, repeatedButton, text);
                    }
                    else
                    {
                        DrawLineButton(position, thickness, disabledColor, repeatedButton, text);
                    }
                }
            }
            else
            {
                // Fixed lines follow the same rules but never show the drag handle.
                if (enabled)
                {
                    if (selected)
                    {
                        if (DrawLineButton(position, thickness, selectionColor, repeatedButton, text) && !(onClickFunction == null))
                        {
                            onClickFunction.Call(new object[0]);
                        }
                    }
                    else
                    {
                        if (DrawLineButton(position, thickness, color, repeatedButton, text) && !(onClickFunction == null))
                        {
                            onClickFunction.Call(new object[0]);
                            if (selectable)
                            {
                                parent.lines_deselectAll();
                                selected = true;
                            }
                        }
                    }
                }
                else
                {
                    // Unlike the movable branch, disabled fixed lines always draw a plain
                    // GUI.Button and ignore repeatedButton.
                    if (selected)
                    {
                        DrawLineButton(position, thickness, disabledColor, false, text);
                    }
                    else
                    {
                        DrawLineButton(position, thickness, disabledColor, false, text);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Draws the line as a button rotated about its start point and returns whether it was clicked;
    /// a line whose two endpoints coincide draws nothing and returns false. For (0, 0) to (100,
    /// 200), the direction is (100, 200), the angle is about 63.4 degrees and the button is about
    /// 223.6 pixels long.
    /// </summary>
    private bool DrawLineButton(Rect pos, int width, Color l_color, bool repeatedButton, String buttonText)
    {
        int halfWidth;
        bool clicked;
        clicked = false;
        if ((!(pos.x == pos.width)) || (!(pos.y == pos.height)))
        {
            Color previousColor = GUI.color;
            GUI.color = l_color;
            Vector2 direction = new Vector2(pos.width - pos.x, pos.height - pos.y);
            // 57.29578 converts radians to degrees. Atan only covers -90 to 90 degrees, so a
            // leftward line gets 180 added: (0, 0) to (-100, 0) gives 0 + 180 = 180. A vertical
            // line divides by zero, and Atan of the resulting infinity gives plus or minus 90.
            float angle = 57.29578f * Mathf.Atan(direction.y / direction.x);
            if (direction.x < 0)
            {
                angle += 180;
            }
            // width / 2 is integer division before Ceil, so width 5 gives 2 and width 10 gives 5.
            // The button's top edge sits halfWidth above the line, which centres the band on it.
            halfWidth = (int)Mathf.Ceil(width / 2);
            // The rotation is applied to GUI.matrix around the start point, and the opposite
            // rotation afterwards undoes it so later controls are drawn unrotated; GUI.color is
            // restored for the same reason.
            GUIUtility.RotateAroundPivot(angle, new Vector2(pos.x, pos.y));
            if (repeatedButton)
            {
                clicked = GUI.RepeatButton(new Rect(pos.x, pos.y - halfWidth, direction.magnitude, width), buttonText);
                // The label uses the same rect and text as the button, inside the same rotation,
                // so the text lies along the line.
                GUI.Label(new Rect(pos.x, pos.y - halfWidth, direction.magnitude, width), buttonText);
            }
            else
            {
                clicked = GUI.Button(new Rect(pos.x, pos.y - halfWidth, direction.magnitude, width), buttonText);
                GUI.Label(new Rect(pos.x, pos.y - halfWidth, direction.magnitude, width), buttonText);
            }
            GUIUtility.RotateAroundPivot(-angle, new Vector2(pos.x, pos.y));
            GUI.color = previousColor;
        }
        return clicked;
    }
    /// <summary>
    /// Draws the same rotated band with no button by stretching the parent's 1x1 white texture over
    /// it, tinted by GUI.color; it always returns false.
    /// </summary>
    private bool DrawLine(Rect pos, int width, Color l_color, String buttonText)
    {
        int halfWidth;
        bool result;
        result = false;
        if ((!(pos.x == pos.width)) || (!(pos.y == pos.height)))
        {
            Color previousColor = GUI.color;
            GUI.color = l_color;
            Vector2 direction = new Vector2(pos.width - pos.x, pos.height - pos.y);
            float angle = 57.29578f * Mathf.Atan(direction.y / direction.x);
            if (direction.x < 0)
            {
                angle += 180;
            }
            halfWidth = (int)Mathf.Ceil(width / 2);
            GUIUtility.RotateAroundPivot(angle, new Vector2(pos.x, pos.y));
            GUI.DrawTexture(new Rect(pos.x, pos.y - halfWidth, direction.magnitude, width), parent.modgui_private_lineTex);
            GUIUtility.RotateAroundPivot(-angle, new Vector2(pos.x, pos.y));
            GUI.color = previousColor;
        }
        return result;
    }
}
