/*
 * Draws the bodies of several Unity IMGUI windows: a project list with a template icon grid, a
 * floor-drawing helper, a screenshot-sharing panel, a custom-texture picker with two tiling
 * steppers, a session-opening chooser, a project-deletion list, a store prompt and a file browser.
 * It also holds the Awake hook, a start coroutine factory and an IP setter. The window methods
 * draw everything again on each call, so selection, scroll and drag state lives in class fields
 * kept between calls. The loop counters and the icon-grid drag fields (press trigger, old and
 * start mouse y, current index) are shared by the template and texture grids, and each loop resets
 * its counter first. Every window method except func_what_to_open_session_wnd ends with
 * GUI.DragWindow over a very large rect, so the window can be dragged from any spot that no
 * control takes.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Boo.Lang;

public partial class Main_Interface : UnityEngine.MonoBehaviour
{
	public virtual void func_element316()
	{
		GUI.Label(new Rect(185f, 10f, 155f, 30f), Localization.element301_c39454);
		GUI.Label(new Rect(5f, 10f, 180f, 30f), Localization.element299_c39454);
		GUI.Box(new Rect(5f, 40f, 200f, 230f), string.Empty);
		// The scroll content is 25 px tall per project, which matches the button spacing below;
		// for example, 4 projects give 100 px of content inside the 230 px view, so no scrolling
		// is needed.
		creagui_list_my_projects_list_scrollpos = GUI.BeginScrollView(new Rect(5f, 40f, 200f, 230f), creagui_list_my_projects_list_scrollpos, new Rect(0f, 0f, 165f, creagui_list_my_projects_list_array.Length * 25));
		Color savedTextColor = GUI.skin.button.normal.textColor;
		// listIndex is a class field that func_element443 also uses, so it is reset here before
		// every pass.
		listIndex = 0;
		while (listIndex < creagui_list_my_projects_list_array.Length)
		{
			// Only the chosen entry is drawn in italic. Because fontStyle is written on the shared
			// skin, it is set back to Normal after the loop so that later buttons are not drawn in
			// italic.
			if (listIndex != creagui_list_my_projects_list_chosen_id)
			{
				GUI.skin.button.fontStyle = FontStyle.Normal;
			}
			else
			{
				GUI.skin.button.fontStyle = FontStyle.Italic;
			}
			// A click stores both the index and the text before passing the text to
			// my_projects_list_CLICK, so the highlight moves on the next redraw.
			if (GUI.Button(new Rect(0f, 25 * listIndex, 180f, 25f), creagui_list_my_projects_list_array[listIndex]))
			{
				creagui_list_my_projects_list_chosen_id = listIndex;
				creagui_list_my_projects_list_chosen_item = creagui_list_my_projects_list_array[listIndex];
				my_projects_list_CLICK(creagui_list_my_projects_list_chosen_item);
			}
			listIndex++;
		}
		GUI.skin.button.normal.textColor = savedTextColor;
		GUI.skin.button.fontStyle = FontStyle.Normal;
		GUI.EndScrollView();
		GUI.Box(icongrid_templates_grid_c97004_Rect, string.Empty);
		// The content height is the icon size times the number of icon lines, rounded up; for
		// example, 7 icons with 3 per line and size 80 give ceil(2.33) = 3 lines, or 240 px.
		icongrid_templates_grid_c97004_scrollPosition = GUI.BeginScrollView(icongrid_templates_grid_c97004_Rect, icongrid_templates_grid_c97004_scrollPosition, new Rect(0f, 0f, 100f, icongrid_templates_grid_c97004_icons_width * Mathf.Ceil(icongrid_templates_grid_c97004_icons.Length * 1f / (icongrid_templates_grid_c97004_icons_in_row * 1f))));
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		GridIconIndex = 0;
		// ig_row counts the horizontal slot within a line and ig_col counts the lines; both start
		// at the top-left icon.
		ig_row = 0;
		ig_col = 0;
		while (GridIconIndex < icongrid_templates_grid_c97004_icons.Length)
		{
			// When a line fills, a new line starts; with 3 per line, icon 4 lands at ig_row 1,
			// ig_col 1, that is at (size, size).
			if (ig_row == icongrid_templates_grid_c97004_icons_in_row)
			{
				ig_col++;
				ig_row = 0;
			}
			// RepeatButton returns true on every call while the button is held. The tracking flag
			// makes only the first of those calls start a drag, and the press trigger blocks a new
			// press until it has counted down below 1.
			if (GUI.RepeatButton(new Rect(icongrid_templates_grid_c97004_icons_width * ig_row, icongrid_templates_grid_c97004_icons_width * ig_col, icongrid_templates_grid_c97004_icons_width, icongrid_templates_grid_c97004_icons_width), icongrid_templates_grid_c97004_icons[GridIconIndex]) && !creagui_iconGrid_track_mouse_templates_grid_c97004 && crea_iconGrid_press_trigger < 1)
			{
				crea_iconGrid_old_y = (int)Input.mousePosition.y;
				crea_iconGrid_screenPos_y = crea_iconGrid_old_y;
				creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
				creagui_iconGrid_track_mouse_templates_grid_c97004 = true;
				// The trigger is set to 2 and counted down once per non-tracking call after
				// release; this keeps a button that is still reported as held from starting a
				// second press at once.
				crea_iconGrid_press_trigger = 2;
				icongrid_current_index = GridIconIndex;
			}
			ig_row++;
			GridIconIndex++;
		}
		GUI.EndScrollView();
		float mouseTravel;
		if (creagui_iconGrid_track_mouse_templates_grid_c97004)
		{
			crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if (crea_iconGrid_screenPos_y != crea_iconGrid_old_y)
			{
				crea_iconGrid_delta_y = crea_iconGrid_screenPos_y - crea_iconGrid_old_y;
				// Input.mousePosition has its origin at the bottom-left with y growing upward, so
				// moving the pointer up by 10 px raises the scroll y by 10 and the content follows
				// the pointer.
				icongrid_templates_grid_c97004_scrollPosition.y = icongrid_templates_grid_c97004_scrollPosition.y + crea_iconGrid_delta_y;
				crea_iconGrid_old_y = crea_iconGrid_screenPos_y;
			}
			if (!Input.GetMouseButton(0))
			{
				// A release counts as a tap only if the pointer ended within 3 px of where the
				// press began; pressing at y 400 and releasing at 402 calls the ok function with
				// the pressed icon's index, while releasing at 410 only scrolls.
				mouseTravel = Mathf.Abs(creagui_iconGrid_old_mouse2_y - Input.mousePosition.y);
				if (mouseTravel < 3f && icongrid_templates_grid_c97004_ok_function != null)
				{
					icongrid_templates_grid_c97004_ok_function.Call(new object[] { icongrid_current_index });
				}
				// -1000 is written as the start y once the press ends, and tracking stops.
				creagui_iconGrid_old_mouse2_y = -1000;
				creagui_iconGrid_track_mouse_templates_grid_c97004 = false;
			}
		}
		else if (crea_iconGrid_press_trigger > -1)
		{
			// After a release the trigger goes 2, 1, 0 over the next calls and stops at -1; a new
			// press is accepted from the call where it is 0.
			crea_iconGrid_press_trigger--;
		}
		if (GUI.Button(new Rect(205f, 275f, 135f, 35f), Localization.tmpl_wnd_new_project_btn_c16030))
		{
			tmpl_wnd_new_project_btn_c16030_CLICK();
		}
		if (GUI.Button(new Rect(5f, 275f, 195f, 35f), Localization.element440))
		{
			gotoAndStop(18);
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void func_floor_drawing_helper_wnd()
	{
		if (GUI.Button(new Rect(5f, 35f, 100f, 40f), Localization.clear_floor_btn))
		{
			rebuild_floor_CLICK();
		}
		// The label font size is raised to 18 only for the point-count label and then restored
		// from the saved value, so the other labels keep the skin's size.
		guinity_old_font_size_label = GUI.skin.label.fontSize;
		GUI.skin.label.fontSize = 18;
		// The label text is the localized prefix with pointIndex appended.
		GUI.Label(new Rect(5f, 0f, 290f, 35f), RuntimeServices.op_Addition(Localization.usr_pointquantitys, pointIndex.ToString()));
		GUI.skin.label.fontSize = guinity_old_font_size_label;
		if (GUI.Button(new Rect(105f, 35f, 100f, 40f), Localization.finish_floor_btn))
		{
			finish_floor_CLICK();
		}
		if (GUI.Button(new Rect(205f, 35f, 90f, 40f), Localization.element406))
		{
			delete_floor_CLICK();
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void func_element333()
	{
		GUI.Label(new Rect(170f, 5f, 185f, 160f), Localization.element334);
		// ScaleToFit keeps the screenshot's aspect ratio inside the fixed rect.
		GUI.DrawTexture(new Rect(10f, 5f, 155.6f, 160.65f), dimScreenshot.last_screenshot, ScaleMode.ScaleToFit);
		if (GUI.Button(new Rect(120f, 220f, 120f, 40f), Localization.element336))
		{
			// The return target depends on commonVars.mode2d: 1 when it is set, 0 otherwise.
			if (commonVars.mode2d)
			{
				gotoAndStop(1);
			}
			else
			{
				gotoAndStop(0);
			}
		}
		// Each share button passes a fixed service key string to share_screenshot; only that
		// argument differs between them.
		if (GUI.Button(new Rect(90f, 170f, 45.6f, 45.65f), button_image_share_fb_btn))
		{
			share_screenshot("facebook");
		}
		if (GUI.Button(new Rect(45f, 170f, 45.6f, 45.65f), button_image_share_vk_btn))
		{
			share_screenshot("vkontakte");
		}
		if (GUI.Button(new Rect(135f, 170f, 45.6f, 45.65f), button_image_share_tw_btn))
		{
			share_screenshot("twitter");
		}
		if (GUI.Button(new Rect(180f, 170f, 45.6f, 45.65f), button_image_share_odnok_btn))
		{
			share_screenshot("odnoklassniki");
		}
		if (GUI.Button(new Rect(225f, 170f, 45.6f, 45.65f), button_image_share_moymir_btn))
		{
			share_screenshot("moimir");
		}
		if (GUI.Button(new Rect(270f, 170f, 45.6f, 45.65f), button_image_share_gplus_btn))
		{
			share_screenshot("gplus");
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void func_element129_copy88606_c93990()
	{
		GUI.DrawTexture(new Rect(195f, 5f, 170.6f, 30.65F), creagui_image_vkladka_custom_textures_c93990, ScaleMode.StretchToFill);
		// The tab button's normal and hover backgrounds are swapped only for this one button and
		// restored right after it, so the rest of the window uses the skin's usual backgrounds.
		Texture2D savedNormalBg = GUI.skin.button.normal.background;
		GUI.skin.button.normal.background = vkladka222_bg_normal;
		Texture2D savedHoverBg = GUI.skin.button.hover.background;
		GUI.skin.button.hover.background = vkladka222_bg_hover;
		if (GUI.Button(new Rect(5f, 5f, 190f, 35f), Localization.vkladka_std_textures_c93990))
		{
			gotoAndStop(6);
			// record_click is given the same method name and argument that were just used.
			record_click("gotoAndStop", 6);
		}
		GUI.skin.button.normal.background = savedNormalBg;
		GUI.skin.button.hover.background = savedHoverBg;
		GUI.Box(new Rect(100f, 305f, 135f, 40f), string.Empty);
		if (GUI.Button(new Rect(103f, 308f, 30f, 34f), "‹"))
		{
			// The arrow steps by 1 only while the value is strictly above the minimum; a value
			// already at the minimum stays put and the callback is not called.
			if (!(creagui_sv_cur_texture_tiling_slider_h_c93990 <= creagui_sv_min_texture_tiling_slider_h_c93990))
			{
				creagui_sv_cur_texture_tiling_slider_h_c93990 -= 1f;
				if (slidingValue_onChange_function_texture_tiling_slider_h_c93990 != null)
				{
					slidingValue_onChange_function_texture_tiling_slider_h_c93990.Call(new object[] { creagui_sv_cur_texture_tiling_slider_h_c93990 });
				}
			}
		}
		if (GUI.Button(new Rect(202f, 308f, 30f, 34f), "›"))
		{
			if (!(creagui_sv_cur_texture_tiling_slider_h_c93990 >= creagui_sv_max_texture_tiling_slider_h_c93990))
			{
				creagui_sv_cur_texture_tiling_slider_h_c93990 += 1f;
				if (slidingValue_onChange_function_texture_tiling_slider_h_c93990 != null)
				{
					slidingValue_onChange_function_texture_tiling_slider_h_c93990.Call(new object[] { creagui_sv_cur_texture_tiling_slider_h_c93990 });
				}
			}
		}
		if (GUI.RepeatButton(new Rect(133f, 308f, 69f, 34f), creagui_sv_cur_texture_tiling_slider_h_c93990.ToString()))
		{
			// The starting x is taken only on the first call of a hold, so repeated true results
			// from RepeatButton do not reset the drag origin.
			if (!creagui_slidingValue_track_mouse_texture_tiling_slider_h_c93990)
			{
				// Event.current.mousePosition is in window GUI space, with x growing to the right.
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_texture_tiling_slider_h_c93990 = true;
		}
		if (creagui_slidingValue_track_mouse_texture_tiling_slider_h_c93990)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				// The pixel change is doubled and divided by the speed; with a speed of 10, a 5 px
				// move to the right adds 10 / 10 = 1.
				creagui_sv_cur_texture_tiling_slider_h_c93990 += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_texture_tiling_slider_h_c93990;
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				// The value is clamped to [min, max] after each move, including when it lands
				// exactly on a bound, and only then is the change callback called.
				if (!(creagui_sv_cur_texture_tiling_slider_h_c93990 > creagui_sv_min_texture_tiling_slider_h_c93990))
				{
					creagui_sv_cur_texture_tiling_slider_h_c93990 = creagui_sv_min_texture_tiling_slider_h_c93990;
				}
				if (!(creagui_sv_cur_texture_tiling_slider_h_c93990 < creagui_sv_max_texture_tiling_slider_h_c93990))
				{
					creagui_sv_cur_texture_tiling_slider_h_c93990 = creagui_sv_max_texture_tiling_slider_h_c93990;
				}
				if (slidingValue_onChange_function_texture_tiling_slider_h_c93990 != null)
				{
					slidingValue_onChange_function_texture_tiling_slider_h_c93990.Call(new object[] { creagui_sv_cur_texture_tiling_slider_h_c93990 });
				}
			}
			// Releasing the left button ends the drag; while it is held, the value keeps following
			// the pointer even off the label.
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_texture_tiling_slider_h_c93990 = false;
			}
		}
		// The width stepper works the same way as the height stepper but shares
		// crea_slidingValue_old_x, screenPos_x and delta with it.
		GUI.Box(new Rect(100f, 265f, 135f, 40f), string.Empty);
		if (GUI.Button(new Rect(103f, 268f, 30f, 34f), "‹"))
		{
			if (!(creagui_sv_cur_texture_tiling_slider_w_c93990 <= creagui_sv_min_texture_tiling_slider_w_c93990))
			{
				creagui_sv_cur_texture_tiling_slider_w_c93990 -= 1f;
				if (slidingValue_onChange_function_texture_tiling_slider_w_c93990 != null)
				{
					slidingValue_onChange_function_texture_tiling_slider_w_c93990.Call(new object[] { creagui_sv_cur_texture_tiling_slider_w_c93990 });
				}
			}
		}
		if (GUI.Button(new Rect(202f, 268f, 30f, 34f), "›"))
		{
			if (!(creagui_sv_cur_texture_tiling_slider_w_c93990 >= creagui_sv_max_texture_tiling_slider_w_c93990))
			{
				creagui_sv_cur_texture_tiling_slider_w_c93990 += 1f;
				if (slidingValue_onChange_function_texture_tiling_slider_w_c93990 != null)
				{
					slidingValue_onChange_function_texture_tiling_slider_w_c93990.Call(new object[] { creagui_sv_cur_texture_tiling_slider_w_c93990 });
				}
			}
		}
		if (GUI.RepeatButton(new Rect(133f, 268f, 69f, 34f), creagui_sv_cur_texture_tiling_slider_w_c93990.ToString()))
		{
			if (!creagui_slidingValue_track_mouse_texture_tiling_slider_w_c93990)
			{
				crea_slidingValue_old_x = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_texture_tiling_slider_w_c93990 = true;
		}
		if (creagui_slidingValue_track_mouse_texture_tiling_slider_w_c93990)
		{
			crea_slidingValue_screenPos_x = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x)
			{
				crea_slidingValue_delta = crea_slidingValue_screenPos_x - crea_slidingValue_old_x;
				creagui_sv_cur_texture_tiling_slider_w_c93990 += (crea_slidingValue_delta + crea_slidingValue_delta) / crea_sv_speed_texture_tiling_slider_w_c93990;
				crea_slidingValue_old_x = crea_slidingValue_screenPos_x;
				if (!(creagui_sv_cur_texture_tiling_slider_w_c93990 > creagui_sv_min_texture_tiling_slider_w_c93990))
				{
					creagui_sv_cur_texture_tiling_slider_w_c93990 = creagui_sv_min_texture_tiling_slider_w_c93990;
				}
				if (!(creagui_sv_cur_texture_tiling_slider_w_c93990 < creagui_sv_max_texture_tiling_slider_w_c93990))
				{
					creagui_sv_cur_texture_tiling_slider_w_c93990 = creagui_sv_max_texture_tiling_slider_w_c93990;
				}
				if (slidingValue_onChange_function_texture_tiling_slider_w_c93990 != null)
				{
					slidingValue_onChange_function_texture_tiling_slider_w_c93990.Call(new object[] { creagui_sv_cur_texture_tiling_slider_w_c93990 });
				}
			}
			if (!Input.GetMouseButton(0))
			{
				creagui_slidingValue_track_mouse_texture_tiling_slider_w_c93990 = false;
			}
		}
		if (GUI.Button(new Rect(245f, 285f, 40.6f, 40.65f), button_image_clear_texture_tiling_btn_c93990))
		{
			// Reset sets both pairs of tiling fields, with and without the suffix, to 100.
			creagui_sv_cur_texture_tiling_slider_w = 100f;
			creagui_sv_cur_texture_tiling_slider_h = 100f;
			creagui_sv_cur_texture_tiling_slider_w_c93990 = 100f;
			creagui_sv_cur_texture_tiling_slider_h_c93990 = 100f;
		}
		GUI.Label(new Rect(0f, 310f, 100f, 30f), Localization.element169_c93990);
		GUI.Label(new Rect(0f, 265f, 100f, 30f), Localization.element168_c93990);
		if (GUI.Button(new Rect(295f, 285f, 70f, 60f), Localization.textures_wnd_ok_btn))
		{
			textures_wnd_ok_btn_CLICK();
		}
		// The alignment is saved and restored around the title label so the other labels keep
		// their alignment.
		guinity_old_font_align_label = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(195f, 5f, 170f, 35f), Localization.element352_c93990);
		GUI.skin.label.alignment = guinity_old_font_align_label;
		GUI.Box(icongrid_textures_grid_custom_Rect, string.Empty);
		icongrid_textures_grid_custom_scrollPosition = GUI.BeginScrollView(icongrid_textures_grid_custom_Rect, icongrid_textures_grid_custom_scrollPosition, new Rect(0f, 0f, 325f, icongrid_textures_grid_custom_icons_width * Mathf.Ceil(icongrid_textures_grid_custom_icons.Length * 1f / (icongrid_textures_grid_custom_icons_in_row * 1f))));
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		GridIconIndex = 0;
		ig_row = 0;
		ig_col = 0;
		while (GridIconIndex < icongrid_textures_grid_custom_icons.Length)
		{
			if (ig_row == icongrid_textures_grid_custom_icons_in_row)
			{
				ig_col++;
				ig_row = 0;
			}
			// This grid uses the same press and tap scheme as the template grid and shares its
			// trigger, start y and current index fields.
			if (GUI.RepeatButton(new Rect(icongrid_textures_grid_custom_icons_width * ig_row, icongrid_textures_grid_custom_icons_width * ig_col, icongrid_textures_grid_custom_icons_width, icongrid_textures_grid_custom_icons_width), icongrid_textures_grid_custom_icons[GridIconIndex]) && !creagui_iconGrid_track_mouse_textures_grid_custom && crea_iconGrid_press_trigger < 1)
			{
				crea_iconGrid_old_y = (int)Input.mousePosition.y;
				crea_iconGrid_screenPos_y = crea_iconGrid_old_y;
				creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
				creagui_iconGrid_track_mouse_textures_grid_custom = true;
				crea_iconGrid_press_trigger = 2;
				icongrid_current_index = GridIconIndex;
			}
			ig_row++;
			GridIconIndex++;
		}
		GUI.EndScrollView();
		float mouseTravel;
		if (creagui_iconGrid_track_mouse_textures_grid_custom)
		{
			crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if (crea_iconGrid_screenPos_y != crea_iconGrid_old_y)
			{
				crea_iconGrid_delta_y = crea_iconGrid_screenPos_y - crea_iconGrid_old_y;
				// This grid scrolls at twice the pointer speed: a 10 px move shifts the scroll by
				// 20.
				icongrid_textures_grid_custom_scrollPosition.y = icongrid_textures_grid_custom_scrollPosition.y + crea_iconGrid_delta_y * 2;
				crea_iconGrid_old_y = crea_iconGrid_screenPos_y;
			}
			if (!Input.GetMouseButton(0))
			{
				mouseTravel = Mathf.Abs(creagui_iconGrid_old_mouse2_y - Input.mousePosition.y);
				if (mouseTravel < 3f && icongrid_textures_grid_custom_ok_function != null)
				{
					icongrid_textures_grid_custom_ok_function.Call(new object[] { icongrid_current_index });
				}
				creagui_iconGrid_old_mouse2_y = -1000;
				creagui_iconGrid_track_mouse_textures_grid_custom = false;
			}
		}
		else if (crea_iconGrid_press_trigger > -1)
		{
			crea_iconGrid_press_trigger--;
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Three buttons open the last downloaded session as info, as a project or as a record; the
	/// fourth only clears elswitcher_what_to_open_session_wnd. This window does not call
	/// DragWindow.
	/// </summary>
	public virtual void func_what_to_open_session_wnd()
	{
		if (GUI.Button(new Rect(5f, 25f, 145f, 30f), Localization.element389))
		{
			lastDownloadedSession_openInfo();
		}
		if (GUI.Button(new Rect(5f, 55f, 145f, 30f), Localization.element390))
		{
			lastDownloadedSession_openPrj();
		}
		if (GUI.Button(new Rect(25f, 125f, 105f, 40f), Localization.element391))
		{
			elswitcher_what_to_open_session_wnd = false;
		}
		if (GUI.Button(new Rect(5f, 85f, 145f, 30f), Localization.element392))
		{
			lastDownloadedSession_openRecord();
		}
	}

	public virtual void func_element443()
	{
		GUI.Box(new Rect(5f, 85f, 280f, 215f), string.Empty);
		creagui_list_my_projects_delete_list_scrollpos = GUI.BeginScrollView(new Rect(5f, 85f, 280f, 215f), creagui_list_my_projects_delete_list_scrollpos, new Rect(0f, 0f, 245f, creagui_list_my_projects_delete_list_array.Length * 25));
		Color savedTextColor = GUI.skin.button.normal.textColor;
		listIndex = 0;
		// This loop uses the same list scheme as func_element316, with 260 px buttons and 25 px
		// per entry in the content height, so for example 10 projects give 250 px of content.
		while (listIndex < creagui_list_my_projects_delete_list_array.Length)
		{
			if (listIndex != creagui_list_my_projects_delete_list_chosen_id)
			{
				GUI.skin.button.fontStyle = FontStyle.Normal;
			}
			else
			{
				GUI.skin.button.fontStyle = FontStyle.Italic;
			}
			if (GUI.Button(new Rect(0f, 25 * listIndex, 260f, 25f), creagui_list_my_projects_delete_list_array[listIndex]))
			{
				creagui_list_my_projects_delete_list_chosen_id = listIndex;
				creagui_list_my_projects_delete_list_chosen_item = creagui_list_my_projects_delete_list_array[listIndex];
				// The chosen entry's text is passed to my_projects_delete_list_CLICK after the
				// index and text are stored.
				my_projects_delete_list_CLICK(creagui_list_my_projects_delete_list_chosen_item);
			}
			listIndex++;
		}
		GUI.skin.button.normal.textColor = savedTextColor;
		GUI.skin.button.fontStyle = FontStyle.Normal;
		GUI.EndScrollView();
		GUI.Label(new Rect(5f, 25f, 280f, 60f), Localization.element445);
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void func_element446()
	{
		GUI.Label(new Rect(5f, 5f, 230f, 175f), Localization.element447);
		if (GUI.Button(new Rect(5f, 180f, 230f, 35f), Localization.element448))
		{
			// The button hands a fixed store URI to Application.OpenURL.
			Application.OpenURL("market://details?id=com.raldeto.houseplan3d");
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void func_creafb()
	{
		// Drawing is delegated fully to creafb_fileBrowser; this method only adds the drag area
		// after it.
		creafb_fileBrowser();
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void Awake()
	{
		// Unity calls Awake before Start, so commonVars.init runs before any Start code on this
		// object.
		commonVars.init();
	}

	public virtual IEnumerator onStartFunc()
	{
		// Each call builds a new generator bound to this instance, so every enumerator it returns
		// starts from the first step.
		return new AsyncStepGenerator(this).GetEnumerator();
	}

	public virtual void setmyip(object ip)
	{
		Debug.Log(RuntimeServices.op_Addition("setmyip str:", ip));
		// The value is first logged and then coerced to a string through the Boo runtime before it
		// is stored in myip.
		myip = (string)RuntimeServices.Coerce(ip, typeof(string));
	}
}
