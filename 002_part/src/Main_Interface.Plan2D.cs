/*
 * Draws the 2D floor plan with Unity's immediate-mode GUI and turns touches on it into edits,
 * while commonVars.mode2d is set. Each wall is a Rect in settings.linesArray whose x,y is the
 * start point and whose width,height is the end point, in plan units; furniture and the camera are
 * placed from world x and z divided by walls_scale. The drawing pass shows furniture, the camera,
 * wall lines with end-point handles and room labels, and a pressed RepeatButton records what is
 * held in selectionDragMode (0 to 8) plus the line index. The input pass after it reads those
 * fields: with no control hot, one finger pans and two fingers zoom; with a control hot, a
 * one-finger drag moves the chosen item; on touch release the dragged point is snapped and the
 * mode is reset to -1. In add-line mode a touch begin appends a placeholder line and the release
 * fixes its end point.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{
    /// <summary>
    /// Mapping used throughout: screenX = (planX + lines_offsetX) * lines_sizeX and screenY =
    /// screen_height - (planY + lines_offsetY) * lines_sizeY, so plan y grows upward on screen.
    /// Example: planX 10, lines_offsetX 2, lines_sizeX 5 gives 60; planY 10 with the same y values
    /// and screen_height 800 gives 740.
    /// </summary>
    public virtual void  draw2Dlines()
    {
        // Read once, so every branch below, the drawing and the drag and zoom code alike, works
        // with the same finger count in this call.
        int  touchCount = commonVars.touchCount();
        if (commonVars.mode2d)
        {
            // Paired with creagui_restoreResizingEnd at the end of the 2D block; everything drawn
            // here falls between the two calls.
            creagui_restoreResizingStart();
            
            // Рисуем линии на экране.
            if (!RuntimeServices.EqualityOperator(settings.linesArray, null))
            {
                // Handles are square and twice line_on_screen_scale wide, so subtracting
                // line_on_screen_scale pixels from a point's screen position centres a handle on
                // that point.
                var handleSize = commonVars.line_on_screen_scale*2;
                // When a second finger touches down the zoom centre is refreshed; the pinch code
                // below shifts the offsets toward touch_center_last_point_for_zoom.
                if (touchCount > 1 && commonVars.GetTouchPhaseBegin(1))
                {
                    UpdateTouchZoomCenter();
                }
                if (touchCount > 1)
                    if (Input.GetTouch(1).phase == TouchPhase.Began) UpdateTouchZoomCenter();
                if (commonVars.visibility_of_2d_plan_show_furniture)
                {
                    // Every object tagged createdObjects is drawn as a rotated button showing its
                    // top image; objects whose names start with floorppp are left out.
                    var createdObjects = GameObject.FindGameObjectsWithTag("createdObjects");
                    // Borders are zeroed so the top image fills the whole footprint; after the
                    // loop they are set to 6, 4, 6, 6, which are fixed values and not the ones in
                    // place before.
                    GUI.skin.button.border.top = 0;
                    GUI.skin.button.border.bottom = 0;
                    GUI.skin.button.border.right = 0;
                    GUI.skin.button.border.left = 0;
                    for (int obji = 0, loopTo = createdObjects.Length-1; obji <= loopTo; obji++)
                    {
                        GameObject placedObject = createdObjects[obji];
                        if (!placedObject.name.StartsWith("floorppp"))
                        {
                            var placedTransform = placedObject.transform;
                            var op = placedObject.GetComponent("object_properties") as object_properties;
                            // Exceptions in this block are swallowed, so the loop goes on to the
                            // drawing code; the two background fields are written back from
                            // temp_button_bg and temp_button_bg_hover after the button.
                            try
                            {
                                var topImage = op.top_image;
                                temp_button_bg = GUI.skin.button.normal.background;
                                temp_button_bg_hover = GUI.skin.button.hover.background;
                                if (topImage != null)
                                    GUI.skin.button.normal.background = topImage;
                                GUI.skin.button.hover.background = null;
                            }
                            catch (Exception)
                            {
                            }
                            // World x and z become plan units by dividing by walls_scale, and
                            // lines_offset_3d_for_2d is subtracted before the usual mapping; wall
                            // Rects skip that subtraction because they already hold plan values.
                            var planPos = new Vector2(placedTransform.position.x/commonVars.walls_scale, placedTransform.position.z/commonVars.walls_scale);
                            var scrPosX = (planPos.x-commonVars.lines_offset_3d_for_2d.x+lines_offsetX)*lines_sizeX;
                            var scrPosY = screen_height-(planPos.y-commonVars.lines_offset_3d_for_2d.y+lines_offsetY)*lines_sizeY;
                            // Footprint in pixels is collider size times local scale, divided by
                            // walls_scale, times the axis scale. Example: collider_size_x 2,
                            // localScale.x 1.5, walls_scale 1, lines_sizeX 20 gives 60 pixels
                            // wide.
                            var scrSizeX = op.collider_size_x*placedTransform.localScale.x/commonVars.walls_scale*lines_sizeX;
                            var scrSizeY = op.collider_size_z*placedTransform.localScale.z/commonVars.walls_scale*lines_sizeY;
                            // The rect is centred on the object's screen position, which is also
                            // the rotation pivot, so it turns in place.
                            var buttonX = scrPosX-scrSizeX/2;
                            var buttonY = scrPosY-scrSizeY/2;
                            var pivot = new Vector2(scrPosX, scrPosY);
                            // Rotates the GUI matrix by yaw minus 180 around the centre; the
                            // opposite call after the button must run before anything else is
                            // drawn, or every later item would be rotated as well.
                            GUIUtility.RotateAroundPivot(placedTransform.eulerAngles.y-180, pivot);
                            // RepeatButton is true on each pass while held, so the selection is
                            // renewed every frame of the press; mode 8 makes the drag code move
                            // this object's world position.
                            if (GUI.RepeatButton(new Rect(buttonX, buttonY, scrSizeX, scrSizeY), string.Empty))
                            {
                                // Objects can be picked only outside add-line mode, with exactly
                                // one finger, and when freezing_mode is not 2.
                                if (!addLineMode & touchCount == 1 &!(freezing_mode == 2)) {
                                    lastSelectedObject = placedObject;
                                    selectionDragMode = 8;
                                }
                            }
                            GUIUtility.RotateAroundPivot(-placedTransform.eulerAngles.y+180, pivot);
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
                    // The icon follows fullcamgroup_cam's world position, while drag modes 6 and 7
                    // move and turn full_cam_group.
                    var camPos = commonVars.fullcamgroup_cam.transform.position;
                    var camPlanPos = new Vector2(camPos.x/commonVars.walls_scale, camPos.z/commonVars.walls_scale);
                    temp_button_bg = GUI.skin.button.normal.background;
                    temp_button_bg_hover = GUI.skin.button.hover.background;
                    GUI.skin.button.normal.background = null;
                    GUI.skin.button.hover.background = null;
					// camX and camY are the handle's top-left corner: the line_on_screen_scale
					// terms shift the point by that many pixels left and up, half of handleSize,
					// so the handle is centred on the camera.
					var camX = (camPlanPos.x-commonVars.lines_offset_3d_for_2d.x-commonVars.line_on_screen_scale/lines_sizeX+lines_offsetX)*lines_sizeX;
					var camY = screen_height-(camPlanPos.y-commonVars.lines_offset_3d_for_2d.y+commonVars.line_on_screen_scale/lines_sizeY+lines_offsetY)*lines_sizeY;
                    // The pivot is the handle centre, and the angle is this component's own yaw,
                    // not the camera's.
                    var pivot = new Vector2(camX+handleSize/2, camY+handleSize/2);
                    GUIUtility.RotateAroundPivot(transform.eulerAngles.y, pivot);
					// The lower handle starts a camera move (mode 6); the upper one, raised by a
					// handle plus two scale units, starts a camera turn (mode 7). Both need one
					// finger outside add-line mode.
					if (GUI.RepeatButton(new Rect(camX, camY, handleSize, handleSize), camera_icon_2d) && !addLineMode & touchCount == 1)
                        selectionDragMode = 6;
					if (GUI.RepeatButton(new Rect(camX, camY - handleSize - commonVars.line_on_screen_scale*2, handleSize, handleSize), camera_icon_2d_3) && !addLineMode & touchCount == 1)
                        selectionDragMode = 7;
                    // The view icon is four scale units wider than a handle and sits above both
                    // buttons; it is drawn with DrawTexture, so it takes no input.
                    var viewIconWidth = handleSize + commonVars.line_on_screen_scale*4;
					GUI.DrawTexture(new Rect(camX + commonVars.line_on_screen_scale - viewIconWidth / 2, camY - handleSize*2, viewIconWidth, handleSize + commonVars.line_on_screen_scale*2), camera_icon_2d_2);                    
                    GUI.skin.button.normal.background = temp_button_bg;
                    GUI.skin.button.hover.background = temp_button_bg_hover;                    
                    // Undoes the camera rotation so the wall lines below are drawn unrotated.
                    GUIUtility.RotateAroundPivot(-transform.eulerAngles.y, pivot);
                }
                if (commonVars.visibility_of_2d_plan_show_lines)
                {
                    // Count is re-read on every step because zero-length lines are removed inside
                    // this loop.
                    for (int lineIndex = 0; lineIndex < settings.linesArray.Count; lineIndex++)
                    {
                        var lineRect = (Rect) settings.linesArray[lineIndex];
                        // Built from r, g and b only, so alpha starts at 1 whatever
                        // line_normal_color's alpha is.
                        var lineColor = new Color(line_normal_color.r, line_normal_color.g, line_normal_color.b);
                        // freezing_mode 1 draws lines faded with handles that select nothing; any
                        // other value allows editing.
                        if (freezing_mode != 1)
                        {
                            if (lineIndex == currentSelectedLineIndex)
                                lineColor = new Color(line_selection_color.r, line_selection_color.g, line_selection_color.b);
                            // A zero-length segment is dropped while iterating. The index steps
                            // back so the next element is not skipped; the removed lineRect gets no
                            // handles in this pass, and no line stays selected.
                            if (lineRect.x == lineRect.width && lineRect.y == lineRect.height)
                            {
                                settings.linesArray.RemoveAt(lineIndex);
                                lineIndex -= 1;
                                currentSelectedLineIndex = -1;
                                continue;
                            }
                            
                            // The skin backgrounds are saved here and written back after both
                            // handles, because the handles swap them.
                            temp_button_bg = GUI.skin.button.normal.background;
                            temp_button_bg_hover = GUI.skin.button.hover.background;
                            GUI.skin.button.normal.background = line_points_buttons_bg;
                            GUI.skin.button.hover.background = null;
                            var startInRoom = false;
                            var endInRoom = false;
                            // While drawing a room outline, line ends already in currentRoomSquare
                            // get the in-square background.
                            if (square_drawing_mode)
                            {
                                if (currentRoomSquare.Contains(new Vector2(lineRect.left, lineRect.top)))
                                    startInRoom = true;
                                if (currentRoomSquare.Contains(new Vector2(lineRect.width, lineRect.height)))
                                    endInRoom = true;
                            }
                            var pickedPoint = default(Vector2);
                            if (startInRoom)
                                GUI.skin.button.normal.background = line_points_in_square_buttons_bg;
                            // Start-point handle, centred on the point by subtracting
                            // line_on_screen_scale in plan units (half of handleSize).
                            if (GUI.RepeatButton(new Rect((lineRect.left - commonVars.line_on_screen_scale/lines_sizeX + lines_offsetX)*lines_sizeX, 
                                                          screen_height-(lineRect.top + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                                                          handleSize, handleSize), string.Empty))
                                if (!addLineMode)
                                    if (!square_drawing_mode)
                                    {
                                        // Start handle with one finger: the line becomes selected,
                                        // mode 1 drags the start alone and mode 4 also drags every
                                        // end point equal to it.
                                        if (touchCount == 1)
                                        {
                                            currentSelectedLineIndex = lineIndex;
                                            selectionDragModeLineArrayIndex = lineIndex;
                                            selectionDragMode = 1;
                                            if (move_points_together_mode)
                                                selectionDragMode = 4;
                                        }
                                    }
                                    else if (commonVars.GetTouchPhaseEnd(0))
                                    {
                                        // In room-outline mode points are taken on touch release:
                                        // pressing the outline's first point again with more than
                                        // two points closes it through addNewRoomSquare; any other
                                        // point already in the outline is ignored.
                                        pickedPoint = new Vector2(lineRect.left, lineRect.top);
                                        if (currentRoomSquare.Contains(pickedPoint))
                                        {
                                            if (RuntimeServices.EqualityOperator(currentRoomSquare[0], pickedPoint) &
                                              currentRoomSquare.Count > 2)
                                                addNewRoomSquare(currentRoomSquare);
                                        }
                                        else
                                        {
                                            // A new outline point is appended, and (lineIndex, 1)
                                            // is stored in currentRoomWhatLinePoints at the same
                                            // position, 1 marking a start point; the end handle
                                            // stores 2.
                                            currentRoomSquare.Add(pickedPoint);
                                            playSound(3);
                                            currentDrawingSquare = currentRoomSquare.Count.ToString();
                                            currentRoomWhatLinePoints.Add(new Vector2(lineIndex, 1));
                                        }
                                    }
                            // Both branches set the background because the start handle may have
                            // switched it to the in-square image.
                            if (endInRoom)
                                GUI.skin.button.normal.background = line_points_in_square_buttons_bg;
                            else
                                GUI.skin.button.normal.background = line_points_buttons_bg;
                            if (GUI.RepeatButton(new Rect((lineRect.width-commonVars.line_on_screen_scale/lines_sizeX+lines_offsetX)*lines_sizeX, 
                                                 screen_height - (lineRect.height + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                                                 handleSize, handleSize), string.Empty))
                                if (!addLineMode)
                                    if (!square_drawing_mode)
                                    {
                                        // End handle: mode 2 drags the end alone and mode 5 also
                                        // drags every end point equal to it.
                                        if (touchCount == 1)
                                        {
                                            currentSelectedLineIndex = lineIndex;
                                            selectionDragModeLineArrayIndex = lineIndex;
                                            selectionDragMode = 2;
                                            if (move_points_together_mode)
                                                selectionDragMode = 5;
                                        }
                                    }
                                    else if (commonVars.GetTouchPhaseEnd(0))
                                    {
                                        // Same outline rules as the start handle, using the line's
                                        // end point and tag 2.
                                        pickedPoint = new Vector2(lineRect.width, lineRect.height);
                                        if (currentRoomSquare.Contains(pickedPoint))
                                        {
                                            if (RuntimeServices.EqualityOperator(currentRoomSquare[0], pickedPoint) &
                                              currentRoomSquare.Count > 2)
                                                addNewRoomSquare(currentRoomSquare);
                                        }
                                        else
                                        {
                                            currentRoomSquare.Add(pickedPoint);
                                            playSound(3);
                                            currentDrawingSquare = currentRoomSquare.Count.ToString();
                                            currentRoomWhatLinePoints.Add(new Vector2(lineIndex, 2));
                                        }
                                    }
                            					// Restores the skin saved before the two handles so
                            					// later buttons draw normally.
                            					GUI.skin.button.normal.background = temp_button_bg;
                                                GUI.skin.button.hover.background = temp_button_bg_hover;
                        }
                        else
                        {
                            // Frozen lines are faded to alpha 0.3 and their handles use GUI.Button
                            // with the frozen image; pressing them sets no selection.
                            lineColor.a = 0.3f;
                            temp_button_bg = GUI.skin.button.normal.background;
                            temp_button_bg_hover = GUI.skin.button.hover.background;
                            GUI.skin.button.normal.background = line_points_buttons_bg_freezed;
                            GUI.skin.button.hover.background = null;
                            if (GUI.Button(new Rect((lineRect.left - commonVars.line_on_screen_scale/lines_sizeX + lines_offsetX)*lines_sizeX,
                            screen_height - (lineRect.top + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                            handleSize, handleSize), string.Empty))
                                if (!addLineMode)
                                {
                                }
                            if (GUI.Button(new Rect((lineRect.width - commonVars.line_on_screen_scale/lines_sizeX + lines_offsetX)*lines_sizeX,
                            screen_height - (lineRect.height + commonVars.line_on_screen_scale/lines_sizeY + lines_offsetY)*lines_sizeY,
                            handleSize, handleSize), string.Empty))
                                if (!addLineMode)
                                {
                                }
                            GUI.skin.button.normal.background = temp_button_bg;
                            GUI.skin.button.hover.background = temp_button_bg_hover;
                        }
                        // While pinching or building a room, DrawLineBox draws the line in white
                        // and no selection can start from it; otherwise DrawLineButton draws it in
                        // lineColor and its true result selects the line. The label is
                        // rectDiagonal(lineRect) / walls_scale / 8 / 100 with two decimals plus "
                        // м": 4000 with walls_scale 1 gives "5.00 м".
                        if (touchCount > 1 | square_drawing_mode)
                            DrawLineBox(new Vector2((lineRect.left+lines_offsetX)*lines_sizeX, screen_height - (lineRect.top+lines_offsetY)*lines_sizeY), 
							             new Vector2((lineRect.width+lines_offsetX)*lines_sizeX, screen_height - (lineRect.height+lines_offsetY)*lines_sizeY),
							    (int) (commonVars.line_on_screen_scale/1.2f), Color.white,
                            ((rectDiagonal(lineRect)/commonVars.walls_scale/8)/100).ToString("f2")+" м");
                        else if (DrawLineButton(new Vector2((lineRect.left+lines_offsetX)*lines_sizeX, screen_height - (lineRect.top + lines_offsetY)*lines_sizeY),
				              new Vector2((lineRect.width+lines_offsetX)*lines_sizeX, screen_height - (lineRect.height+lines_offsetY)*lines_sizeY),
                         (int) (commonVars.line_on_screen_scale/1.2f), lineColor, true, ((rectDiagonal(lineRect)/commonVars.walls_scale/8)/100).ToString("f2")+" м")
                         )
                        {
                            // Pressing the line body selects the whole line: mode 0 shifts both
                            // ends, mode 3 also drags every end point equal to either end.
                            if (!addLineMode & touchCount == 1)
                                if (freezing_mode != 1)
                                {
                                    currentSelectedLineIndex = lineIndex;
                                    selectionDragModeLineArrayIndex = lineIndex;
                                    selectionDragMode = 0;
                                    if (move_points_together_mode)
                                        selectionDragMode = 3;
                                }
                        }
                        lineColor.a = 1;
                    }
                    // Room labels: squaresLabelsCordsArr holds plan positions and
                    // squaresLabelsTextArr the texts at the same indexes; entries with a null
                    // position are skipped.
                    for (int lineIndex = 0, loopTo2 = settings.squaresLabelsCordsArr.Count - 1; lineIndex <= loopTo2; lineIndex++)
                        if (!RuntimeServices.EqualityOperator(settings.squaresLabelsCordsArr[lineIndex], null))
                        {
                            var labelPos = (Vector2) settings.squaresLabelsCordsArr[lineIndex];
                            // A 100 by 60 rect moved 50 left and 33 up, so the text sits around
                            // the plan point.
                            var labelRect = new Rect((labelPos.x + lines_offsetX) * lines_sizeX - 50, screen_height - (labelPos.y + lines_offsetY) * lines_sizeY - 33, 100, 60);
                            // Font size and colour are changed for this label only and restored
                            // right after it, so other GUI labels keep the skin's values.
                            guinity_old_font_size_label = GUI.skin.label.fontSize;                            
                            GUI.skin.label.fontSize = 20;
                            var oldLabelColor = GUI.skin.label.normal.textColor;
                            GUI.skin.label.normal.textColor = new Color(squareLabelColor.r, squareLabelColor.g, squareLabelColor.b);
                            // Labels fade to alpha 0.3 along with the lines when freezing_mode is
                            // 1.
                            if (freezing_mode == 1)
                            {
                                var fadedColor = GUI.skin.label.normal.textColor;
                                fadedColor.a = 0.3f;
                                GUI.skin.label.normal.textColor = fadedColor;
                                
                            }
                            GUI.Label(labelRect, settings.squaresLabelsTextArr[lineIndex] as string);
                            GUI.skin.label.fontSize = guinity_old_font_size_label;
                            GUI.skin.label.normal.textColor = oldLabelColor;
                        }
                }
            }
            // Input is handled after drawing, so RepeatButton presses in this pass have already
            // set selectionDragMode and the line index.
            if (!addLineMode)
            {
                // A line still being drawn when add-line mode was left is the last entry, so it is
                // removed and new_created_line_count is reduced.
                if (drawing_line_trigger)
                {
                    settings.linesArray.RemoveAt(settings.linesArray.Count - 1);
                    drawing_line_trigger = false;
                    new_created_line_count--;
                    print("Линия осталась зажата. удаляю её.");
                }
                var touchDelta = default(Vector2);
                // Two fingers zoom. With more than 80 pixels of vertical separation, the vertical
                // delta of the finger with larger y drives it, otherwise the horizontal delta of
                // the finger with larger x.
                if (touchCount == 2)
                {
                    var tpos = commonVars.GetTouchPos(0);
                    var tpos2 = commonVars.GetTouchPos(1);
                    var dx = default(float);
                    if (Mathf.Abs(tpos.y - tpos2.y) > 80)
                    {
                        if (tpos.y > tpos2.y)
                            touchDelta = commonVars.touchDeltaPos(0);
                        else
                            touchDelta = commonVars.touchDeltaPos(1);
                        // The step grows with the current scale: a 10-pixel delta at lines_sizeY 5
                        // gives dx 0.1.
                        dx = touchDelta.y/500*lines_sizeY;
                    }
                    else
                    {
                        if (tpos.x > tpos2.x)
                            touchDelta = commonVars.touchDeltaPos(0);
                        else
                            touchDelta = commonVars.touchDeltaPos(1);
                        dx = touchDelta.x/500*lines_sizeY;
                    }
                    // plan_bounds is recomputed on each zoom frame; its centre and the zoom point
                    // decide how far the offsets shift.
                    plan_bounds = calculatePlanBounds();
                    var planCenterX = plan_bounds.x + plan_bounds.width/2;
                    var planCenterY = plan_bounds.y + plan_bounds.height/2;
                    // Frame-rate factor: dividing dx by framerate / 50 halves the step at
                    // framerate 100 compared with 50.
                    fps_speed = commonVars.framerate / 50;
					// Both axes grow by the same amount, so the plan keeps its aspect while
					// zooming.
					lines_sizeY = lines_sizeY + dx/fps_speed;
					lines_sizeX = lines_sizeX + dx/fps_speed;
					// The absolute value is used for the offsets, so their direction comes only
					// from the zoom point and plan centre, not from zooming in or out.
					dx = Mathf.Abs(dx);
					lines_offsetX = lines_offsetX + (screen_width - touch_center_last_point_for_zoom.x - planCenterX) * dx;
					lines_offsetY = lines_offsetY + (screen_height - touch_center_last_point_for_zoom.y - planCenterY) * dx;
				}
                // hotControl 0 means no GUI control holds the press, so a one-finger drag on empty
                // space pans the plan.
                if (GUIUtility.hotControl == 0)
                {
                    if (touchCount == 1)
                    {
                        touchDelta = commonVars.touchDeltaPos(0);
                        // Pan: both axes divide by lines_sizeY, so the same finger movement covers
                        // fewer plan units when zoomed in; 1.3 and framerate / 40 set the speed.
                        fps_speed = commonVars.framerate / 40;
						lines_offsetX = lines_offsetX + touchDelta.x/lines_sizeY*1.3f/fps_speed;
						lines_offsetY = lines_offsetY + touchDelta.y/lines_sizeY*1.3f/fps_speed;
					}
                }
                else if (touchCount == 1)
                {
                    // A control holds the press: the finger delta becomes plan units as movevec /
                    // line_move_speed / lines_sizeX on both axes, and the mode chosen while
                    // drawing decides what moves.
                    var movevec = default(Vector2);
                    var selLine = default(Rect);
                    var otherLine = default(Rect);
                    int lineIndex;
                    movevec = commonVars.touchDeltaPos(0);
                    if (selectionDragMode == 0 | selectionDragMode == 3)
                    {
                        selLine = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        if (selectionDragMode == 3)
                        {
                            // Before the line itself moves, every end point of any line that
                            // exactly equals one of its ends is moved. The matching uses the
                            // line's old coordinates, so this order matters: moving selLine first would
                            // stop the matches.
                            for (lineIndex = 0; lineIndex < settings.linesArray.Count; lineIndex++)
                            {
                                otherLine = (Rect) settings.linesArray[lineIndex];
                                if (otherLine.x == selLine.x & otherLine.y == selLine.y)
                                {
                                    otherLine.x = otherLine.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.y = otherLine.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                                if (otherLine.width == selLine.x & otherLine.height == selLine.y)
                                {
                                    otherLine.width = otherLine.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.height = otherLine.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                                if (otherLine.x == selLine.width & otherLine.y == selLine.height)
                                {
                                    otherLine.x = otherLine.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.y = otherLine.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                                if (otherLine.width == selLine.width & otherLine.height == selLine.height)
                                {
                                    otherLine.width = otherLine.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.height = otherLine.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                            }
                        }
                        // The selected line moves last. Any end point of its own that was already
                        // moved by the loop is overwritten by selLine, which is shifted exactly once.
                        selLine.x = selLine.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        selLine.y = selLine.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        selLine.width = selLine.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        selLine.height = selLine.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        settings.linesArray[selectionDragModeLineArrayIndex] = selLine;
                    }
                    else if (selectionDragMode == 1 | selectionDragMode == 4)
                    {
                        // Start-point drag. In mode 4, every end equal to the selected start moves
                        // first, the selected line's own start included; writing selLine
                        // afterwards leaves that start shifted once.
                        selLine = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        if (selectionDragMode == 4)
                        {
                            for (lineIndex = 0; lineIndex < settings.linesArray.Count; lineIndex++)
                            {
                                otherLine = (Rect) settings.linesArray[lineIndex];
                                if (otherLine.x == selLine.x & otherLine.y == selLine.y)
                                {
                                    otherLine.x = otherLine.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.y = otherLine.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                                if (otherLine.width == selLine.x & otherLine.height == selLine.y)
                                {
                                    otherLine.width = otherLine.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.height = otherLine.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                            }
                        }
                        selLine.x = selLine.x + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        selLine.y = selLine.y + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        settings.linesArray[selectionDragModeLineArrayIndex] = selLine;
                    }
                    else if (selectionDragMode == 2 | selectionDragMode == 5)
                    {
                        // End-point drag, the mirror of the start case: ends equal to the selected
                        // end move first in mode 5.
                        selLine = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        if (selectionDragMode == 5)
                        {
                            for (lineIndex = 0; lineIndex < settings.linesArray.Count; lineIndex++)
                            {
                                otherLine = (Rect) settings.linesArray[lineIndex];
                                if (otherLine.x == selLine.width & otherLine.y == selLine.height)
                                {
                                    otherLine.x = otherLine.x + (movevec.x / commonVars.line_move_speed / lines_sizeX);
                                    otherLine.y = otherLine.y + (movevec.y / commonVars.line_move_speed / lines_sizeX);
                                    settings.linesArray[lineIndex] = otherLine;}
                                if (otherLine.width == selLine.width & otherLine.height == selLine.height)
                                {
                                    otherLine.width = otherLine.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                                    otherLine.height = otherLine.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                                    settings.linesArray[lineIndex] = otherLine;
                                }
                            }
                        }
                        selLine.width = selLine.width + movevec.x / commonVars.line_move_speed / lines_sizeX;
                        selLine.height = selLine.height + movevec.y / commonVars.line_move_speed / lines_sizeX;
                        settings.linesArray[selectionDragModeLineArrayIndex] = selLine;
                    }
                    else if (selectionDragMode == 6)
                    {
                        // Camera move: the plan delta times walls_scale gives world units; x and z
                        // are written in two steps and y is not touched.
                        fps_speed = commonVars.framerate / 50;
                        var newPos = commonVars.full_cam_group.transform.position;
                        newPos.x = commonVars.full_cam_group.transform.position.x + movevec.x / commonVars.line_move_speed / fps_speed / lines_sizeX * commonVars.walls_scale;
                        commonVars.full_cam_group.transform.position = newPos;
                        newPos = commonVars.full_cam_group.transform.position;
                        newPos.z = commonVars.full_cam_group.transform.position.z + movevec.y / commonVars.line_move_speed / fps_speed / lines_sizeX * commonVars.walls_scale;
                        commonVars.full_cam_group.transform.position = newPos;
                    }
                    else if (selectionDragMode == 7)
                    {
                        var turn = default(float);
                        var yaw = transform.eulerAngles.y;
                        // The finger axis that turns the camera depends on this component's yaw
                        // quadrant, so dragging feels the same however the plan is rotated. Yaws
                        // exactly on a boundary (50, 136, 228, 315) leave turn at 0.
                        if (yaw > 315 | yaw < 50)
                            turn = -movevec.x;
                        else if (yaw > 136 & yaw < 228)
                            turn = movevec.x;
                        else if (yaw > 228 & yaw < 315)
                            turn = -movevec.y;
                        else if (yaw > 50 & yaw < 136)
                            turn = movevec.y;
                        // Turns full_cam_group about y around the camera's own position by turn /
                        // 70 / line_move_speed.
                        createPrimitivesClass.RotateAroundPivot(commonVars.full_cam_group, new Vector3(0, (turn/70)/commonVars.line_move_speed), commonVars.fullcamgroup_cam.transform.position);
                    }
                    else if (selectionDragMode == 8)
                    {
                        // Object move in world x and z with the same unit conversion as the
                        // camera, but without the frame-rate factor.
                        var newPos = lastSelectedObject.transform.position;
                        newPos.x = lastSelectedObject.transform.position.x + movevec.x/commonVars.line_move_speed/lines_sizeX*commonVars.walls_scale;
                        lastSelectedObject.transform.position = newPos;
                        newPos = lastSelectedObject.transform.position;
                        newPos.z = lastSelectedObject.transform.position.z + movevec.y/commonVars.line_move_speed/lines_sizeX*commonVars.walls_scale;
                        lastSelectedObject.transform.position = newPos;
                    }
                }
                // Touch release ends any drag: alignLines runs first, then the dragged end of the
                // selected line is snapped; whole-line drags in modes 0 and 3 get no snapping.
                if (commonVars.GetTouchPhaseEnd(0))
                {
                    alignLines();
                    // The bounds check also skips snapping when no line was picked, since the
                    // index is -1 then.
                    if (selectionDragModeLineArrayIndex >= 0 &
                        selectionDragModeLineArrayIndex < settings.linesArray.Count)
                    {
                        var otherIndex = default(int);
                        var lineRect = (Rect) settings.linesArray[selectionDragModeLineArrayIndex];
                        var otherLine = default(Rect);
                        if (selectionDragMode == 2 | selectionDragMode == 5)
                        {
                            // Angle snap moves the end: x within plan_2d_lines_angle_snap_size of
                            // the start makes the line vertical, otherwise y within it makes it
                            // horizontal. Example: start (10,10), end (10.4,30), snap size 1 gives
                            // end (10,30).
                            if (commonVars.enable2DangleSnapping)
                                if (Mathf.Abs(lineRect.x - lineRect.width) < commonVars.plan_2d_lines_angle_snap_size)
                                    lineRect = new Rect(lineRect.x, lineRect.y, lineRect.x, lineRect.height);
                                else if (Mathf.Abs(lineRect.y - lineRect.height) < commonVars.plan_2d_lines_angle_snap_size)
                                    lineRect = new Rect(lineRect.x, lineRect.y, lineRect.width, lineRect.y);
                            // End snap: if the end lies within twice plan_2d_lines_snap_size on
                            // both axes of another line's end or start, it takes that point; a
                            // later line in the list overrides an earlier match.
                            for (otherIndex = 0; otherIndex < settings.linesArray.Count; otherIndex++)
                            {
                                otherLine = (Rect) settings.linesArray[otherIndex];
                                if (otherIndex != selectionDragModeLineArrayIndex)
                                {
                                    if (Mathf.Abs(otherLine.width - lineRect.width) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(otherLine.height - lineRect.height) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        lineRect.width = otherLine.width;
                                        lineRect.height = otherLine.height;
                                    }
                                    if (Mathf.Abs(otherLine.x - lineRect.width) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(otherLine.y - lineRect.height) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        lineRect.width = otherLine.x;
                                        lineRect.height = otherLine.y;
                                    }
                                }
                            }
                        }
                        else if (selectionDragMode == 1 | selectionDragMode == 4)
                        {
                            // For a start drag the start is moved instead, taking the end's x or
                            // y, and then snapped to other lines' points the same way.
                            if (commonVars.enable2DangleSnapping)
                                if (Mathf.Abs(lineRect.x - lineRect.width) < commonVars.plan_2d_lines_angle_snap_size)
                                    lineRect = new Rect(lineRect.width, lineRect.y, lineRect.width, lineRect.height);
                                else if (Mathf.Abs(lineRect.y - lineRect.height) < commonVars.plan_2d_lines_angle_snap_size)
                                    lineRect = new Rect(lineRect.x, lineRect.height, lineRect.width, lineRect.height);
                            for (otherIndex = 0; otherIndex < settings.linesArray.Count; otherIndex++)
                            {
                                otherLine = (Rect) settings.linesArray[otherIndex];
                                if (otherIndex != selectionDragModeLineArrayIndex)
                                {
                                    if (Mathf.Abs(otherLine.x - lineRect.x) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(otherLine.y - lineRect.y) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        lineRect.x = otherLine.x;
                                        lineRect.y = otherLine.y;
                                    }
                                    if (Mathf.Abs(otherLine.width - lineRect.x) < commonVars.plan_2d_lines_snap_size*2 &
                                      Mathf.Abs(otherLine.height - lineRect.y) < commonVars.plan_2d_lines_snap_size*2)
                                    {
                                        lineRect.x = otherLine.width;
                                        lineRect.y = otherLine.height;
                                    }
                                }
                            }
                        }
                        // Written back even when nothing snapped, which keeps the list in step
                        // with lineRect.
                        settings.linesArray[selectionDragModeLineArrayIndex] = lineRect;
                    }
                    // Reset so following passes drag nothing until a handle is pressed again.
                    selectionDragMode = -1;
                    selectionDragModeLineArrayIndex = -1;
                    // Room drawings are rebuilt after an edit when labels exist and lines are not
                    // frozen.
                    if (settings.squaresLabelsTextArr.Count > 0 && freezing_mode != 1)
                        update_all_square_drawings();
                }
            }
            else if (addLineMode && GUIUtility.hotControl == 0)
            {
                // Add-line mode acts only on empty space: a press on a handle or button makes
                // hotControl non-zero and creates no line.
                var touchPoint = default(Vector2);
                if (commonVars.GetTouchPhaseBegin(0) && !drawing_line_trigger)
                {
                    // The touch y is reduced by Screen.height - screen_height before mapping. The
                    // start is rounded up to whole plan units, and the end is set one unit past
                    // the unrounded point so the placeholder has length.
                    newLine = new Rect(1, 1, 2, 2);
                    touchPoint = commonVars.GetTouchPos(0);
                    touchPoint.y = touchPoint.y - (Screen.height - screen_height);
                    newLine.x = Mathf.CeilToInt(touchPoint.x / lines_sizeX - lines_offsetX);
                    newLine.y = Mathf.CeilToInt(touchPoint.y / lines_sizeY - lines_offsetY);
                    newLine.width = touchPoint.x / lines_sizeX + 1 - lines_offsetX;
                    newLine.height = touchPoint.y / lines_sizeY + 1 - lines_offsetY;
                    // The new start snaps to another line's start or end within twice the snap
                    // size, the later match winning.
                    for (var lineIndex = 0; lineIndex < settings.linesArray.Count; lineIndex++)
                    {
                        var lineRect = (Rect) settings.linesArray[lineIndex];
                        if (lineIndex != selectionDragModeLineArrayIndex)
                        {
                            if (Mathf.Abs(lineRect.x - newLine.x) < commonVars.plan_2d_lines_snap_size * 2 &
                                Mathf.Abs(lineRect.y - newLine.y) < commonVars.plan_2d_lines_snap_size * 2)
                            {
                                newLine.x = lineRect.x;
                                newLine.y = lineRect.y;
                            }
                            if (Mathf.Abs(lineRect.width - newLine.x) < commonVars.plan_2d_lines_snap_size * 2 &
                                Mathf.Abs(lineRect.height - newLine.y) < commonVars.plan_2d_lines_snap_size * 2)
                            {
                                newLine.x = lineRect.width;
                                newLine.y = lineRect.height;
                            }
                        }
                    }
                    // Rect is a struct, so the list holds a copy: the entry keeps the placeholder
                    // while the finger moves, and only the write on release stores the final end.
                    settings.linesArray.Add(newLine);
                    currentDrawnLineIndex = settings.linesArray.Count - 1;
                    // tmp_lx and tmp_ly keep the start point for the live length label while
                    // dragging.
                    tmp_lx = newLine.x;
                    tmp_ly = newLine.y;
                    drawing_line_trigger = true;
                }
                // Release: the end is rounded up like the start; an end equal to the start removes
                // the placeholder, which is the last entry.
                if (commonVars.GetTouchPhaseEnd(0) && settings.linesArray.Count > 0 && drawing_line_trigger)
                {
                    currentDrawingLineSize = string.Empty;
                    touchPoint = commonVars.GetTouchPos(0);
                    touchPoint.y = touchPoint.y - (Screen.height - screen_height);
                    newLine.width = Mathf.CeilToInt(touchPoint.x/lines_sizeX - lines_offsetX);
                    newLine.height = Mathf.CeilToInt(touchPoint.y / lines_sizeY - lines_offsetY);
                    if (newLine.width == newLine.x && newLine.height == newLine.y)
                    {
                        print("Начало линии равно её концу. Не создаю такую.");
                        settings.linesArray.RemoveAt(settings.linesArray.Count - 1);
                    } else
                    {
                        // alignLines runs before the new line's own snapping. End snapping here
                        // uses three times the snap size, wider than the drag case, and skips the
                        // new line's own entry.
                        alignLines();
                        if (commonVars.enable2DangleSnapping)
                            if (Mathf.Abs(newLine.x - newLine.width) < commonVars.plan_2d_lines_angle_snap_size)
                                newLine = new Rect(newLine.x, newLine.y, newLine.x, newLine.height);
                            else if (Mathf.Abs(newLine.y - newLine.height) < commonVars.plan_2d_lines_angle_snap_size)
                                newLine = new Rect(newLine.x, newLine.y, newLine.width, newLine.y);
                        for (var lineIndex = 0; lineIndex < settings.linesArray.Count; lineIndex++)
                        {
                            var otherLine = (Rect)settings.linesArray[lineIndex];
                            if (lineIndex != currentDrawnLineIndex)
                            {
                                if (Mathf.Abs(otherLine.width - newLine.width) < commonVars.plan_2d_lines_snap_size * 3 &
                                    Mathf.Abs(otherLine.height - newLine.height) < commonVars.plan_2d_lines_snap_size * 3)
                                {
                                    newLine.width = otherLine.width;
                                    newLine.height = otherLine.height;
                                }
                                if (Mathf.Abs(otherLine.x - newLine.width) < commonVars.plan_2d_lines_snap_size * 3 &
                                    Mathf.Abs(otherLine.y - newLine.height) < commonVars.plan_2d_lines_snap_size * 3)
                                {
                                    newLine.width = otherLine.x;
                                    newLine.height = otherLine.y;
                                }
                            }
                        }
                        var drawnLine = new Rect(newLine.x, newLine.y, newLine.width, newLine.height);
                        // An exception from this write is logged and not rethrown, and
                        // new_created_line_count still goes up afterwards.
                        try
                        {
                            settings.linesArray[currentDrawnLineIndex] = drawnLine;
                        }
                        catch (Exception ex)
                        {
                            Debug.Log(ex);
                        }
                        new_created_line_count++;
                    }
                    // Cleared in both branches, so the next touch begin can start another line.
                    drawing_line_trigger = false;
                }
            }
            if (addLineMode)
            {
                // While the finger moves, a yellow preview from the start to the current rounded
                // touch point is drawn with its length text, using the same walls_scale, 8 and 100
                // divisors as the wall labels.
                if (commonVars.GetTouchPhaseMove(0))
                {
                    var touchPoint = commonVars.GetTouchPos(0);
                    touchPoint.y = touchPoint.y - (Screen.height - screen_height);
                    currentDrawingLineSize = (rectDiagonal(new Rect(tmp_lx, tmp_ly, Mathf.CeilToInt(touchPoint.x / lines_sizeX - lines_offsetX), Mathf.CeilToInt(touchPoint.y / lines_sizeY - lines_offsetY))) / commonVars.walls_scale / 8 / 100).ToString("f2")+" м";
                    newLine.width = Mathf.CeilToInt(touchPoint.x / lines_sizeX - lines_offsetX);
                    newLine.height = Mathf.CeilToInt(touchPoint.y / lines_sizeY - lines_offsetY);
                    // Screen coordinates in the same form as a wall Rect: x,y is the start and
                    // width,height the end, which DrawLine receives.
                    var screenLine = new Rect((newLine.left + lines_offsetX) * lines_sizeX, screen_height - (newLine.top + lines_offsetY) * lines_sizeY, (newLine.width + lines_offsetX) * lines_sizeX, screen_height - (newLine.height + lines_offsetY) * lines_sizeY);
					DrawLine(screenLine, (int)(commonVars.line_on_screen_scale / 1.2f), Color.yellow);
                    guinity_old_font_size_label = GUI.skin.label.fontSize;                            
                    GUI.skin.label.fontSize = 20;
					// A 200 by 50 label placed around the preview's midpoint, with the font size
					// set to 20 only for this call.
					GUI.Label(new Rect((screenLine.x + screenLine.width) / 2 - 100, (screenLine.y + screenLine.height) / 2 - 30, 200, 50), currentDrawingLineSize);
                    GUI.skin.label.fontSize = guinity_old_font_size_label;

                }
            }
            // Closes the pair opened by creagui_restoreResizingStart at the start of the 2D block.
            creagui_restoreResizingEnd();
        }
    }
}
