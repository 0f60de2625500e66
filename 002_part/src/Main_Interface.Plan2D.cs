using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{
    /// <summary>
    /// Draws and drives the 2D floor plan each IMGUI pass: furniture icons, camera marker, wall
    /// lines with end-point handles and length labels, room labels, then pan, pinch-zoom, drags
    /// with snapping and new-line drawing. Everything runs only while commonVars.mode2d is set,
    /// between creagui_restoreResizingStart and creagui_restoreResizingEnd.
    /// </summary>
    public virtual void  draw2Dlines()
    {
        // Reference value for drawing_line_trigger below; a line still marked as being drawn once
        // addLineMode is off gets removed.
        bool hg = true;
        int  tc = commonVars.touchCount();
        if (commonVars.mode2d)
        {
            creagui_restoreResizingStart();
            
            // Рисуем линии на экране.
            if (!RuntimeServices.EqualityOperator(settings.linesArray, null))
            {
                // Side of a square handle in pixels, twice line_on_screen_scale. The camera
                // buttons and the line end-point buttons all use it.
                var ls = commonVars.line_on_screen_scale*2;
                // The zoom centre is refreshed at the moment a second finger lands, so the pinch
                // below zooms around the point where it started.
                if (tc > 1 && commonVars.GetTouchPhaseBegin(1))
                {
                    UpdateTouchZoomCenter();
                }
                if (tc > 1)
                    if (Input.GetTouch(1).phase == TouchPhase.Began) UpdateTouchZoomCenter();
                if (commonVars.visibility_of_2d_plan_show_furniture)
                {
                    // Each object tagged "createdObjects" is drawn as a clickable outline; names
                    // starting with "floorppp" are skipped.
                    var cObjs = GameObject.FindGameObjectsWithTag("createdObjects");
                    // Button borders are zeroed so the top image stretches over the whole outline.
                    // They are set back to 6/4/6/6 after the loop.
                    GUI.skin.button.border.top = 0;
                    GUI.skin.button.border.bottom = 0;
                    GUI.skin.button.border.right = 0;
                    GUI.skin.button.border.left = 0;
                    for (int obji = 0, loopTo = cObjs.Length-1; obji <= loopTo; obji++)
                    {
                        GameObject fObj = cObjs[obji];
                        if (!fObj.name.StartsWith("floorppp"))
                        {
                            var fObjTr = fObj.transform;
                            var op = fObj.GetComponent("object_properties") as object_properties;
                            // An object without object_properties throws here and the swallowed
                            // exception leaves the skin as it was. The size lines below read op
                            // too, so such an object still fails there.
                            try
                            {
                                var obIcon = op.top_image;
                                temp_button_bg = GUI.skin.button.normal.background;
                                temp_button_bg_hover = GUI.skin.button.hover.background;
                                if (obIcon != null)
                                    GUI.skin.button.normal.background = obIcon;
                                // Hover background is cleared so the icon does not change under a
                                // finger.
                                GUI.skin.button.hover.background = null;
                            }
                            catch (Exception)
                            {
                            }
                            // Plan coordinates are world x/z divided by walls_scale. World z
                            // becomes plan y, and screen y is flipped against screen_height.
                            var objPos = new Vector2(fObjTr.position.x/commonVars.walls_scale, fObjTr.position.z/commonVars.walls_scale);
                            var scrPosX = (objPos.x-commonVars.lines_offset_3d_for_2d.x+lines_offsetX)*lines_sizeX;
                            var scrPosY = screen_height-(objPos.y-commonVars.lines_offset_3d_for_2d.y+lines_offsetY)*lines_sizeY;
                            // Outline size comes from the collider extent times the object's local
                            // scale, carried through the same scaling as the position. For
                            // example, collider 2, scale 1.5, walls_scale 10 and lines_sizeX 20
                            // give 2*1.5/10*20 = 6 px.
                            var scrSizeX = op.collider_size_x*fObjTr.localScale.x/commonVars.walls_scale*lines_sizeX;
                            var scrSizeY = op.collider_size_z*fObjTr.localScale.z/commonVars.walls_scale*lines_sizeY;
                            var sposX = scrPosX-scrSizeX/2;
                            var sposY = scrPosY-scrSizeY/2;
                            var piv = new Vector2(scrPosX, scrPosY);
                            // The GUI matrix is rotated around the object centre so the button
                            // follows the object's yaw. The matching call after the button must
                            // undo exactly this angle, or every later control is drawn rotated.
                            GUIUtility.RotateAroundPivot(fObjTr.eulerAngles.y-180, piv);
                            if (GUI.RepeatButton(new Rect(sposX, sposY, scrSizeX, scrSizeY), string.Empty))
                            {
                                // A press only picks the object for dragging (mode 8) with one
                                // finger, outside line-adding mode and when freezing_mode is not
                                // 2.
                                if (!addLineMode & tc == 1 &!(freezing_mode == 2)) {
                                    lastSelectedObject = fObj;
                                    selectionDragMode = 8;
                                }
                            }
                            GUIUtility.RotateAroundPivot(-fObjTr.eulerAngles.y+180, piv);
                            // Skin backgrounds are restored for each object because the next one
                            // may have no icon.
                            GUI.skin.button.normal.background = temp_button_bg;
                            GUI.skin.button.hover.background = temp_button_bg_hover;
                        }
                    }
                    GUI.skin.button.border.top = 6;
                    GUI.skin.button.border.bottom = 4;
                    GUI.skin.button.border.right = 6;
                    GUI.skin.button.border.left = 6;
                }
                if (commonVars.visibility_of_2d_plan_show_camera)
                {
                    var cl = commonVars.fullcamgroup_cam.transform.position;
                    var clp = new Vector2(cl.x/commonVars.walls_scale, cl.z/commonVars.walls_scale);
                    temp_button_bg = GUI.skin.button.normal.background;
                    temp_button_bg_hover = GUI.skin.button.hover.background;
                    GUI.skin.button.normal.background = null;
                    GUI.skin.button.hover.background = null;
					// The marker's top-left corner is shifted left and up by line_on_screen_scale
					// in plan units. This centres it on the camera position the same way line end
					// points are centred.
					var camXl = (clp.x-commonVars.lines_offset_3d_for_2d.x-commonVars.line_on_screen_scale/lines_sizeX+lines_offsetX)*lines_sizeX;
					var camYl = screen_height-(clp.y-commonVars.lines_offset_3d_for_2d.y+commonVars.line_on_screen_scale/lines_sizeY+lines_offsetY)*lines_sizeY;
                    var piv = new Vector2(camXl+ls/2, camYl+ls/2);
                    // The marker is rotated by this component's yaw around the marker centre. It
                    // is undone after the three elements below.
                    GUIUtility.RotateAroundPivot(transform.eulerAngles.y, piv);
					// The main icon starts a camera move (mode 6); the second icon, one handle and
					// a gap above it, starts a camera turn (mode 7). Both need exactly one finger
					// and no line adding.
					if (GUI.RepeatButton(new Rect(camXl, camYl, ls, ls), camera_icon_2d) && !addLineMode & tc == 1)
                        selectionDragMode = 6;
					if (GUI.RepeatButton(new Rect(camXl, camYl - ls - commonVars.line_on_screen_scale*2, ls, ls), camera_icon_2d_3) && !addLineMode & tc == 1)
                        selectionDragMode = 7;
                    var camCsLN = ls + commonVars.line_on_screen_scale*4;
					GUI.DrawTexture(new Rect(camXl + commonVars.line_on_screen_scale - camCsLN / 2, camYl - ls*2, camCsLN, ls + commonVars.line_on_screen_scale*2), camera_icon_2d_2);                    
                    GUI.skin.button.normal.background = temp_button_bg;
                    GUI.skin.button.hover.background = temp_button_bg_hover;                    
                    GUIUtility.RotateAroundPivot(-transform.eulerAngles.y, piv);
                }
                if (commonVars.visibility_of_2d_plan_show_lines)
                {
                    // Each Rect in linesArray is a line segment, not a rectangle: (x, y) is the
                    // start point and (width, height) is the end point, all in plan units.
                    for (int cline = 0; cline < settings.linesArray.Count; cline++)
                    {
                        var cr = (Rect) settings.linesArray[cline];
                        var gc = new Color(line_normal_color.r, line_normal_color.g, line_normal_color.b);
                        // freezing_mode 1 draws the plan faded and inert: handles become plain
                        // Buttons with no action, and drags cannot start.
                        if (freezing_mode != 1)
                        {
                            if (cline == currentSelectedLineIndex)
                                gc = new Color(line_selection_color.r, line_selection_color.g, line_selection_color.b);
                            // A zero-length segment is dropped while iterating. The index steps
                            // back so the next element is not skipped; the removed cr gets no
                            // handles in this pass, and no line stays selected.
                            if (cr.x == cr.width && cr.y == cr.height)
                            {
                                settings.linesArray.RemoveAt(cline);
                                cline -= 1;
                                currentSelectedLineIndex = -1;
                                continue;
                            }
                            
                            // The skin backgrounds are saved before the handles restyle them and
                            // restored after both handles.
                            temp_button_bg = GUI.skin.button.normal.background;
                            temp_button_bg_hover = GUI.skin.button.hover.background;
                            GUI.skin.button.normal.background = line_points_buttons_bg;
                            GUI.skin.button.hover.background = null;
                            var ip = false;
                            var ip1 = false;
                            // In room-picking mode, end points already picked for the current room
                            // get the highlighted background.
                            if (square_drawing_mode)
                            {
                                if (currentRoomSquare.Contains(new Vector2(cr.left, cr.top)))
                                    ip = true;
                                if (currentRoomSquare.Contains(new Vector2(cr.width, cr.height)))
                                    ip1 = true;
                            }
                            var tp = default(Vector2);
                            if (ip)
                                GUI.skin.button.normal.background = line_points_in_square_buttons_bg;
                            // Start-point handle, centred on the point by subtracting
                            // line_on_screen_scale in plan units (half of ls).
                            if (GUI.RepeatButton(new Rect((cr.left - commonVars.line_on_screen_scale/lines_sizeX + lines_offsetX)*lines_sizeX, 
                                                          screen_height-(cr.top + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                                                          ls, ls), string.Empty))
                                if (!addLineMode)
                                    if (!square_drawing_mode)
                                    {
                                        // A one-finger press starts dragging the start point (mode
                                        // 1), or mode 4 to carry along every end point that
                                        // coincides with it.
                                        if (tc == 1)
                                        {
                                            currentSelectedLineIndex = cline;
                                            selectionDragModeLineArrayIndex = cline;
                                            selectionDragMode = 1;
                                            if (move_points_together_mode)
                                                selectionDragMode = 4;
                                        }
                                    }
                                    else if (commonVars.GetTouchPhaseEnd(0))
                                    {
                                        tp = new Vector2(cr.left, cr.top);
                                        if (currentRoomSquare.Contains(tp))
                                        {
                                            // Tapping the first picked point again closes the
                                            // room, but only once it has at least three corners.
                                            if (RuntimeServices.EqualityOperator(currentRoomSquare[0], tp) &
                                              currentRoomSquare.Count > 2)
                                                addNewRoomSquare(currentRoomSquare);
                                        }
                                        else
                                        {
                                            currentRoomSquare.Add(tp);
                                            playSound(3);
                                            currentDrawingSquare = currentRoomSquare.Count.ToString();
                                            // Records which line and which end point (1 = start, 2
                                            // = end) this corner came from.
                                            currentRoomWhatLinePoints.Add(new Vector2(cline, 1));
                                        }
                                    }
                            if (ip1)
                                GUI.skin.button.normal.background = line_points_in_square_buttons_bg;
                            else
                                GUI.skin.button.normal.background = line_points_buttons_bg;
                            // End-point handle, laid out the same way as the start handle and
                            // driving modes 2 and 5.
                            if (GUI.RepeatButton(new Rect((cr.width-commonVars.line_on_screen_scale/lines_sizeX+lines_offsetX)*lines_sizeX, 
                                                 screen_height - (cr.height + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                                                 ls, ls), string.Empty))
                                if (!addLineMode)
                                    if (!square_drawing_mode)
                                    {
                                        if (tc == 1)
                                        {
                                            currentSelectedLineIndex = cline;
                                            selectionDragModeLineArrayIndex = cline;
                                            selectionDragMode = 2;
                                            if (move_points_together_mode)
                                                selectionDragMode = 5;
                                        }
                                    }
                                    else if (commonVars.GetTouchPhaseEnd(0))
                                    {
                                        tp = new Vector2(cr.width, cr.height);
                                        if (currentRoomSquare.Contains(tp))
                                        {
                                            if (RuntimeServices.EqualityOperator(currentRoomSquare[0], tp) &
                                              currentRoomSquare.Count > 2)
                                                addNewRoomSquare(currentRoomSquare);
                                        }
                                        else
                                        {
                                            currentRoomSquare.Add(tp);
                                            playSound(3);
                                            currentDrawingSquare = currentRoomSquare.Count.ToString();
                                            currentRoomWhatLinePoints.Add(new Vector2(cline, 2));
                                        }
                                    }
                            					GUI.skin.button.normal.background = temp_button_bg;
                                                GUI.skin.button.hover.background = temp_button_bg_hover;
                        }
                        else
                        {
                            // Frozen lines are drawn at 30% alpha.
                            gc.a = 0.3f;
                            temp_button_bg = GUI.skin.button.normal.background;
                            temp_button_bg_hover = GUI.skin.button.hover.background;
                            GUI.skin.button.normal.background = line_points_buttons_bg_freezed;
                            GUI.skin.button.hover.background = null;
                            if (GUI.Button(new Rect((cr.left - commonVars.line_on_screen_scale/lines_sizeX + lines_offsetX)*lines_sizeX,
                            screen_height - (cr.top + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                            ls, ls), string.Empty))
                                if (!addLineMode)
                                {
                                }
                            if (GUI.Button(new Rect((cr.width - commonVars.line_on_screen_scale/lines_sizeX + lines_offsetX)*lines_sizeX,
                            screen_height - (cr.height + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                            ls, ls), string.Empty))
                                if (!addLineMode)
                                {
                                }
                            GUI.skin.button.normal.background = temp_button_bg;
                            GUI.skin.button.hover.background = temp_button_bg_hover;
                        }
                        // During a pinch or in room-picking mode, lines are drawn as inert boxes,
                        // so touching a line cannot begin a drag.
                        if (tc > 1 | square_drawing_mode)
                            DrawLineBox(new Vector2((cr.left+lines_offsetX)*lines_sizeX, screen_height - (cr.top+lines_offsetY)*lines_sizeY), 
							             new Vector2((cr.width+lines_offsetX)*lines_sizeX, screen_height - (cr.height+lines_offsetY)*lines_sizeY),
							    (int) (commonVars.line_on_screen_scale/1.2f), Color.white,
                            ((rectDiagonal(cr)/commonVars.walls_scale/8)/100).ToString("f2")+" м");
                        else if (DrawLineButton(new Vector2((cr.left+lines_offsetX)*lines_sizeX, screen_height - (cr.top + lines_offsetY)*lines_sizeY),
				              new Vector2((cr.width+lines_offsetX)*lines_sizeX, screen_height - (cr.height+lines_offsetY)*lines_sizeY),
                         (int) (commonVars.line_on_screen_scale/1.2f), gc, true, ((rectDiagonal(cr)/commonVars.walls_scale/8)/100).ToString("f2")+" м")
                         )
                        {
                            // A tap on the line body selects it for a whole-line move (mode 0), or
                            // mode 3 to carry along every coinciding end point.
                            if (!addLineMode & tc == 1)
                                if (freezing_mode != 1)
                                {
                                    currentSelectedLineIndex = cline;
                                    selectionDragModeLineArrayIndex = cline;
                                    selectionDragMode = 0;
                                    if (move_points_together_mode)
                                        selectionDragMode = 3;
                                }
                        }
                        gc.a = 1;
                    }
                    // Room labels are drawn centred at their plan coordinates. The font size and
                    // colour are changed only for the label and then restored.
                    for (int cline = 0, loopTo2 = settings.squaresLabelsCordsArr.Count - 1; cline <= loopTo2; cline++)
                        if (!RuntimeServices.EqualityOperator(settings.squaresLabelsCordsArr[cline], null))
                        {
                            var ck = (Vector2) settings.squaresLabelsCordsArr[cline];
                            var rs = new Rect((ck.x + lines_offsetX) * lines_sizeX - 50, screen_height - (ck.y + lines_offsetY) * lines_sizeY - 33, 100, 60);
                            guinity_old_font_size_label = GUI.skin.label.fontSize;                            
                            GUI.skin.label.fontSize = 20;
                            var oldFc = GUI.skin.label.normal.textColor;
                            GUI.skin.label.normal.textColor = new Color(squareLabelColor.r, squareLabelColor.g, squareLabelColor.b);
                            if (freezing_mode == 1)
                            {
                                var valueTo = 0.3f;
                                var cl = GUI.skin.label.normal.textColor;
                                cl.a = valueTo;
                                GUI.skin.label.normal.textColor = cl;
                                
                            }
                            GUI.Label(rs, settings.squaresLabelsTextArr[cline] as string);
                            GUI.skin.label.fontSize = guinity_old_font_size_label;
                            GUI.skin.label.normal.textColor = oldFc;
                        }
                }
            }
            if (!addLineMode)
            {
                // If addLineMode was left while a line was still being drawn, the unfinished last
                // line is removed and the counter rolled back.
                if (drawing_line_trigger == hg)
                {
                    settings.linesArray.RemoveAt(settings.linesArray.Count - 1);
                    drawing_line_trigger = false;
                    new_created_line_count--;
                    print("Линия осталась зажата. удаляю её.");
                }
                var tdp = default(Vector2);
                // Two-finger pinch. When the fingers are more than 80 px apart vertically, the
                // upper finger's vertical movement drives zoom; otherwise the right-hand finger's
                // horizontal movement does. For example, a delta of 50 px at lines_sizeY 20 gives
                // dx = 50/500*20 = 2.
                if (tc == 2)
                {
                    var tpos = commonVars.GetTouchPos(0);
                    var tpos2 = commonVars.GetTouchPos(1);
                    var dx = default(float);
                    if (Mathf.Abs(tpos.y - tpos2.y) > 80)
                    {
                        if (tpos.y > tpos2.y)
                            tdp = commonVars.touchDeltaPos(0);
                        else
                            tdp = commonVars.touchDeltaPos(1);
                        dx = tdp.y/500*lines_sizeY;
                    }
                    else
                    {
                        if (tpos.x > tpos2.x)
                            tdp = commonVars.touchDeltaPos(0);
                        else
                            tdp = commonVars.touchDeltaPos(1);
                        dx = tdp.x/500*lines_sizeY;
                    }
                    plan_bounds = calculatePlanBounds();
                    var cky = plan_bounds.x + plan_bounds.width/2;
                    var ck2 = plan_bounds.y + plan_bounds.height/2;
                    // Zoom steps are divided by framerate/50 so the zoom rate does not depend on
                    // frame rate. At 50 fps the divisor is 1.
                    fps_speed = commonVars.framerate / 50;
					lines_sizeY = lines_sizeY + dx/fps_speed;
					lines_sizeX = lines_sizeX + dx/fps_speed;
					dx = Mathf.Abs(dx);
					// The offsets shift in proportion to |dx| toward the touch centre relative to
					// the plan's bounding-box centre, so the view zooms roughly around the pinch.
					lines_offsetX = lines_offsetX + (screen_width - touch_center_last_point_for_zoom.x - cky) * dx;
					lines_offsetY = lines_offsetY + (screen_height - touch_center_last_point_for_zoom.y - ck2) * dx;
				}
                // hotControl 0 means no GUI control holds the touch, so a one-finger drag pans the
                // plan. Otherwise the drag moves whatever selectionDragMode points to.
                if (GUIUtility.hotControl == 0)
                {
                    if (tc == 1)
                    {
                        tdp = commonVars.touchDeltaPos(0);
                        fps_speed = commonVars.framerate / 40;
						// Pan speed is divided by the scale and by framerate/40.
						lines_offsetX = lines_offsetX + tdp.x/lines_sizeY*1.3f/fps_speed;
						lines_offsetY = lines_offsetY + tdp.y/lines_sizeY*1.3f/fps_speed;
					}
                }
                else if (tc == 1)
                {
                    var movevec = default(Vector2);
                    var cl = default(Rect);
                    var cl2 = default(Rect);
                    int cline;
                    // Touch delta is converted to plan units as movevec / line_move_speed /
                    // lines_sizeX. All drag modes below use this, and the y axis uses lines_sizeX
                    // too.
                    movevec = commonVars.touchDeltaPos(0);
                    if (selectionDragMode == 0 | selectionDragMode == 3)
                    {
                        cl = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        if (selectionDragMode == 3)
                        {
                            // Before the line itself moves, every end point of any line that
                            // exactly equals one of its ends is moved. The matching uses the
                            // line's old coordinates, so this order matters: moving cl first would
                            // stop the matches.
                            for (cline = 0; cline < settings.linesArray.Count; cline++)
                            {
                                cl2 = (Rect) settings.linesArray[cline];
                                if (cl2.x == cl.x & cl2.y == cl.y)
                                {
                                    cl2.x = cl2.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.y = cl2.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                                if (cl2.width == cl.x & cl2.height == cl.y)
                                {
                                    cl2.width = cl2.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.height = cl2.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                                if (cl2.x == cl.width & cl2.y == cl.height)
                                {
                                    cl2.x = cl2.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.y = cl2.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                                if (cl2.width == cl.width & cl2.height == cl.height)
                                {
                                    cl2.width = cl2.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.height = cl2.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                            }
                        }
                        // The selected line moves last. Any end point of its own that was already
                        // moved by the loop is overwritten by cl, which is shifted exactly once.
                        cl.x = cl.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        cl.y = cl.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        cl.width = cl.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        cl.height = cl.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        settings.linesArray[selectionDragModeLineArrayIndex] = cl;
                    }
                    else if (selectionDragMode == 1 | selectionDragMode == 4)
                    {
                        cl = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        // Only points exactly equal to the dragged start point follow it.
                        if (selectionDragMode == 4)
                        {
                            for (cline = 0; cline < settings.linesArray.Count; cline++)
                            {
                                cl2 = (Rect) settings.linesArray[cline];
                                if (cl2.x == cl.x & cl2.y == cl.y)
                                {
                                    cl2.x = cl2.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.y = cl2.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                                if (cl2.width == cl.x & cl2.height == cl.y)
                                {
                                    cl2.width = cl2.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.height = cl2.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                            }
                        }
                        cl.x = cl.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        cl.y = cl.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        settings.linesArray[selectionDragModeLineArrayIndex] = cl;
                    }
                    else if (selectionDragMode == 2 | selectionDragMode == 5)
                    {
                        cl = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        if (selectionDragMode == 5)
                        {
                            for (cline = 0; cline < settings.linesArray.Count; cline++)
                            {
                                cl2 = (Rect) settings.linesArray[cline];
                                if (cl2.x == cl.width & cl2.y == cl.height)
                                {
                                    cl2.x = cl2.x + (movevec.x / commonVars.line_move_speed / lines_sizeX);
                                    cl2.y = cl2.y + (movevec.y / commonVars.line_move_speed / lines_sizeX);
                                    settings.linesArray[cline] = cl2;}
                                if (cl2.width == cl.width & cl2.height == cl.height)
                                {
                                    cl2.width = cl2.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    cl2.height = cl2.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[cline] = cl2;
                                }
                            }
                        }
                        cl.width = cl.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        cl.height = cl.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        settings.linesArray[selectionDragModeLineArrayIndex] = cl;
                    }
                    else if (selectionDragMode == 6)
                    {
                        // Camera moves are divided by framerate/50 on top of line_move_speed and
                        // converted back to world units with walls_scale.
                        fps_speed = commonVars.framerate / 50;
                        var valueTo = commonVars.full_cam_group.transform.position.x + movevec.x / commonVars.line_move_speed / fps_speed / lines_sizeX * commonVars.walls_scale;
                        var cl3 = commonVars.full_cam_group.transform.position;
                        cl3.x = valueTo;
                        commonVars.full_cam_group.transform.position = cl3;
                        valueTo = commonVars.full_cam_group.transform.position.z + movevec.y / commonVars.line_move_speed / fps_speed / lines_sizeX * commonVars.walls_scale;
                        cl3 = commonVars.full_cam_group.transform.position;
                        cl3.z = valueTo;
                        commonVars.full_cam_group.transform.position = cl3;
                    }
                    else if (selectionDragMode == 7)
                    {
                        var dt = default(float);
                        var crotr = transform.eulerAngles.y;
                        // The finger axis that turns the camera depends on this component's yaw
                        // quadrant, so dragging feels the same however the plan is rotated. Yaws
                        // exactly on a boundary (50, 136, 228, 315) leave dt at 0.
                        if (crotr > 315 | crotr < 50)
                            dt = -movevec.x;
                        else if (crotr > 136 & crotr < 228)
                            dt = movevec.x;
                        else if (crotr > 228 & crotr < 315)
                            dt = -movevec.y;
                        else if (crotr > 50 & crotr < 136)
                            dt = movevec.y;
                        createPrimitivesClass.RotateAroundPivot(commonVars.full_cam_group, new Vector3(0, (dt/70)/commonVars.line_move_speed), commonVars.fullcamgroup_cam.transform.position);
                    }
                    else if (selectionDragMode == 8)
                    {
                        var valueTo = lastSelectedObject.transform.position.x + movevec.x/commonVars.line_move_speed/lines_sizeX*commonVars.walls_scale;
                        var cl3 = lastSelectedObject.transform.position;
                        cl3.x = valueTo;
                        lastSelectedObject.transform.position = cl3;
                        valueTo = lastSelectedObject.transform.position.z + movevec.y/commonVars.line_move_speed/lines_sizeX*commonVars.walls_scale;
                        cl3 = lastSelectedObject.transform.position;
                        cl3.z = valueTo;
                        lastSelectedObject.transform.position = cl3;
                    }
                }
                // On release the geometry is finalised. alignLines runs first, then the dragged
                // end point is angle-snapped, then it is snapped to nearby end points of other
                // lines.
                if (commonVars.GetTouchPhaseEnd(0))
                {
                    alignLines();
                    if (selectionDragModeLineArrayIndex >= 0 &
                        selectionDragModeLineArrayIndex < settings.linesArray.Count)
                    {
                        var ck = default(int);
                        var cr = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        var cr2 = default(Rect);
                        if (selectionDragMode == 2 | selectionDragMode == 5)
                        {
                            // Angle snap makes the line vertical or horizontal when its x or y
                            // extent is under plan_2d_lines_angle_snap_size, with x checked first.
                            // For the end point it moves the end; for the start point it moves the
                            // start.
                            if (commonVars.enable2DangleSnapping)
                                if (Mathf.Abs(cr.x - cr.width) < commonVars.plan_2d_lines_angle_snap_size)
                                    cr = new Rect(cr.x, cr.y, cr.x, cr.height);
                                else if (Mathf.Abs(cr.y - cr.height) < commonVars.plan_2d_lines_angle_snap_size)
                                    cr = new Rect(cr.x, cr.y, cr.width, cr.y);
                            for (ck = 0; ck < settings.linesArray.Count; ck++)
                            {
                                cr2 = (Rect) settings.linesArray[ck];
                                if (ck != selectionDragModeLineArrayIndex)
                                {
                                    // End-point snap within twice plan_2d_lines_snap_size on each
                                    // axis. Later lines in the array win when several are in
                                    // range.
                                    if (Mathf.Abs(cr2.width - cr.width) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(cr2.height - cr.height) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        cr.width = cr2.width;
                                        cr.height = cr2.height;
                                    }
                                    if (Mathf.Abs(cr2.x - cr.width) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(cr2.y - cr.height) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        cr.width = cr2.x;
                                        cr.height = cr2.y;
                                    }
                                }
                            }
                        }
                        else if (selectionDragMode == 1 | selectionDragMode == 4)
                        {
                            if (commonVars.enable2DangleSnapping)
                                if (Mathf.Abs(cr.x - cr.width) < commonVars.plan_2d_lines_angle_snap_size)
                                    cr = new Rect(cr.width, cr.y, cr.width, cr.height);
                                else if (Mathf.Abs(cr.y - cr.height) < commonVars.plan_2d_lines_angle_snap_size)
                                    cr = new Rect(cr.x, cr.height, cr.width, cr.height);
                            for (ck = 0; ck < settings.linesArray.Count; ck++)
                            {
                                cr2 = (Rect) settings.linesArray[ck];
                                if (ck != selectionDragModeLineArrayIndex)
                                {
                                    if (Mathf.Abs(cr2.x - cr.x) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(cr2.y - cr.y) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        cr.x = cr2.x;
                                        cr.y = cr2.y;
                                    }
                                    if (Mathf.Abs(cr2.width - cr.x) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(cr2.height - cr.y) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        cr.x = cr2.width;
                                        cr.y = cr2.height;
                                    }
                                }
                            }
                        }
                        settings.linesArray[selectionDragModeLineArrayIndex] = cr;
                    }
                    // The drag ends on every release, and room labels are redrawn unless the plan
                    // is frozen.
                    selectionDragMode = -1;
                    selectionDragModeLineArrayIndex = -1;
                    if (settings.squaresLabelsTextArr.Count > 0 && freezing_mode != 1)
                        update_all_square_drawings();
                }
            }
            else if (addLineMode && GUIUtility.hotControl == 0)
            {
                var tv = default(Vector2);
                if (commonVars.GetTouchPhaseBegin(0) && !drawing_line_trigger)
                {
                    // A new line starts at the touched plan point. The start is rounded up to
                    // whole plan units; the provisional end sits one unit further.
                    newLine = new Rect(1, 1, 2, 2);
                    tv = commonVars.GetTouchPos(0);
                    // Touch y is shifted by the gap between Screen.height and screen_height so it
                    // matches the plan's coordinate space.
                    tv.y = tv.y - (Screen.height - screen_height);
                    newLine.x = Mathf.CeilToInt(tv.x / lines_sizeX - lines_offsetX);
                    newLine.y = Mathf.CeilToInt(tv.y / lines_sizeY - lines_offsetY);
                    newLine.width = tv.x / lines_sizeX + 1 - lines_offsetX;
                    newLine.height = tv.y / lines_sizeY + 1 - lines_offsetY;
                    for (var cline = 0; cline < settings.linesArray.Count; cline++)
                    {
                        var cr = (Rect) settings.linesArray[cline];
                        if (cline != selectionDragModeLineArrayIndex)
                        {
                            if (Mathf.Abs(cr.x - newLine.x) < commonVars.plan_2d_lines_snap_size * 2 &
                                Mathf.Abs(cr.y - newLine.y) < commonVars.plan_2d_lines_snap_size * 2)
                            {
                                newLine.x = cr.x;
                                newLine.y = cr.y;
                            }
                            if (Mathf.Abs(cr.width - newLine.x) < commonVars.plan_2d_lines_snap_size * 2 &
                                Mathf.Abs(cr.height - newLine.y) < commonVars.plan_2d_lines_snap_size * 2)
                            {
                                newLine.x = cr.width;
                                newLine.y = cr.height;
                            }
                        }
                    }
                    // The new line is appended right away, so its index is remembered for the
                    // final write on release.
                    settings.linesArray.Add(newLine);
                    currentDrawnLineIndex = settings.linesArray.Count - 1;
                    tmp_lx = newLine.x;
                    tmp_ly = newLine.y;
                    // Marks a line as being drawn. Release and mode exit check this flag.
                    drawing_line_trigger = true;
                }
                if (commonVars.GetTouchPhaseEnd(0) && settings.linesArray.Count > 0 && drawing_line_trigger)
                {
                    currentDrawingLineSize = string.Empty;
                    tv = commonVars.GetTouchPos(0);
                    tv.y = tv.y - (Screen.height - screen_height);
                    newLine.width = Mathf.CeilToInt(tv.x/lines_sizeX - lines_offsetX);
                    newLine.height = Mathf.CeilToInt(tv.y / lines_sizeY - lines_offsetY);
                    // A line whose rounded end equals its start is discarded instead of stored.
                    if (newLine.width == newLine.x && newLine.height == newLine.y)
                    {
                        print("Начало линии равно её концу. Не создаю такую.");
                        settings.linesArray.RemoveAt(settings.linesArray.Count - 1);
                    } else
                    {
                        alignLines();
                        if (commonVars.enable2DangleSnapping)
                            if (Mathf.Abs(newLine.x - newLine.width) < commonVars.plan_2d_lines_angle_snap_size)
                                newLine = new Rect(newLine.x, newLine.y, newLine.x, newLine.height);
                            else if (Mathf.Abs(newLine.y - newLine.height) < commonVars.plan_2d_lines_angle_snap_size)
                                newLine = new Rect(newLine.x, newLine.y, newLine.width, newLine.y);
                        for (var cline = 0; cline < settings.linesArray.Count; cline++)
                        {
                            var cr2 = (Rect)settings.linesArray[cline];
                            if (cline != currentDrawnLineIndex)
                            {
                                // End snapping for a new line uses a wider radius, three times
                                // plan_2d_lines_snap_size.
                                if (Mathf.Abs(cr2.width - newLine.width) < commonVars.plan_2d_lines_snap_size * 3 &
                                    Mathf.Abs(cr2.height - newLine.height) < commonVars.plan_2d_lines_snap_size * 3)
                                {
                                    newLine.width = cr2.width;
                                    newLine.height = cr2.height;
                                }
                                if (Mathf.Abs(cr2.x - newLine.width) < commonVars.plan_2d_lines_snap_size * 3 &
                                    Mathf.Abs(cr2.y - newLine.height) < commonVars.plan_2d_lines_snap_size * 3)
                                {
                                    newLine.width = cr2.x;
                                    newLine.height = cr2.y;
                                }
                            }
                        }
                        var cr3 = new Rect(newLine.x, newLine.y, newLine.width, newLine.height);
                        // The write is guarded because alignLines or deletions may have shrunk the
                        // array since currentDrawnLineIndex was taken.
                        try
                        {
                            settings.linesArray[currentDrawnLineIndex] = cr3;
                        }
                        catch (Exception ex)
                        {
                            Debug.Log(ex);
                        }
                        new_created_line_count++;
                    }
                    drawing_line_trigger = false;
                }
            }
            if (addLineMode)
            {
                if (commonVars.GetTouchPhaseMove(0))
                {
                    var tv = commonVars.GetTouchPos(0);
                    tv.y = tv.y - (Screen.height - screen_height);
                    // Live preview while drawing. It uses the same metre conversion as the line
                    // labels, measured from the stored start to the rounded touch point.
                    currentDrawingLineSize = (rectDiagonal(new Rect(tmp_lx, tmp_ly, Mathf.CeilToInt(tv.x / lines_sizeX - lines_offsetX), Mathf.CeilToInt(tv.y / lines_sizeY - lines_offsetY))) / commonVars.walls_scale / 8 / 100).ToString("f2")+" м";
                    newLine.width = Mathf.CeilToInt(tv.x / lines_sizeX - lines_offsetX);
                    newLine.height = Mathf.CeilToInt(tv.y / lines_sizeY - lines_offsetY);
                    // This Rect packs two screen points, start in x/y and end in width/height, in
                    // the form DrawLine takes. The label sits at their midpoint.
                    var rs = new Rect((newLine.left + lines_offsetX) * lines_sizeX, screen_height - (newLine.top + lines_offsetY) * lines_sizeY, (newLine.width + lines_offsetX) * lines_sizeX, screen_height - (newLine.height + lines_offsetY) * lines_sizeY);
					DrawLine(rs, (int)(commonVars.line_on_screen_scale / 1.2f), Color.yellow);
                    guinity_old_font_size_label = GUI.skin.label.fontSize;                            
                    GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect((rs.x + rs.width) / 2 - 100, (rs.y + rs.height) / 2 - 30, 200, 50), currentDrawingLineSize);
                    GUI.skin.label.fontSize = guinity_old_font_size_label;

                }
            }
            creagui_restoreResizingEnd();
        }
    }
}
