/*
 * Immediate-mode Unity GUI drawing for the editor's windows and panels, redrawn on every GUI
 * event; the GUI.DragWindow calls mean most of them run as GUI.Window callbacks. Buttons hand off
 * to click handlers elsewhere in the partial class. Toggles and sliders write their returned value
 * straight back into the shared commonVars and settings fields, which is how user changes persist
 * between calls. Windows close themselves by clearing their elswitcher_* flag. The templates and
 * furniture icon grids share the GridIconIndex, ig_row/ig_col and crea_iconGrid_* tracking fields
 * to tell a drag-to-scroll from a tap-to-select. Several methods change global GUI.skin values and
 * put them back afterwards.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{
	public virtual void func_walls_properties_wnd()
	{
		// RuntimeServices.op_Addition joins the caption with the current settings.walls_height, so
		// the button text follows the setting on every redraw.
		if (GUI.Button(new Rect(10, 35, 210, 40), RuntimeServices.op_Addition(RuntimeServices.op_Addition(Localization.usr_wallheightddd, settings.walls_height), " м.")))
		{
			changeWalls_height_btn_CLICK();
		}
		if (GUI.Button(new Rect(10, 75, 210, 40), RuntimeServices.op_Addition(RuntimeServices.op_Addition(Localization.usr_wallthickddd, settings.walls_depth), " м.")))
		{
			changeWalls_depth_btn_CLICK();
		}
		if (GUI.Button(new Rect(80, 130, 85, 55), Localization.hide_walls_props_wnd))
		{
			hide_walls_props_wnd_CLICK();
		}
		// The 10000×10000 rectangle covers the whole window, so dragging on any area that is not a
		// control moves the window.
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_some_properties_wnd()
	{
		if (GUI.Button(new Rect(165, 45, 65, 80), Localization.element74_copy77281))
		{
			// The window closes itself by clearing its own visibility flag.
			elswitcher_some_properties_wnd = false;
		}
		if (GUI.Button(new Rect(5, 85, 85, 40), Localization.element76_copy77281))
		{
			// The object and walls property windows are closed before gotoAndStop(6) switches the
			// view.
			elswitcher_object_properties_wnd = false;
			elswitcher_walls_properties_wnd = false;
			gotoAndStop(6);
		}
		if (GUI.Button(new Rect(5, 45, 120, 40), Localization.element77_copy77281))
		{
			choose_color_btn_CLICK();
		}
		if (GUI.Button(new Rect(125, 45, 35.6f, 40.65f), button_image_clear_color_props_btn_copy77281))
		{
			clear_color_props_btn_CLICK();
		}
		if (GUI.Button(new Rect(125, 85, 35.6f, 40.65f), button_image_clear_texture_props_btn_copy77281))
		{
			clear_texture_props_btn_CLICK();
		}
		if (GUI.Button(new Rect(90, 85, 35.6f, 40.65f), button_image_crop_texture2_btn))
		{
			crop_texture_btn_CLICK();
		}
		if (GUI.Button(new Rect(5, 5, 35.6f, 35.65f), button_image_copy_properties_btn_some))
		{
			copyProperties_CLICK();
		}
		if (GUI.Button(new Rect(195, 5, 35.6f, 35.65f), button_image_paste_properties_btn_some))
		{
			pasteProperties_CLICK();
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	/// <summary>
	/// The hidden test-functions window: while it is open the fast actions menu also lists the test
	/// items. The button closes it.
	/// </summary>
	public virtual void func_element214()
	{
		if (GUI.Button(new Rect(10, 25, 165, 40), "X"))
		{
			elswitcher_element214 = false;
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_templates_wnd()
	{
		GUI.Box(icongrid_templates_grid_Rect, string.Empty);
		// Content height is icon width × number of rows, and the rows are rounded up. For example,
		// 10 icons at 3 per row and width 100 give ceil(10/3)=4 rows, so the height is 400. The
		// ×1f forces float division; integer 10/3 would give 3 rows and cut off the last, partial
		// row.
		icongrid_templates_grid_scrollPosition = GUI.BeginScrollView(icongrid_templates_grid_Rect, icongrid_templates_grid_scrollPosition, new Rect(0, 0, 315, (icongrid_templates_grid_icons_width * Mathf.Ceil((icongrid_templates_grid_icons.Length * 1f) / (icongrid_templates_grid_icons_in_row * 1f)))));
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		// These counters are shared with the furniture grid, so they must be reset before every
		// layout pass.
		GridIconIndex = 0;
		ig_row = 0;
		ig_col = 0;
		while (GridIconIndex < icongrid_templates_grid_icons.Length)
		{
			// ig_row counts icons within the current row and sets x; ig_col counts rows and sets
			// y. When ig_row reaches the per-row count, the layout wraps to the next row.
			if (ig_row == icongrid_templates_grid_icons_in_row)
			{
				ig_col++;
				ig_row = 0;
			}
			// RepeatButton returns true on every call while the button is held. The guard below
			// starts tracking only once per press, and only after press_trigger has counted down
			// below 1.
			if (GUI.RepeatButton(new Rect((icongrid_templates_grid_icons_width * ig_row), (icongrid_templates_grid_icons_width * ig_col), icongrid_templates_grid_icons_width, icongrid_templates_grid_icons_width), icongrid_templates_grid_icons[GridIconIndex]))
			{
				if (!creagui_iconGrid_track_mouse_templates_grid && crea_iconGrid_press_trigger < 1)
				{
					// The starting y is stored twice: old_y moves with each scroll step, while
					// old_mouse2_y keeps the press origin for the tap test on release.
					crea_iconGrid_old_y = (int)Input.mousePosition.y;
					crea_iconGrid_screenPos_y = crea_iconGrid_old_y;
					creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
					creagui_iconGrid_track_mouse_templates_grid = true;
					crea_iconGrid_press_trigger = 2;
					icongrid_current_index = GridIconIndex;
				}
			}
			ig_row++;
			GridIconIndex++;
		}
		GUI.EndScrollView();
		float mouseTravel;
		if (creagui_iconGrid_track_mouse_templates_grid)
		{
			// While the button is held, each change in mouse y is added to the scroll offset.
			// Moving the mouse up 20 pixels adds 20 to scrollPosition.y.
			crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if (crea_iconGrid_screenPos_y != crea_iconGrid_old_y)
			{
				crea_iconGrid_delta_y = (crea_iconGrid_screenPos_y - crea_iconGrid_old_y);
				icongrid_templates_grid_scrollPosition.y += crea_iconGrid_delta_y;
				crea_iconGrid_old_y = crea_iconGrid_screenPos_y;
			}
			// On release, the total travel from the press origin decides whether the press was a
			// tap. A press at y 300 released at 302 travels 2 and selects the icon; released at
			// 310 it travels 10 and only scrolls.
			if (!Input.GetMouseButton(0))
			{
				mouseTravel = Mathf.Abs((creagui_iconGrid_old_mouse2_y - Input.mousePosition.y));
				if (!(mouseTravel >= 3))
				{
					// The ok function is a Boo callable. It is invoked with the pressed icon's
					// index as its single argument, and only when one is assigned.
					if (!RuntimeServices.EqualityOperator(icongrid_templates_grid_ok_function, null))
					{
						icongrid_templates_grid_ok_function.Call(new object[] { icongrid_current_index });
					}
				}
				// Resets the press origin and ends tracking, so the next press starts fresh.
				creagui_iconGrid_old_mouse2_y = -1000;
				creagui_iconGrid_track_mouse_templates_grid = false;
			}
		}
		else if (crea_iconGrid_press_trigger > -1)
		{
			// After tracking ends, each call counts press_trigger down from 2, with -1 as the
			// floor. A new press can begin only once it drops below 1, so the release is not read
			// as a new press.
			crea_iconGrid_press_trigger--;
		}
		if (GUI.Button(new Rect(5, 5, 215, 50), Localization.tmpl_wnd_new_project_btn))
		{
			tmpl_wnd_new_project_btn_CLICK();
		}
		GUI.Label(new Rect(5, 60, 350, 35), Localization.element213);
		if (GUI.Button(new Rect(220, 5, 135, 50), Localization.tmpl_wnd_open_project_btn))
		{
			tmpl_wnd_open_project_btn_CLICK();
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	/// <summary>
	/// Nine fixed labels laid out as a 3×3 grid, with columns at x 5/85/165 and rows at y
	/// 55/135/215.
	/// </summary>
	public virtual void func_element242()
	{
		GUI.Label(new Rect(5, 55, 80, 35), Localization.element243);
		GUI.Label(new Rect(85, 55, 80, 35), Localization.element244);
		GUI.Label(new Rect(165, 55, 80, 35), Localization.element245);
		GUI.Label(new Rect(5, 135, 80, 35), Localization.element246);
		GUI.Label(new Rect(85, 135, 80, 35), Localization.element247);
		GUI.Label(new Rect(165, 135, 80, 35), Localization.element248);
		GUI.Label(new Rect(5, 215, 80, 35), Localization.element249);
		GUI.Label(new Rect(85, 215, 80, 35), Localization.element250);
		GUI.Label(new Rect(165, 215, 80, 35), Localization.element251);
	}

	public virtual void func_element252()
	{
		GUI.Label(new Rect(75, 50, 70, 30), Localization.element253);
		GUI.Label(new Rect(145, 50, 70, 30), Localization.element254);
		GUI.Label(new Rect(210, 50, 80, 30), Localization.element255);
		GUI.Label(new Rect(285, 50, 70, 30), Localization.element256);
		GUI.Label(new Rect(355, 50, 70, 30), Localization.element257);
		GUI.Label(new Rect(0, 50, 80, 30), Localization.element272);
	}

	public virtual void func_toggle_freeze_wnd()
	{
		if (GUI.Button(new Rect(35, 145, 105, 35), Localization.toggle_freeze_wnd_close_btn))
		{
			toggle_freeze_wnd_close_btn_CLICK();
		}
		// GUI.Toggle returns the new state, and assigning it back to commonVars is what keeps a
		// click. Each toggle controls one freezing category.
		commonVars.freezing_of_furniture = GUI.Toggle(new Rect(5, 30, 160, 35), commonVars.freezing_of_furniture, Localization.element200_copy29005);
		commonVars.freezing_of_floor = GUI.Toggle(new Rect(5, 65, 160, 35), commonVars.freezing_of_floor, Localization.element201_copy29005);
		commonVars.freezing_of_doors_windows_other = GUI.Toggle(new Rect(5, 100, 160, 35), commonVars.freezing_of_doors_windows_other, Localization.element202_copy29005);
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_fast_actions_wnd()
	{
		GUI.Box(new Rect(0, 35, 220, 170), string.Empty);
		// Content height is 25 pixels per entry. For example, 8 entries give 200, which is more
		// than the 170-pixel view, so the list scrolls.
		creagui_list_fast_actions_list_scrollpos = GUI.BeginScrollView(new Rect(0, 35, 220, 170), creagui_list_fast_actions_list_scrollpos, new Rect(0, 0, 185, (creagui_list_fast_actions_list_array.Length * 25)));
		Color savedTextColor = GUI.skin.button.normal.textColor;
		listIndex = 0;
		while (listIndex < creagui_list_fast_actions_list_array.Length)
		{
			// The entry chosen last is drawn in italics and all others in normal style. The skin
			// is global, so the style is set for every button.
			if (listIndex != creagui_list_fast_actions_list_chosen_id)
			{
				GUI.skin.button.fontStyle = FontStyle.Normal;
			}
			else
			{
				GUI.skin.button.fontStyle = FontStyle.Italic;
			}
			if (GUI.Button(new Rect(0, (25 * listIndex), 200, 25), creagui_list_fast_actions_list_array[listIndex]))
			{
				// The chosen index and text are stored before fastAction runs, so the italic
				// highlight moves to this entry on the next redraw.
				creagui_list_fast_actions_list_chosen_id = listIndex;
				creagui_list_fast_actions_list_chosen_item = creagui_list_fast_actions_list_array[listIndex];
				fastAction(creagui_list_fast_actions_list_chosen_id, creagui_list_fast_actions_list_chosen_item);
			}
			listIndex++;
		}
		GUI.skin.button.normal.textColor = savedTextColor;
		// The font style is reset to Normal and not to a saved value, so buttons drawn after this
		// list always start out non-italic.
		GUI.skin.button.fontStyle = FontStyle.Normal;
		GUI.EndScrollView();
		if (GUI.Button(new Rect(5, 5, 30, 30), Localization.fast_actions_turn_off_btn))
		{
			fast_actions_turn_off_btn_CLICK();
		}
		GUI.Label(new Rect(35, 0, 185, 35), Localization.element370);
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_log_wnd()
	{
		// The textArea alignment is global. It is saved and set to LowerLeft only for the log,
		// then restored right after.
		guinity_old_font_align_textArea = GUI.skin.textArea.alignment;
		GUI.skin.textArea.alignment = TextAnchor.LowerLeft;
		// Assigning the TextArea result back to the field keeps whatever the user types into the
		// log.
		creagui_textarea_log_txt = GUI.TextArea(new Rect(5, 25, 365, 200), creagui_textarea_log_txt);
		GUI.skin.textArea.alignment = guinity_old_font_align_textArea;
		if (GUI.Button(new Rect(315, 0, 55, 25), Localization.element404))
		{
			elswitcher_log_wnd = false;
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_generate_floor_wnd()
	{
		// The return value is discarded, so edits to this text area do not persist past the next
		// redraw.
		GUI.TextArea(new Rect(5, 25, 340, 70), Localization.element411);
		if (GUI.Button(new Rect(5, 95, 340, 40), Localization.element412))
		{
			// The three buttons call generateFloor with modes 1, 2 and 3, top to bottom.
			generateFloor(1);
		}
		if (GUI.Button(new Rect(5, 135, 340, 40), Localization.element413))
		{
			generateFloor(2);
		}
		if (GUI.Button(new Rect(5, 175, 340, 40), Localization.element414))
		{
			generateFloor(3);
		}
		if (GUI.Button(new Rect(5, 215, 340, 40), Localization.element415))
		{
			elswitcher_generate_floor_wnd = false;
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_element416()
	{
		if (GUI.Button(new Rect(0, 60, 60.6f, 60.65f), button_image_goto_feedback_btn))
		{
			goto_feedback_btn_CLICK();
		}
	}

	/// <summary>
	/// The seven tool buttons sit at x 5, 75, 145, … 425 in steps of 70. The order in the code
	/// differs from their order on screen.
	/// </summary>
	public virtual void func_bottom_menu_wnd_2d()
	{
		if (GUI.Button(new Rect(145, 5, 70.6f, 70.65f), button_image_delete_selected_line_btn))
		{
			deleteLine();
		}
		if (GUI.Button(new Rect(425, 5, 70.6f, 70.65f), button_image_add_line_btn))
		{
			addLine();
		}
		if (GUI.Button(new Rect(215, 5, 70.6f, 70.65f), button_image_duplicate_line_btn))
		{
			duplicateLine();
		}
		if (GUI.Button(new Rect(355, 5, 70.6f, 70.65f), button_image_linemode_2d_btn))
		{
			toggleLineMode();
		}
		if (GUI.Button(new Rect(5, 5, 70.6f, 70.65f), button_image_toggle_visibility_btn))
		{
			// Flips the same flag that the visibility window's own button flips.
			if (elswitcher_toggle_visibility_wnd)
			{
				elswitcher_toggle_visibility_wnd = false;
			}
			else
			{
				elswitcher_toggle_visibility_wnd = true;
			}
		}
		if (GUI.Button(new Rect(75, 5, 70.6f, 70.65f), button_image_toggle_freezing_btn))
		{
			toggleFreezingMode();
		}
		if (GUI.Button(new Rect(285, 5, 70.6f, 70.65f), button_image_add_square_btn))
		{
			toggleSquareDrawingMode();
		}
		guinity_old_font_size_label = GUI.skin.label.fontSize;
		GUI.skin.label.fontSize = 11;
		// BeginGroup makes func_element258's label rectangles relative to rect_element258. The
		// label font size is set to 11 only for that group and then restored.
		GUI.BeginGroup(rect_element258);
		func_element258();
		GUI.EndGroup();
		GUI.skin.label.fontSize = guinity_old_font_size_label;
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_line_drawing_helper_wnd()
	{
		if (GUI.Button(new Rect(110, 35, 110, 40), Localization.element128_copy39302))
		{
			finish_line_drawing_CLICK();
		}
		guinity_old_font_size_label = GUI.skin.label.fontSize;
		GUI.skin.label.fontSize = 18;
		// The size label is drawn at font size 18, joined with the current currentDrawingLineSize,
		// and the previous size is restored afterwards.
		GUI.Label(new Rect(5, 0, 320, 35), RuntimeServices.op_Addition(Localization.usr_sizedyn, currentDrawingLineSize));
		GUI.skin.label.fontSize = guinity_old_font_size_label;
		if (GUI.Button(new Rect(220, 35, 105, 40), Localization.element407))
		{
			cancel_line_drawing_CLICK();
		}
		if (GUI.Button(new Rect(5, 35, 105, 40), Localization.element408))
		{
			rebuild_line_drawing_CLICK();
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_toggle_visibility_wnd()
	{
		if (GUI.Button(new Rect(10, 145, 105, 35), Localization.element199))
		{
			// Flips the flag shared with the bottom-menu button, so either control toggles the
			// same state.
			if (elswitcher_toggle_visibility_wnd)
			{
				elswitcher_toggle_visibility_wnd = false;
			}
			else
			{
				elswitcher_toggle_visibility_wnd = true;
			}
		}
		// Each toggle's return value is written back to commonVars, and that is what stores the
		// user's choice.
		commonVars.visibility_of_2d_plan_show_lines = GUI.Toggle(new Rect(10, 30, 105, 35), commonVars.visibility_of_2d_plan_show_lines, Localization.element200);
		commonVars.visibility_of_2d_plan_show_camera = GUI.Toggle(new Rect(10, 65, 105, 35), commonVars.visibility_of_2d_plan_show_camera, Localization.element201);
		commonVars.visibility_of_2d_plan_show_furniture = GUI.Toggle(new Rect(10, 100, 105, 35), commonVars.visibility_of_2d_plan_show_furniture, Localization.element202);
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_element258()
	{
		// The label x offsets match the bottom-menu buttons' x offsets. The label at 75 takes its
		// text from the what_to_freeze_title field rather than from Localization, so that caption
		// can change at run time.
		GUI.Label(new Rect(5, 50, 70, 30), Localization.element2567899);
		GUI.Label(new Rect(65, 0, 90, 30), Localization.element260);
		GUI.Label(new Rect(75, 50, 70, 30), what_to_freeze_title);
		GUI.Label(new Rect(145, 50, 70, 30), Localization.element262);
		GUI.Label(new Rect(215, 50, 70, 30), Localization.element263);
		GUI.Label(new Rect(355, 50, 70, 30), Localization.element264);
		GUI.Label(new Rect(425, 50, 70, 30), Localization.element265);
		GUI.Label(new Rect(285, 50, 70, 30), Localization.element428);
	}

	public virtual void func_square_drawing_helper_wnd()
	{
		if (GUI.Button(new Rect(5, 35, 105, 40), Localization.element408_c29777))
		{
			rebuild_square_drawing_CLICK();
		}
		if (GUI.Button(new Rect(110, 35, 105, 40), Localization.element407_c29777))
		{
			cancel_square_drawing_CLICK();
		}
		guinity_old_font_size_label = GUI.skin.label.fontSize;
		GUI.skin.label.fontSize = 18;
		// Shows currentDrawingSquare at font size 18, then restores the previous label size.
		GUI.Label(new Rect(5, 0, 210, 35), RuntimeServices.op_Addition(Localization.usr_pointquantitys, currentDrawingSquare));
		GUI.skin.label.fontSize = guinity_old_font_size_label;
		if (GUI.Button(new Rect(220, 5, 125, 35), Localization.element429))
		{
			remove_all_square_drawings_CLICK();
		}
		if (GUI.Button(new Rect(220, 40, 125, 35), Localization.element430))
		{
			update_all_square_drawings_CLICK();
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void func_element57()
	{
		// Category buttons form a three-column grid at x 0/45/90, with rows 45 pixels apart. The
		// ids do not follow screen order; the row at y 90, for example, holds 6, 1 and 4.
		if (GUI.Button(new Rect(0, 0, 135, 45), Localization.back_btn_frame2))
		{
			back_btn_frame2_CLICK();
		}
		if (GUI.Button(new Rect(90, 90, 45.6f, 45.65f), button_image_category_btn4))
		{
			category_btn_CLICK(4);
		}
		if (GUI.Button(new Rect(0, 90, 45.6f, 45.65f), button_image_category_btn6))
		{
			category_btn_CLICK(6);
		}
		if (GUI.Button(new Rect(90, 180, 45.6f, 45.65f), button_image_category_btn5))
		{
			category_btn_CLICK(5);
		}
		if (GUI.Button(new Rect(45, 90, 45.6f, 45.65f), button_image_category_btn1))
		{
			category_btn_CLICK(1);
		}
		if (GUI.Button(new Rect(45, 180, 45.6f, 45.65f), button_image_category_btn3))
		{
			category_btn_CLICK(3);
		}
		if (GUI.Button(new Rect(0, 180, 45.6f, 45.65f), button_image_category_btn2))
		{
			category_btn_CLICK(2);
		}
		if (GUI.Button(new Rect(45, 135, 45.6f, 45.65f), button_image_category_btn10))
		{
			category_btn_CLICK(10);
		}
		if (GUI.Button(new Rect(90, 135, 45.6f, 45.65f), button_image_category_btn11))
		{
			category_btn_CLICK(11);
		}
		if (GUI.Button(new Rect(0, 135, 45.6f, 45.65f), button_image_category_btn7))
		{
			category_btn_CLICK(7);
		}
		if (GUI.Button(new Rect(45, 225, 45.6f, 45.65f), button_image_category_btn9))
		{
			category_btn_CLICK(9);
		}
		if (GUI.Button(new Rect(0, 225, 45.6f, 45.65f), button_image_category_btn8))
		{
			category_btn_CLICK(8);
		}
		if (GUI.Button(new Rect(0, 45, 45.6f, 45.65f), button_image_category_btn_cubes))
		{
			category_btn_cubes_CLICK();
		}
		// The start-floor button spans the two right-hand columns of the top row, next to the
		// cubes button.
		if (GUI.Button(new Rect(45, 45, 90, 45), Localization.start_floor_btn))
		{
			start_floor_btn_CLICK();
		}
		if (GUI.Button(new Rect(90, 225, 45.6f, 45.65f), button_image_category_btn13))
		{
			category_btn_CLICK(13);
		}
	}

	public virtual void func_element129()
	{
		GUI.Box(icongrid_furniture_grid_Rect, string.Empty);
		// Same layout as the templates grid but with a fixed content width of 125. It has its own
		// scroll position and tracking flag, while press_trigger, the y fields and
		// icongrid_current_index are shared with the templates grid.
		icongrid_furniture_grid_scrollPosition = GUI.BeginScrollView(icongrid_furniture_grid_Rect, icongrid_furniture_grid_scrollPosition, new Rect(0, 0, 125, (icongrid_furniture_grid_icons_width * Mathf.Ceil((icongrid_furniture_grid_icons.Length * 1f) / (icongrid_furniture_grid_icons_in_row * 1f)))));
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		GridIconIndex = 0;
		ig_row = 0;
		ig_col = 0;
		while (GridIconIndex < icongrid_furniture_grid_icons.Length)
		{
			if (ig_row == icongrid_furniture_grid_icons_in_row)
			{
				ig_col++;
				ig_row = 0;
			}
			if (GUI.RepeatButton(new Rect((icongrid_furniture_grid_icons_width * ig_row), (icongrid_furniture_grid_icons_width * ig_col), icongrid_furniture_grid_icons_width, icongrid_furniture_grid_icons_width), icongrid_furniture_grid_icons[GridIconIndex]))
			{
				if (!creagui_iconGrid_track_mouse_furniture_grid && crea_iconGrid_press_trigger < 1)
				{
					crea_iconGrid_old_y = (int)Input.mousePosition.y;
					crea_iconGrid_screenPos_y = crea_iconGrid_old_y;
					creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
					creagui_iconGrid_track_mouse_furniture_grid = true;
					crea_iconGrid_press_trigger = 2;
					icongrid_current_index = GridIconIndex;
				}
			}
			ig_row++;
			GridIconIndex++;
		}
		GUI.EndScrollView();
		float mouseTravel;
		// Same drag-versus-tap handling as the templates grid. Release within 3 pixels of the
		// press origin calls icongrid_furniture_grid_ok_function with the pressed index.
		if (creagui_iconGrid_track_mouse_furniture_grid)
		{
			crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if (crea_iconGrid_screenPos_y != crea_iconGrid_old_y)
			{
				crea_iconGrid_delta_y = (crea_iconGrid_screenPos_y - crea_iconGrid_old_y);
				icongrid_furniture_grid_scrollPosition.y += crea_iconGrid_delta_y;
				crea_iconGrid_old_y = crea_iconGrid_screenPos_y;
			}
			if (!Input.GetMouseButton(0))
			{
				mouseTravel = Mathf.Abs((creagui_iconGrid_old_mouse2_y - Input.mousePosition.y));
				if (!(mouseTravel >= 3))
				{
					if (!RuntimeServices.EqualityOperator(icongrid_furniture_grid_ok_function, null))
					{
						icongrid_furniture_grid_ok_function.Call(new object[] { icongrid_current_index });
					}
				}
				creagui_iconGrid_old_mouse2_y = -1000;
				creagui_iconGrid_track_mouse_furniture_grid = false;
			}
		}
		else if (crea_iconGrid_press_trigger > -1)
		{
			crea_iconGrid_press_trigger--;
		}
	}

	public virtual void func_element90()
	{
		if (GUI.Button(new Rect(60, 310, 105, 40), Localization.back_btn_53366))
		{
			// backFromSettingsBtn runs before gotoAndStop(0) switches the view away.
			backFromSettingsBtn();
			gotoAndStop(0);
		}
		// The label shows the raw manipulationSpeed value joined to fixed text, with no rounding.
		GUI.Label(new Rect(5, 45, 325, 40), RuntimeServices.op_Addition("Скорость 3D манипуляторов: ", commonVars.manipulationSpeed));
		commonVars.manipulationSpeed = GUI.HorizontalSlider(new Rect(10, 89, 315, 30), commonVars.manipulationSpeed, 0.1f, 10);
		// The left value (10) is larger than the right (0.1), so dragging right lowers
		// line_move_speed.
		commonVars.line_move_speed = GUI.HorizontalSlider(new Rect(10, 154, 315, 30), commonVars.line_move_speed, 10, 0.1f);
		GUI.Label(new Rect(5, 110, 325, 40), Localization.element94_copy52609);
		GUI.Label(new Rect(5, 175, 325, 40), Localization.element192);
		// The slider returns a float, and the int cast truncates it. For example, 12.7 becomes 12,
		// within the range 8–45. The label beside it shows the stored integer.
		commonVars.line_on_screen_scale = (int)GUI.HorizontalSlider(new Rect(10, 219, 280, 30), commonVars.line_on_screen_scale, 8, 45);
		GUI.Label(new Rect(295, 214, 31, 22), commonVars.line_on_screen_scale.ToString());
		GUI.Label(new Rect(5, 240, 325, 40), Localization.element204);
		// Snap size is truncated to an integer in the range 0–40, and its current value is shown
		// next to the slider.
		commonVars.plan_2d_lines_snap_size = (int)GUI.HorizontalSlider(new Rect(10, 284, 280, 30), commonVars.plan_2d_lines_snap_size, 0, 40);
		GUI.Label(new Rect(295, 279, 31, 22), commonVars.plan_2d_lines_snap_size.ToString());
		if (GUI.Button(new Rect(170, 310, 105, 40), Localization.element207))
		{
			resetSettingsToDefault();
		}
		GUI.DrawTexture(new Rect(5, 5, 215.6f, 35.65f), creagui_image_vkladka_manipspeed, ScaleMode.StretchToFill);
		GUI.Label(new Rect(10, 10, 205, 30), Localization.element299);
		// The normal and hover button backgrounds are swapped for the tab images only for the tab
		// button below, then restored so other buttons keep the default skin.
		Texture2D savedNormalBg = GUI.skin.button.normal.background;
		GUI.skin.button.normal.background = vkladka_bg_normal;
		Texture2D savedHoverBg = GUI.skin.button.hover.background;
		GUI.skin.button.hover.background = vkladka_bg_hover;
		if (GUI.Button(new Rect(220, 5, 110, 40), Localization.element325))
		{
			gotoAndStop(9);
		}
		GUI.skin.button.normal.background = savedNormalBg;
		GUI.skin.button.hover.background = savedHoverBg;
	}
}
