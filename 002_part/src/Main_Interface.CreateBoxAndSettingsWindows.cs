/*
 * Draws four immediate-mode GUI panels: box and cylinder creation with length, width and height
 * values, a scrollable texture icon grid with two tiling values, a feedback form, and a settings
 * page. Each method rebuilds its controls on every GUI pass and keeps its state in fields of this
 * class and in commonVars. Numbers are edited with one repeated pattern: arrow buttons step by one
 * inside a min/max range, and holding the value button starts mouse tracking, where horizontal
 * movement changes the value, which is then clamped and reported to an optional change callback.
 * The drag fields crea_slidingValue_old_x, crea_slidingValue_screenPos_x and
 * crea_slidingValue_delta are shared by every slider, while each slider has its own tracking flag.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
public partial class Main_Interface : MonoBehaviour
{
	/// <summary>
	/// Draws the creation panel: two image buttons call size_cubes_create_box or
	/// size_cubes_create_cylinder, and three slider rows edit commonVars.create_sizing_box_temp_l,
	/// _w and _h, each with its own element277, element278 or element279 bounds, speed and
	/// callback.
	/// </summary>
	public virtual void func_window_create_cubes()
	{
		if (GUI.Button(new Rect(30f, 210f, 130.6f, 105.65f), button_image_size_cubes_create_box_btn))
		{
			size_cubes_create_box();
		}
		if (GUI.Button(new Rect(165f, 210f, 130.6f, 105.65f), button_image_size_cubes_create_cylinder_btn))
		{
			size_cubes_create_cylinder();
		}
		GUI.Label(new Rect(5f, 30f, 85f, 45f), Localization.element138);
		GUI.Label(new Rect(5f, 75f, 85f, 45f), Localization.element139);
		GUI.Label(new Rect(5f, 120f, 85f, 45f), Localization.element140);
		GUI.Label(new Rect(210f, 30f, 40f, 45f), Localization.element144);
		GUI.Label(new Rect(210f, 75f, 40f, 40f), Localization.element145);
		GUI.Label(new Rect(210f, 115f, 40f, 35f), Localization.element146);
		if (GUI.Button(new Rect(250f, 30f, 65f, 40f), Localization.element174))
		{
			// Opens a number dialog prefilled with the current length and hands it
			// change_create_sizing_box_temp_l to receive the entered value.
			enterNumDialog(string.Empty, commonVars.create_sizing_box_temp_l, new CompilerGenerated.MoveUpCallback(change_create_sizing_box_temp_l));
		}
		if (GUI.Button(new Rect(250f, 70f, 65f, 40f), Localization.element175))
		{
			enterNumDialog(string.Empty, commonVars.create_sizing_box_temp_w, new CompilerGenerated.MoveUpCallback(change_create_sizing_box_temp_w));
		}
		if (GUI.Button(new Rect(250f, 110f, 65f, 40f), Localization.element176))
		{
			enterNumDialog(string.Empty, commonVars.create_sizing_box_temp_h, new CompilerGenerated.MoveUpCallback(change_create_sizing_box_temp_h));
		}
		if (GUI.Button(new Rect(30f, 170f, 225f, 40f), Localization.element195))
		{
			// Starts with empty text and routes the result to change_create_sizing_box_temp_all
			// instead of a single-dimension handler.
			enterNumDialog(string.Empty, string.Empty, new CompilerGenerated.MoveUpCallback(change_create_sizing_box_temp_all));
		}
		if (GUI.Button(new Rect(255f, 170f, 40.6f, 40.65f), button_image_clear_sizing_box_props_btn))
		{
			// Skips the dialog and passes 100 straight to the same handler that the all-dimensions
			// dialog uses.
			change_create_sizing_box_temp_all(100f);
		}
		GUI.Box(new Rect(90f, 30f, 120f, 45f), string.Empty);
		// GUI.Button is the first operand, so the arrow is always drawn; the bound check only
		// blocks the step. The value drops by one only while it is above
		// creagui_sv_min_element277, and the callback, when set, gets the new value.
		if (GUI.Button(new Rect(93f, 33f, 30f, 39f), "‹") && !(commonVars.create_sizing_box_temp_l <= creagui_sv_min_element277))
		{
			commonVars.create_sizing_box_temp_l--;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element277, null))
			{
				slidingValue_onChange_function_element277.Call(new object[] { commonVars.create_sizing_box_temp_l });
			}
		}
		if (GUI.Button(new Rect(177f, 33f, 30f, 39f), "›") && !(commonVars.create_sizing_box_temp_l >= creagui_sv_max_element277))
		{
			commonVars.create_sizing_box_temp_l++;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element277, null))
			{
				slidingValue_onChange_function_element277.Call(new object[] { commonVars.create_sizing_box_temp_l });
			}
		}
		// RepeatButton returns true on every pass while it is held, so the starting x is captured
		// only on the first pass of a press; later passes must not reset the reference point.
		if (GUI.RepeatButton(new Rect(123f, 33f, 54f, 39f), commonVars.create_sizing_box_temp_l.ToString()))
		{
			if (!creagui_slidingValue_track_mouse_element277)
			{
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_element277 = true;
		}
		// Tracking depends on the flag, not the button, so dragging keeps working after the
		// pointer leaves the button.
		if (creagui_slidingValue_track_mouse_element277)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				// The delta is doubled and then divided by the row speed. Example: a 6 pixel move
				// to the right with speed 3 adds (6+6)/3 = 4. Leftward moves give a negative delta
				// and lower the value.
				commonVars.create_sizing_box_temp_l += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_element277;
				// Moves the reference point so the next pass measures only new movement and
				// nothing is counted twice.
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				// Clamps to the range: a result at or below the minimum becomes the minimum, and
				// one at or above the maximum becomes the maximum.
				if (!(commonVars.create_sizing_box_temp_l > creagui_sv_min_element277))
				{
					commonVars.create_sizing_box_temp_l = creagui_sv_min_element277;
				}
				if (!(commonVars.create_sizing_box_temp_l < creagui_sv_max_element277))
				{
					commonVars.create_sizing_box_temp_l = creagui_sv_max_element277;
				}
				// The callback runs only when the pointer actually moved, not on every pass while
				// held.
				if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element277, null))
				{
					slidingValue_onChange_function_element277.Call(new object[] { commonVars.create_sizing_box_temp_l });
				}
			}
			// Tracking ends on the first pass after the left mouse button is released.
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_element277 = false;
			}
		}
		GUI.Box(new Rect(90f, 75f, 120f, 45f), string.Empty);
		// The width row repeats the length pattern with the element278 bounds, speed, callback and
		// tracking flag.
		if (GUI.Button(new Rect(93f, 78f, 30f, 39f), "‹") && !(commonVars.create_sizing_box_temp_w <= creagui_sv_min_element278))
		{
			commonVars.create_sizing_box_temp_w--;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element278, null))
			{
				slidingValue_onChange_function_element278.Call(new object[] { commonVars.create_sizing_box_temp_w });
			}
		}
		if (GUI.Button(new Rect(177f, 78f, 30f, 39f), "›") && !(commonVars.create_sizing_box_temp_w >= creagui_sv_max_element278))
		{
			commonVars.create_sizing_box_temp_w++;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element278, null))
			{
				slidingValue_onChange_function_element278.Call(new object[] { commonVars.create_sizing_box_temp_w });
			}
		}
		if (GUI.RepeatButton(new Rect(123f, 78f, 54f, 39f), commonVars.create_sizing_box_temp_w.ToString()))
		{
			if (!creagui_slidingValue_track_mouse_element278)
			{
				// crea_slidingValue_old_x is shared with the other sliders, so it holds whichever
				// press set it last.
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_element278 = true;
		}
		if (creagui_slidingValue_track_mouse_element278)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				commonVars.create_sizing_box_temp_w += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_element278;
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				if (!(commonVars.create_sizing_box_temp_w > creagui_sv_min_element278))
				{
					commonVars.create_sizing_box_temp_w = creagui_sv_min_element278;
				}
				if (!(commonVars.create_sizing_box_temp_w < creagui_sv_max_element278))
				{
					commonVars.create_sizing_box_temp_w = creagui_sv_max_element278;
				}
				if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element278, null))
				{
					slidingValue_onChange_function_element278.Call(new object[] { commonVars.create_sizing_box_temp_w });
				}
			}
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_element278 = false;
			}
		}
		GUI.Box(new Rect(90f, 120f, 120f, 45f), string.Empty);
		// The height row repeats the same pattern with the element279 fields.
		if (GUI.Button(new Rect(93f, 123f, 30f, 39f), "‹") && !(commonVars.create_sizing_box_temp_h <= creagui_sv_min_element279))
		{
			commonVars.create_sizing_box_temp_h--;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element279, null))
			{
				slidingValue_onChange_function_element279.Call(new object[] { commonVars.create_sizing_box_temp_h });
			}
		}
		if (GUI.Button(new Rect(177f, 123f, 30f, 39f), "›") && !(commonVars.create_sizing_box_temp_h >= creagui_sv_max_element279))
		{
			commonVars.create_sizing_box_temp_h++;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element279, null))
			{
				slidingValue_onChange_function_element279.Call(new object[] { commonVars.create_sizing_box_temp_h });
			}
		}
		if (GUI.RepeatButton(new Rect(123f, 123f, 54f, 39f), commonVars.create_sizing_box_temp_h.ToString()))
		{
			if (!creagui_slidingValue_track_mouse_element279)
			{
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_element279 = true;
		}
		if (creagui_slidingValue_track_mouse_element279)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				commonVars.create_sizing_box_temp_h += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_element279;
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				if (!(commonVars.create_sizing_box_temp_h > creagui_sv_min_element279))
				{
					commonVars.create_sizing_box_temp_h = creagui_sv_min_element279;
				}
				if (!(commonVars.create_sizing_box_temp_h < creagui_sv_max_element279))
				{
					commonVars.create_sizing_box_temp_h = creagui_sv_max_element279;
				}
				if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_element279, null))
				{
					slidingValue_onChange_function_element279.Call(new object[] { commonVars.create_sizing_box_temp_h });
				}
			}
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_element279 = false;
			}
		}
		// Called last with an oversized rect, so the whole window area works as a drag handle and
		// the controls above claim their mouse events first.
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Draws the custom-texture panel: an icon grid where a short tap picks an icon through
	/// icongrid_textures_grid_ok_function and a vertical drag scrolls, two tiling sliders, an OK
	/// button and a tab button.
	/// </summary>
	public virtual void func_element129_copy88606()
	{
		GUI.Box(icongrid_textures_grid_Rect, string.Empty);
		// The content is 325 wide, and its height is the icon size times the row count, rounded
		// up. Example: 10 icons, 4 per row and size 80 give 80 * ceil(2.5) = 240.
		icongrid_textures_grid_scrollPosition = GUI.BeginScrollView(icongrid_textures_grid_Rect, icongrid_textures_grid_scrollPosition, new Rect(0f, 0f, 325f, icongrid_textures_grid_icons_width * Mathf.Ceil(icongrid_textures_grid_icons.Length * 1f / (icongrid_textures_grid_icons_in_row * 1f))));
		// Changes the shared skin, so it also centers every button drawn after this in the pass.
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		// The layout counters restart on every pass; ig_row sets the x position within a row and
		// ig_col sets the y position.
		GridIconIndex = 0;
		ig_row = 0;
		ig_col = 0;
		for (; GridIconIndex < icongrid_textures_grid_icons.Length; GridIconIndex++)
		{
			// After icongrid_textures_grid_icons_in_row icons, the x position wraps to 0 and the
			// next row starts.
			if (ig_row == icongrid_textures_grid_icons_in_row)
			{
				ig_col++;
				ig_row = 0;
			}
			// A press is accepted only when no drag is being tracked and
			// crea_iconGrid_press_trigger has counted down below 1, so one held button cannot
			// restart tracking while it stays down.
			if (GUI.RepeatButton(new Rect(icongrid_textures_grid_icons_width * ig_row, icongrid_textures_grid_icons_width * ig_col, icongrid_textures_grid_icons_width, icongrid_textures_grid_icons_width), icongrid_textures_grid_icons[GridIconIndex]) && !creagui_iconGrid_track_mouse_textures_grid && crea_iconGrid_press_trigger < 1)
			{
				// Two separate y starting points are recorded: crea_iconGrid_old_y for incremental
				// scroll deltas and creagui_iconGrid_old_mouse2_y for total travel at release. The
				// pressed icon index is kept for the release.
				crea_iconGrid_old_y = (int)Input.mousePosition.y;
				crea_iconGrid_screenPos_y = crea_iconGrid_old_y;
				creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
				creagui_iconGrid_track_mouse_textures_grid = true;
				crea_iconGrid_press_trigger = 2;
				icongrid_current_index = GridIconIndex;
			}
			ig_row++;
		}
		GUI.EndScrollView();
		if (creagui_iconGrid_track_mouse_textures_grid)
		{
			// Input.mousePosition is in screen coordinates, so the drag is measured independently
			// of the scroll offset.
			crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if (crea_iconGrid_screenPos_y != crea_iconGrid_old_y)
			{
				crea_iconGrid_delta_y = crea_iconGrid_screenPos_y - crea_iconGrid_old_y;
				// The scroll position moves by twice the mouse movement. Example: a 10 pixel move
				// changes scrollPosition.y by 20.
				icongrid_textures_grid_scrollPosition.y = icongrid_textures_grid_scrollPosition.y + crea_iconGrid_delta_y * 2;
				crea_iconGrid_old_y = crea_iconGrid_screenPos_y;
			}
			if (!Input.GetMouseButton(0))
			{
				// Tells a tap from a drag: a total vertical travel under 3 pixels counts as a tap
				// and reports the remembered index, while anything larger has only scrolled.
				float mouseTravel = Mathf.Abs(creagui_iconGrid_old_mouse2_y - Input.mousePosition.y);
				if (!(mouseTravel >= 3f) && !RuntimeServices.EqualityOperator(icongrid_textures_grid_ok_function, null))
				{
					icongrid_textures_grid_ok_function.Call(new object[] { icongrid_current_index });
				}
				creagui_iconGrid_old_mouse2_y = -1000;
				creagui_iconGrid_track_mouse_textures_grid = false;
			}
		}
		else if (crea_iconGrid_press_trigger > -1)
		{
			// Counts down after tracking ends. A trigger of 2 reaches 1 and then 0 over two passes
			// without tracking, and a new press is accepted only on the pass after that.
			crea_iconGrid_press_trigger--;
		}
		if (GUI.Button(new Rect(295f, 285f, 70f, 60f), Localization.element16534nbok))
		{
			// Confirmation runs through textures_wnd_ok_btn_CLICK.
			textures_wnd_ok_btn_CLICK();
		}
		GUI.Label(new Rect(0f, 265f, 100f, 30f), Localization.element168);
		GUI.Label(new Rect(0f, 310f, 100f, 30f), Localization.element169);
		if (GUI.Button(new Rect(245f, 285f, 40.6f, 40.65f), button_image_clear_texture_tiling_btn))
		{
			// Sets both tiling values to 100 directly; no change callback is invoked here.
			creagui_sv_cur_texture_tiling_slider_w = 100f;
			creagui_sv_cur_texture_tiling_slider_h = 100f;
		}
		GUI.Box(new Rect(100f, 265f, 135f, 40f), string.Empty);
		// The tiling width slider uses the same step, drag, clamp and callback pattern as the size
		// sliders, with its own texture_tiling_slider_w fields.
		if (GUI.Button(new Rect(103f, 268f, 30f, 34f), "‹") && !(creagui_sv_cur_texture_tiling_slider_w <= creagui_sv_min_texture_tiling_slider_w))
		{
			creagui_sv_cur_texture_tiling_slider_w--;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_texture_tiling_slider_w, null))
			{
				slidingValue_onChange_function_texture_tiling_slider_w.Call(new object[] { creagui_sv_cur_texture_tiling_slider_w });
			}
		}
		if (GUI.Button(new Rect(202f, 268f, 30f, 34f), "›") && !(creagui_sv_cur_texture_tiling_slider_w >= creagui_sv_max_texture_tiling_slider_w))
		{
			creagui_sv_cur_texture_tiling_slider_w++;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_texture_tiling_slider_w, null))
			{
				slidingValue_onChange_function_texture_tiling_slider_w.Call(new object[] { creagui_sv_cur_texture_tiling_slider_w });
			}
		}
		if (GUI.RepeatButton(new Rect(133f, 268f, 69f, 34f), creagui_sv_cur_texture_tiling_slider_w.ToString()))
		{
			if (!creagui_slidingValue_track_mouse_texture_tiling_slider_w)
			{
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_texture_tiling_slider_w = true;
		}
		if (creagui_slidingValue_track_mouse_texture_tiling_slider_w)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				creagui_sv_cur_texture_tiling_slider_w += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_texture_tiling_slider_w;
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				if (!(creagui_sv_cur_texture_tiling_slider_w > creagui_sv_min_texture_tiling_slider_w))
				{
					creagui_sv_cur_texture_tiling_slider_w = creagui_sv_min_texture_tiling_slider_w;
				}
				if (!(creagui_sv_cur_texture_tiling_slider_w < creagui_sv_max_texture_tiling_slider_w))
				{
					creagui_sv_cur_texture_tiling_slider_w = creagui_sv_max_texture_tiling_slider_w;
				}
				if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_texture_tiling_slider_w, null))
				{
					slidingValue_onChange_function_texture_tiling_slider_w.Call(new object[] { creagui_sv_cur_texture_tiling_slider_w });
				}
			}
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_texture_tiling_slider_w = false;
			}
		}
		GUI.Box(new Rect(100f, 305f, 135f, 40f), string.Empty);
		// The tiling height slider repeats the pattern with the texture_tiling_slider_h fields.
		if (GUI.Button(new Rect(103f, 308f, 30f, 34f), "‹") && !(creagui_sv_cur_texture_tiling_slider_h <= creagui_sv_min_texture_tiling_slider_h))
		{
			creagui_sv_cur_texture_tiling_slider_h--;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_texture_tiling_slider_h, null))
			{
				slidingValue_onChange_function_texture_tiling_slider_h.Call(new object[] { creagui_sv_cur_texture_tiling_slider_h });
			}
		}
		if (GUI.Button(new Rect(202f, 308f, 30f, 34f), "›") && !(creagui_sv_cur_texture_tiling_slider_h >= creagui_sv_max_texture_tiling_slider_h))
		{
			creagui_sv_cur_texture_tiling_slider_h++;
			if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_texture_tiling_slider_h, null))
			{
				slidingValue_onChange_function_texture_tiling_slider_h.Call(new object[] { creagui_sv_cur_texture_tiling_slider_h });
			}
		}
		if (GUI.RepeatButton(new Rect(133f, 308f, 69f, 34f), creagui_sv_cur_texture_tiling_slider_h.ToString()))
		{
			if (!creagui_slidingValue_track_mouse_texture_tiling_slider_h)
			{
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_texture_tiling_slider_h = true;
		}
		if (creagui_slidingValue_track_mouse_texture_tiling_slider_h)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				creagui_sv_cur_texture_tiling_slider_h += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_texture_tiling_slider_h;
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				if (!(creagui_sv_cur_texture_tiling_slider_h > creagui_sv_min_texture_tiling_slider_h))
				{
					creagui_sv_cur_texture_tiling_slider_h = creagui_sv_min_texture_tiling_slider_h;
				}
				if (!(creagui_sv_cur_texture_tiling_slider_h < creagui_sv_max_texture_tiling_slider_h))
				{
					creagui_sv_cur_texture_tiling_slider_h = creagui_sv_max_texture_tiling_slider_h;
				}
				if (!RuntimeServices.EqualityOperator(slidingValue_onChange_function_texture_tiling_slider_h, null))
				{
					slidingValue_onChange_function_texture_tiling_slider_h.Call(new object[] { creagui_sv_cur_texture_tiling_slider_h });
				}
			}
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_texture_tiling_slider_h = false;
			}
		}
		// Swaps the shared button backgrounds only for the tab button, and the originals are
		// restored right after it so later buttons keep the normal look.
		Texture2D savedNormalBg = GUI.skin.button.normal.background;
		GUI.skin.button.normal.background = vkladka222_bg_normal;
		Texture2D savedHoverBg = GUI.skin.button.hover.background;
		GUI.skin.button.hover.background = vkladka222_bg_hover;
		if (GUI.Button(new Rect(195f, 5f, 170f, 35f), Localization.vkladka_std_textures))
		{
			// The tab switches with gotoAndStop(13), and the same call name and argument are
			// passed to record_click.
			gotoAndStop(13);
			record_click("gotoAndStop", 13);
		}
		GUI.skin.button.normal.background = savedNormalBg;
		GUI.skin.button.hover.background = savedHoverBg;
		// The active tab image is drawn at the same spot as the centered label that follows, so
		// the label sits on top of it.
		GUI.DrawTexture(new Rect(5f, 5f, 190.6f, 30.65f), creagui_image_vkladka_custom_textures, ScaleMode.StretchToFill);
		// The shared label alignment is saved in guinity_old_font_align_label and restored after
		// this one label.
		guinity_old_font_align_label = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(5f, 5f, 190f, 35f), Localization.element352);
		GUI.skin.label.alignment = guinity_old_font_align_label;
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Draws the feedback form. Text, message and both attachment toggles are kept in fields that
	/// each control returns on every pass.
	/// </summary>
	public virtual void func_support_feedback_wnd()
	{
		creagui_textfield_feedback_email_field = GUI.TextField(new Rect(10f, 60f, 275f, 30f), creagui_textfield_feedback_email_field);
		GUI.Label(new Rect(10f, 30f, 275f, 30f), Localization.element289);
		GUI.Label(new Rect(10f, 90f, 275f, 30f), Localization.element290);
		toggle_feedback_attach_img_cb = GUI.Toggle(new Rect(10f, 205f, 285f, 50f), toggle_feedback_attach_img_cb, Localization.feedback_attach_img_cb);
		if (GUI.Button(new Rect(95f, 295f, 105f, 40f), Localization.feedback_send_btn))
		{
			// The project toggle and the message area are drawn after this button, so the send
			// uses their stored values from the previous pass.
			sendFeedbackMessage(creagui_textfield_feedback_email_field, creagui_textarea_feedback_message_field, toggle_feedback_attach_img_cb, toggle_feedback_attach_prj_cb);
		}
		toggle_feedback_attach_prj_cb = GUI.Toggle(new Rect(10f, 255f, 285f, 40f), toggle_feedback_attach_prj_cb, Localization.feedback_attach_prj_cb);
		creagui_textarea_feedback_message_field = GUI.TextArea(new Rect(10f, 120f, 275f, 85f), creagui_textarea_feedback_message_field);
		GUI.Label(new Rect(40f, 205f, 245f, 50f), Localization.element418);
		GUI.Label(new Rect(40f, 255f, 245f, 40f), Localization.element419);
	}

	/// <summary>
	/// Draws the settings page. The toggles write straight into commonVars on every pass, so
	/// changes take effect without a confirm step.
	/// </summary>
	public virtual void func_element302()
	{
		if (GUI.Button(new Rect(170f, 310f, 105f, 40f), Localization.element207_c4296))
		{
			// Resetting is left to resetSettingsToDefault; the toggles below read commonVars, so
			// they show its result on the next pass.
			resetSettingsToDefault();
		}
		if (GUI.Button(new Rect(60f, 310f, 105f, 40f), Localization.back_btn_53366_c4296))
		{
			// backFromSettingsBtn runs before gotoAndStop(0), so it is called before the page
			// switch.
			backFromSettingsBtn();
			gotoAndStop(0);
		}
		GUI.DrawTexture(new Rect(220f, 5f, 110.6f, 35.65f), creagui_image_vkladka_other2, ScaleMode.StretchToFill);
		commonVars.cam_to_object_when_selecting = GUI.Toggle(new Rect(5f, 50f, 325f, 30f), commonVars.cam_to_object_when_selecting, Localization.element309);
		commonVars.cast_shadows = GUI.Toggle(new Rect(5f, 100f, 325f, 35f), commonVars.cast_shadows, Localization.element310);
		commonVars.quickdrag = GUI.Toggle(new Rect(5f, 135f, 325f, 35f), commonVars.quickdrag, Localization.element311);
		GUI.Label(new Rect(220f, 10f, 110f, 30f), Localization.element301_c4296);
		commonVars.show_tips = GUI.Toggle(new Rect(5f, 170f, 325f, 35f), commonVars.show_tips, Localization.element312);
		commonVars.opensaveprojects_with_filemanager = GUI.Toggle(new Rect(5f, 205f, 325f, 35f), commonVars.opensaveprojects_with_filemanager, Localization.element313);
		commonVars.show_fps = GUI.Toggle(new Rect(5f, 265f, 325f, 35f), commonVars.show_fps, Localization.element315);
		// Uses the same background swap and restore as the texture panel, so only this tab button
		// uses the tab look.
		Texture2D savedNormalBg = GUI.skin.button.normal.background;
		GUI.skin.button.normal.background = vkladka222_bg_normal;
		Texture2D savedHoverBg = GUI.skin.button.hover.background;
		GUI.skin.button.hover.background = vkladka222_bg_hover;
		if (GUI.Button(new Rect(5f, 5f, 215f, 40f), Localization.element326))
		{
			// Switches pages with gotoAndStop(3); this tab, unlike the texture one, does not call
			// record_click.
			gotoAndStop(3);
		}
		GUI.skin.button.normal.background = savedNormalBg;
		GUI.skin.button.hover.background = savedHoverBg;
		// Each of the two labels saves and restores the shared alignment around itself, so other
		// labels keep their alignment.
		guinity_old_font_align_label = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.Label(new Rect(35f, 230f, 280f, 30f), Localization.element327);
		GUI.skin.label.alignment = guinity_old_font_align_label;
		guinity_old_font_align_label = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.Label(new Rect(35f, 70f, 280f, 30f), Localization.element328);
		GUI.skin.label.alignment = guinity_old_font_align_label;
		if (GUI.Button(new Rect(300f, 310f, 30f, 40f), Localization.element344))
		{
			// The ternary simply inverts devinfo on each click.
			devinfo = ((!devinfo) ? true : false);
		}
	}
}
