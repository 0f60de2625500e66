/*
 * Sets up and draws an immediate-mode Unity GUI. initCreaGUI works out a logical screen size from
 * the display DPI, then places every window and panel relative to that size, sets which ones start
 * visible, fills slider limits and icon-grid layouts with their callbacks, and prepares the file
 * browser and colour box before calling initCreadyn. The func_* methods draw the contents of
 * individual windows and send clicks to the matching *_CLICK handlers. The three object-property
 * sliders also read and write values in commonVars and share one set of crea_slidingValue_* drag
 * fields. The draw methods rely on rects and limits that initCreaGUI assigns here.
 */
using UnityEngine;
public partial class Main_Interface : MonoBehaviour {
	/// <summary>
	/// Convert.ToInt32 accepts an int, a numeric string or a floating value (rounded to the nearest
	/// integer, with halves going to the even one), returns 0 for null and throws FormatException
	/// for a non-numeric string.
	/// </summary>
	public virtual void  gotoAndStop( object  frame_num   ){
		gui_current_frame = System.Convert.ToInt32(frame_num);
		resetFrameCodeOnce = false;
	}
	public virtual void  initCreaGUI (){
		// With a known DPI, the layout is built in logical units of dpi/150. For example, at 300
		// dpi the scaling is 2, so a 1920x1080 screen becomes a 960x540 layout, and
		// creagui_resizeGUI receives that size. Below 150 dpi the scaling drops under 1 and the
		// logical size grows past the pixel size. A DPI of 1 or less (Unity reports 0 when it is
		// unknown) falls back to raw pixels at scale 1.
		if ((Screen.dpi>1)){
			screen_scaling = (Screen.dpi/150);
			screen_width = (int)(Screen.width/screen_scaling);
			screen_height = (int)(Screen.height/screen_scaling);
			creagui_resizeGUI (screen_width, screen_height);
		}else{
			screen_scaling = 1;
			screen_width = Screen.width;
			screen_height = Screen.height;
		}
		// The language is set before any Localization strings and arrays are copied into the list,
		// text-area and text-field values further down, so those copies come from the state after
		// this call.
		Localization .setLang (-1);
		resetFrameCodeOnce = false;
		// Records the logical size that every rect below is computed from.
		creagui_lastScreenW = screen_width;
		creagui_lastScreenH = screen_height;
		// Windows are anchored by subtracting their own size from the screen edges. This one sits
		// flush right and is centred vertically by taking off half of its 270 height: on a 960x540
		// layout it starts at (700, 135).
		rect_object_properties_wnd  = new Rect(screen_width-260, screen_height/2-135, 260, 270 );
		elswitcher_object_properties_wnd  = false;
		// Horizontally centred at the top edge: x is half the screen width minus half of the 250
		// width.
		rect_toppanel_wnd  = new Rect(screen_width/2-125, 0, 250, 250 );
		elswitcher_toppanel_wnd  = false;
		rect_element102  = new Rect(screen_width/2-215, screen_height-80, 430, 80 );
		rect_please_wait_wnd  = new Rect(screen_width/2-140, screen_height/2-35, 280, 70 );
		elswitcher_please_wait_wnd  = false;
		rect_walls_properties_wnd  = new Rect(screen_width-230, screen_height/2-95, 230, 190 );
		elswitcher_walls_properties_wnd  = false;
		rect_some_properties_wnd  = new Rect(screen_width-235, screen_height/2-65, 235, 130 );
		elswitcher_some_properties_wnd  = false;
		rect_templates_wnd  = new Rect(screen_width/2-180, screen_height/2-135, 360, 270 );
		elswitcher_templates_wnd  = false;
		// Icon-grid rects are relative to their window, so this grid sits inside the 360x270
		// templates window. Icons per row are the grid width divided by the icon width and
		// floored: 350/100 gives 3.
		icongrid_templates_grid_Rect  = new Rect(5, 95, 350, 170 );
		creagui_iconGrid_track_mouse_templates_grid  = false;
		icongrid_templates_grid_icons_width  = 100;
		icongrid_templates_grid_icons_in_row  = (int)Mathf.Floor( 350/icongrid_templates_grid_icons_width );
		// The grid calls openTemplate through this IntAction when an icon is confirmed. The
		// grid_c97004 below is set to the same handler.
		icongrid_templates_grid_ok_function  = new IntAction(openTemplate);
		texture_chooser_crea_iconGrid_press_trigger  = 0;
		rect_element214  = new Rect(screen_width-185, screen_height-255, 185, 255 );
		elswitcher_element214  = false;
		rect_element242  = new Rect(0, 0, 250, 250 );
		rect_element252  = new Rect(0, 0, 425, 80 );
		rect_toggle_freeze_wnd  = new Rect(0, screen_height-185, 170, 185 );
		elswitcher_toggle_freeze_wnd  = false;
		// Limits for the length, width and height sliders drawn in func_object_properties_wnd
		// (elements 280, 281 and 282). The speed value divides the doubled mouse drag, so a larger
		// speed means slower change.
		creagui_sv_min_element280  = -80;
		creagui_sv_max_element280  = 999;
		crea_sv_speed_element280  = 4;
		creagui_slidingValue_track_mouse_element280  = false;
		creagui_sv_min_element281  = -80;
		creagui_sv_max_element281  = 10000;
		crea_sv_speed_element281  = 4;
		creagui_slidingValue_track_mouse_element281  = false;
		creagui_sv_min_element282  = -80;
		creagui_sv_max_element282  = 10000;
		crea_sv_speed_element282  = 4;
		creagui_slidingValue_track_mouse_element282  = false;
		elswitcher_close_walk_mode_btn  = false;
		rect_fast_actions_wnd  = new Rect(0, 70, 220, 205 );
		// Only a few panels start visible (this one, the change-mode button, the 2D bottom menu,
		// menu_btn_2 and the floor drawing helper). Most other switches are set false here.
		elswitcher_fast_actions_wnd  = true;
		creagui_list_fast_actions_list_array  = Localization.fast_actions_list_arr;
		elswitcher_fast_actions_turn_on_btn  = false;
		rect_log_wnd  = new Rect(screen_width-375, screen_height-230, 375, 230 );
		elswitcher_log_wnd  = false;
		creagui_textarea_log_txt  = Localization.log_txt;
		rect_generate_floor_wnd  = new Rect(screen_width/2-175, screen_height/2-130, 350, 260 );
		elswitcher_generate_floor_wnd  = false;
		// A 60.6-wide strip flush with the right edge, so x is the screen width minus that same
		// width.
		rect_element416  = new Rect(screen_width-60.6f, 0, 60.6f, 125 );
		elswitcher_change_mode_btn_copy40483  = true;
		rect_bottom_menu_wnd_2d  = new Rect(screen_width/2-250, screen_height-80, 500, 80 );
		elswitcher_bottom_menu_wnd_2d  = true;
		rect_line_drawing_helper_wnd  = new Rect(screen_width/2-165, 0, 330, 80 );
		elswitcher_line_drawing_helper_wnd  = false;
		rect_toggle_visibility_wnd  = new Rect(0, screen_height-190, 125, 190 );
		elswitcher_toggle_visibility_wnd  = false;
		elswitcher_menu_btn_2  = true;
		rect_element258  = new Rect(0, 0, 495, 80 );
		rect_square_drawing_helper_wnd  = new Rect(screen_width/2-175, 0, 350, 80 );
		elswitcher_square_drawing_helper_wnd  = false;
		rect_element129  = new Rect(screen_width-170, 0, 170, 1650 );
		// The furniture grid spans the full logical height inside the 1650-tall element129 panel.
		// With 160/125 floored, it shows one icon per row.
		icongrid_furniture_grid_Rect  = new Rect(5, 0, 160, screen_height );
		creagui_iconGrid_track_mouse_furniture_grid  = false;
		icongrid_furniture_grid_icons_width  = 125;
		icongrid_furniture_grid_icons_in_row  = (int)Mathf.Floor( 160/icongrid_furniture_grid_icons_width );
		icongrid_furniture_grid_ok_function  = new IntAction(addFurniture);
		rect_element90  = new Rect(screen_width/2-167, screen_height/2-177, 335, 355 );
		// Defaults for values kept in commonVars, which other code reads through that shared
		// object rather than through this class.
		commonVars .manipulationSpeed = 4;
		commonVars .line_move_speed = 3;
		commonVars .line_on_screen_scale = 35;
		commonVars .plan_2d_lines_snap_size = 10;
		rect_window_create_cubes  = new Rect(screen_width-325, screen_height/2-162, 325, 325 );
		// Limits for the three cube-size sliders. Their lower bound is 5, unlike the -80 used for
		// the object-property sliders.
		creagui_sv_min_element277  = 5;
		creagui_sv_max_element277  = 50000;
		crea_sv_speed_element277  = 4;
		creagui_slidingValue_track_mouse_element277  = false;
		creagui_sv_min_element278  = 5;
		creagui_sv_max_element278  = 50000;
		crea_sv_speed_element278  = 4;
		creagui_slidingValue_track_mouse_element278  = false;
		creagui_sv_min_element279  = 5;
		creagui_sv_max_element279  = 50000;
		crea_sv_speed_element279  = 4;
		creagui_slidingValue_track_mouse_element279  = false;
		rect_element129_copy88606  = new Rect(screen_width-370, screen_height-350, 370, 350 );
		icongrid_textures_grid_Rect  = new Rect(5, 35, 360, 225 );
		creagui_iconGrid_track_mouse_textures_grid  = false;
		icongrid_textures_grid_icons_width  = 83;
		icongrid_textures_grid_icons_in_row  = (int)Mathf.Floor( 360/icongrid_textures_grid_icons_width );
		icongrid_textures_grid_ok_function  = new IntAction(setStandardTextureToObject);
		// Texture tiling sliders start at 100 within 1 to 1500. A speed of 1 gives the fastest
		// drag response of all the sliders set here.
		creagui_sv_min_texture_tiling_slider_w  = 1;
		creagui_sv_max_texture_tiling_slider_w  = 1500;
		creagui_sv_cur_texture_tiling_slider_w  = 100;
		crea_sv_speed_texture_tiling_slider_w  = 1;
		creagui_slidingValue_track_mouse_texture_tiling_slider_w  = false;
		creagui_sv_min_texture_tiling_slider_h  = 1;
		creagui_sv_max_texture_tiling_slider_h  = 1500;
		creagui_sv_cur_texture_tiling_slider_h  = 100;
		crea_sv_speed_texture_tiling_slider_h  = 1;
		creagui_slidingValue_track_mouse_texture_tiling_slider_h  = false;
		rect_support_feedback_wnd  = new Rect(screen_width/2-147, screen_height/2-170, 295, 340 );
		creagui_textfield_feedback_email_field  = Localization.feedback_email_field;
		creagui_textarea_feedback_message_field  = Localization.feedback_message_field;
		rect_element302  = new Rect(screen_width/2-167, screen_height/2-177, 335, 355 );
		rect_element316  = new Rect(screen_width/2-172, screen_height/2-160, 345, 320 );
		creagui_list_my_projects_list_array  = Localization.my_projects_list_arr;
		icongrid_templates_grid_c97004_Rect  = new Rect(205, 40, 135, 230 );
		creagui_iconGrid_track_mouse_templates_grid_c97004  = false;
		icongrid_templates_grid_c97004_icons_width  = 100;
		icongrid_templates_grid_c97004_icons_in_row  = (int)Mathf.Floor( 135/icongrid_templates_grid_c97004_icons_width );
		icongrid_templates_grid_c97004_ok_function  = new IntAction(openTemplate);
		elswitcher_back_button_in_projmenu  = false;
		rect_floor_drawing_helper_wnd  = new Rect(screen_width/2-150, 0, 300, 80 );
		elswitcher_floor_drawing_helper_wnd  = true;
		rect_element333  = new Rect(screen_width/2-180, screen_height/2-132, 360, 265 );
		// A second texture window (suffix _c93990) with its own tiling slider fields. The two
		// windows therefore keep separate current values and drag flags.
		rect_element129_copy88606_c93990  = new Rect(screen_width-370, screen_height-350, 370, 350 );
		creagui_sv_min_texture_tiling_slider_h_c93990  = 1;
		creagui_sv_max_texture_tiling_slider_h_c93990  = 1500;
		creagui_sv_cur_texture_tiling_slider_h_c93990  = 100;
		crea_sv_speed_texture_tiling_slider_h_c93990  = 1;
		creagui_slidingValue_track_mouse_texture_tiling_slider_h_c93990  = false;
		creagui_sv_min_texture_tiling_slider_w_c93990  = 1;
		creagui_sv_max_texture_tiling_slider_w_c93990  = 1500;
		creagui_sv_cur_texture_tiling_slider_w_c93990  = 100;
		crea_sv_speed_texture_tiling_slider_w_c93990  = 1;
		creagui_slidingValue_track_mouse_texture_tiling_slider_w_c93990  = false;
		// The custom textures grid copies the standard grid's geometry and also calls
		// setStandardTextureToObject.
		icongrid_textures_grid_custom_Rect  = new Rect(5, 35, 360, 225 );
		creagui_iconGrid_track_mouse_textures_grid_custom  = false;
		icongrid_textures_grid_custom_icons_width  = 83;
		icongrid_textures_grid_custom_icons_in_row  = (int)Mathf.Floor( 360/icongrid_textures_grid_custom_icons_width );
		icongrid_textures_grid_custom_ok_function  = new IntAction(setStandardTextureToObject);
		creagui_list_online_session_list_array  = Localization.online_session_list_arr;
		rect_what_to_open_session_wnd  = new Rect(screen_width/2-77, screen_height/2-85, 155, 170 );
		elswitcher_what_to_open_session_wnd  = false;
		creagui_list_online_mail_list_array  = Localization.online_mail_list_arr;
		// The startup-instructions grid covers the whole screen. Its icon width is the screen
		// width minus 35, so floor(width/(width-35)) gives one icon per row for any width above 70
		// (960/925 floors to 1).
		icongrid_startup_instrictions_Rect  = new Rect(0, 0, screen_width, screen_height );
		creagui_iconGrid_track_mouse_startup_instrictions  = false;
		icongrid_startup_instrictions_icons_width  = screen_width-35;
		icongrid_startup_instrictions_icons_in_row  = (int)Mathf.Floor( screen_width/icongrid_startup_instrictions_icons_width );
		icongrid_startup_instrictions_ok_function  = new IntAction(hideSturtupInstructions);
		rect_element443  = new Rect(screen_width/2-145, screen_height/2-152, 290, 305 );
		creagui_list_my_projects_delete_list_array  = Localization.my_projects_delete_list_arr;
		rect_element446  = new Rect(screen_width/2-120, screen_height/2-110, 240, 220 );
		creafb_show_thumbnails  = false;
		// The filter caption is only built when filtering is on. Otherwise creafb_filter_text
		// keeps whatever value it already held.
		if (creafbUseFilter) {
			creafb_filter_text  = Localization.filter + creafb_arrayToString( creafb_filter );
		}
		creafb_width  = screen_width-70;
		creafb_height  = screen_height-200;
		// On Android the browser starts at the relative path "mnt/" and uses '/' as its split
		// character. Elsewhere creafb_checkDisks runs first, because the default path is taken
		// from the first entry of creafb_disks, which is read right after it.
		if ((Application.platform==RuntimePlatform.Android)){
			creafb_defaultPath  = "mnt/";
			// Indexing the one-character string gives the char '/'.
			creafb_splitSymbol  = "/"[0];
			creafb_android  = true;
		}else{
			creafb_checkDisks ();
			creafb_defaultPath  = (string)creafb_disks [0];
		}
		// The browser is pointed at the default path during setup, while its dialog stays hidden
		// until creafb_showFileOpenDialog is set.
		creafb_changePath ( creafb_defaultPath );
		rect_creafb  = new Rect(25, 25, screen_width-50, screen_height-50 );
		creafb_showFileOpenDialog  = false;
		// rect_palette is offset by creacp_width and creacp_height, which are read only after
		// creacp_prepareColorBox has run.
		creacp_prepareColorBox ();
		show_gui_colorBox  = false;
		rect_palette  = new Rect(screen_width/2-creacp_width, screen_height/2-creacp_height, 246, 294 );
		show_creagui_alert  = false;
		rect_ccreagui_alert  = new Rect(screen_width/2-135, screen_height/2-70, 270, 140 );
		show_creagui_yesNoDialog  = false;
		rect_ccreagui_yesNoDialog  = new Rect(screen_width/2-135, screen_height/2-70, 270, 140 );
		show_creagui_enternumdialog  = false;
		// The number-entry and text-entry dialogs start hidden with empty input fields.
		creagui_textfield_enternumdialog  = "";
		rect_enternumdialog  = new Rect(screen_width/2-105, screen_height/2-107, 210, 215 );
		show_creagui_entertextdialog  = false;
		creagui_textfield_entertextdialog  = "";
		rect_entertextdialog  = new Rect(screen_width/2-135, screen_height/2-70, 270, 140 );
		creagui_tips_wnd  = new Rect(screen_width/2-160, screen_height/2-95, 320, 190 );
		rect_texture_chooser_wnd  = new Rect(screen_width/2-155, screen_height/2-165, 310, 330 );
		creagui_show_texture_chooser  = false;
		icongrid_texture_chooser_cre_Rect  = new Rect(5, 25, 300, 260 );
		creagui_iconGrid_track_mouse_texture_chooser_cre  = false;
		icongrid_texture_chooser_cre_icons_width  = 80;
		// Texture chooser: 300/80 floored gives 3 icons per row.
		// texture_chooser_crea_iconGrid_press_trigger is reset to 0 again here.
		icongrid_texture_chooser_cre_icons_in_row  = (int)Mathf.Floor( 300/icongrid_texture_chooser_cre_icons_width );
		texture_chooser_crea_iconGrid_press_trigger  = 0;
		// Dynamic setup runs last, after all fixed rects, switches and browser state exist.
		initCreadyn ();
	}
	/// <summary>
	/// Draws the object-properties window with coordinates relative to that window. It has three
	/// spinner rows (length at y 45, width at y 90, height at y 135) plus buttons for clearing,
	/// copy/paste, texture and colour.
	/// </summary>
	public virtual void  func_object_properties_wnd (){
		if (GUI.Button( new Rect( 180, 185 , 75, 80 ), Localization.hide_object_props_wnd_btn )){
			hide_object_props_wnd_btn_CLICK();
		}
		if (GUI.Button( new Rect( 5, 225 , 100, 40 ), Localization.choose_texture_btn )){
			choose_texture_btn_CLICK();
		}
		if (GUI.Button( new Rect( 5, 185 , 135, 40 ), Localization.choose_color_btn )){
			choose_color_btn_CLICK();
		}
		GUI.Label( new Rect( 5, 50 , 75, 35 ), Localization.element110 );
		GUI.Label( new Rect( 5, 95 , 75, 35 ), Localization.element113 );
		GUI.Label( new Rect( 5, 140 , 75, 35 ), Localization.element115 );
		if (GUI.Button( new Rect( 140, 185 , 35.6f, 40.65f ), button_image_clear_color_props_btn ) ){
			clear_color_props_btn_CLICK();
		}
		if (GUI.Button( new Rect( 215, 95 , 35.6f, 35.65f ), button_image_clear_width_btn ) ){
			clear_width_btn_CLICK();
		}
		if (GUI.Button( new Rect( 140, 225 , 35.6f, 40.65f ), button_image_clear_texture_props_btn ) ){
			clear_texture_props_btn_CLICK();
		}
		if (GUI.Button( new Rect( 105, 225 , 35.6f, 40.65f ), button_image_crop_texture_btn ) ){
			crop_texture_btn_CLICK();
		}
		GUI.Box( new Rect( 80, 45 , 130, 45 ), "" );
		// The arrow buttons step the value by crea_sv_step_element280 only while it is strictly
		// inside the limit, and then notify the onChange callback if one is assigned.
		if (GUI.Button( new Rect( 83, 48 , 30, 39 ), "‹" )){
			if ((commonVars .slider_length_value>creagui_sv_min_element280)){
				commonVars .slider_length_value -= crea_sv_step_element280;
				if (slidingValue_onChange_function_element280 != null) { slidingValue_onChange_function_element280.Call(new object[] { commonVars.slider_length_value }); }
			}
		}
		if (GUI.Button( new Rect( 177, 48 , 30, 39 ), "›" )){
			if ((commonVars .slider_length_value<creagui_sv_max_element280)){
				commonVars .slider_length_value += crea_sv_step_element280;
				if (slidingValue_onChange_function_element280 != null) { slidingValue_onChange_function_element280.Call(new object[] { commonVars.slider_length_value }); }
			}
		}
		// The middle RepeatButton shows the current selected length rounded up. It returns true on
		// each frame it is held, so the first frame of a press stores the mouse x as the drag
		// origin. Without that, the first frame would jump by the distance from an older position.
		if (GUI.RepeatButton( new Rect( 113, 48 , 64, 39 ), (Mathf.Ceil(commonVars .current_selected_length)+"см") )){
			if (!creagui_slidingValue_track_mouse_element280) {
				crea_slidingValue_old_x  = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_element280  = true;
		}
		// While dragging, horizontal movement adds twice the delta divided by the speed. For
		// example, moving 10 px right at speed 4 adds (10+10)/4 = 5. The origin then moves to the
		// current x, so each frame adds only new movement.
		if (creagui_slidingValue_track_mouse_element280) {
			crea_slidingValue_screenPos_x  = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x){
				crea_slidingValue_delta  = (crea_slidingValue_screenPos_x-crea_slidingValue_old_x);
				commonVars .slider_length_value += (crea_slidingValue_delta+crea_slidingValue_delta)/crea_sv_speed_element280;
				crea_slidingValue_old_x  = crea_slidingValue_screenPos_x;
				// After a drag step, the value is clamped to the range including its ends:
				// reaching or passing the min sets it to the min, and the same holds for the max.
				if (!(commonVars .slider_length_value>creagui_sv_min_element280)){
					commonVars .slider_length_value  = creagui_sv_min_element280;
				}
				if (!(commonVars .slider_length_value<creagui_sv_max_element280)){
					commonVars .slider_length_value  = creagui_sv_max_element280;
				}
				if (slidingValue_onChange_function_element280 != null) { slidingValue_onChange_function_element280.Call(new object[] { commonVars.slider_length_value }); }
			}
			// Releasing the left mouse button ends tracking. Until then, the drag continues even
			// if the pointer leaves the button.
			if (!Input.GetMouseButton(0)) {
				creagui_slidingValue_track_mouse_element280  = false;
			}
		}
		GUI.Box( new Rect( 80, 90 , 130, 45 ), "" );
		if (GUI.Button( new Rect( 83, 93 , 30, 39 ), "‹" )){
			if ((commonVars .slider_width_value>creagui_sv_min_element281)){
				commonVars .slider_width_value -= crea_sv_step_element281;
				if (slidingValue_onChange_function_element281 != null) { slidingValue_onChange_function_element281.Call(new object[] { commonVars.slider_width_value }); }
			}
		}
		if (GUI.Button( new Rect( 177, 93 , 30, 39 ), "›" )){
			if ((commonVars .slider_width_value<creagui_sv_max_element281)){
				commonVars .slider_width_value += crea_sv_step_element281;
				if (slidingValue_onChange_function_element281 != null) { slidingValue_onChange_function_element281.Call(new object[] { commonVars.slider_width_value }); }
			}
		}
		// The width row repeats the length logic with the element281 limits. It shares
		// crea_slidingValue_old_x with the other rows, and only the row whose track flag is set
		// writes to that field.
		if (GUI.RepeatButton( new Rect( 113, 93 , 64, 39 ), (Mathf.Ceil(commonVars .current_selected_width)+"см") )){
			if (!creagui_slidingValue_track_mouse_element281) {
				crea_slidingValue_old_x  = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_element281  = true;
		}
		if (creagui_slidingValue_track_mouse_element281) {
			crea_slidingValue_screenPos_x  = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x){
				crea_slidingValue_delta  = (crea_slidingValue_screenPos_x-crea_slidingValue_old_x);
				commonVars .slider_width_value += (crea_slidingValue_delta+crea_slidingValue_delta)/crea_sv_speed_element281;
				crea_slidingValue_old_x  = crea_slidingValue_screenPos_x;
				if (!(commonVars .slider_width_value>creagui_sv_min_element281)){
					commonVars .slider_width_value  = creagui_sv_min_element281;
				}
				if (!(commonVars .slider_width_value<creagui_sv_max_element281)){
					commonVars .slider_width_value  = creagui_sv_max_element281;
				}
				if (slidingValue_onChange_function_element281 != null) { slidingValue_onChange_function_element281.Call(new object[] { commonVars.slider_width_value }); }
			}
			if (!Input.GetMouseButton(0)) {
				creagui_slidingValue_track_mouse_element281  = false;
			}
		}
		GUI.Box( new Rect( 80, 135 , 130, 45 ), "" );
		if (GUI.Button( new Rect( 83, 138 , 30, 39 ), "‹" )){
			if ((commonVars .slider_height_value>creagui_sv_min_element282)){
				commonVars .slider_height_value -= crea_sv_step_element282;
				if (slidingValue_onChange_function_element282 != null) { slidingValue_onChange_function_element282.Call(new object[] { commonVars.slider_height_value }); }
			}
		}
		if (GUI.Button( new Rect( 177, 138 , 30, 39 ), "›" )){
			if ((commonVars .slider_height_value<creagui_sv_max_element282)){
				commonVars .slider_height_value += crea_sv_step_element282;
				if (slidingValue_onChange_function_element282 != null) { slidingValue_onChange_function_element282.Call(new object[] { commonVars.slider_height_value }); }
			}
		}
		// The height row repeats the same logic on slider_height_value with the element282 limits.
		if (GUI.RepeatButton( new Rect( 113, 138 , 64, 39 ), (Mathf.Ceil(commonVars .current_selected_height)+"см") )){
			if (!creagui_slidingValue_track_mouse_element282) {
				crea_slidingValue_old_x  = (int)Event.current.mousePosition.x;
			}
			creagui_slidingValue_track_mouse_element282  = true;
		}
		if (creagui_slidingValue_track_mouse_element282) {
			crea_slidingValue_screenPos_x  = (int)Event.current.mousePosition.x;
			if (crea_slidingValue_screenPos_x != crea_slidingValue_old_x){
				crea_slidingValue_delta  = (crea_slidingValue_screenPos_x-crea_slidingValue_old_x);
				commonVars .slider_height_value += (crea_slidingValue_delta+crea_slidingValue_delta)/crea_sv_speed_element282;
				crea_slidingValue_old_x  = crea_slidingValue_screenPos_x;
				if (!(commonVars .slider_height_value>creagui_sv_min_element282)){
					commonVars .slider_height_value  = creagui_sv_min_element282;
				}
				if (!(commonVars .slider_height_value<creagui_sv_max_element282)){
					commonVars .slider_height_value  = creagui_sv_max_element282;
				}
				if (slidingValue_onChange_function_element282 != null) { slidingValue_onChange_function_element282.Call(new object[] { commonVars.slider_height_value }); }
			}
			if (!Input.GetMouseButton(0)) {
				creagui_slidingValue_track_mouse_element282  = false;
			}
		}
		if (GUI.Button( new Rect( 215, 50 , 35.6f, 35.65f ), button_image_clear_length_btn ) ){
			clear_length_btn_CLICK();
		}
		if (GUI.Button( new Rect( 215, 140 , 35.6f, 35.65f ), button_image_clear_height_btn ) ){
			clear_height_btn_CLICK();
		}
		if (GUI.Button( new Rect( 5, 5 , 35.6f, 35.65f ), button_image_copy_properties_btn ) ){
			copyProperties_CLICK();
		}
		if (GUI.Button( new Rect( 215, 5 , 35.6f, 35.65f ), button_image_paste_properties_btn ) ){
			pasteProperties_CLICK();
		}
		// A drag area far larger than the window turns any part not taken by a control into a
		// handle for moving the window. It is called after all controls.
		GUI.DragWindow( new Rect( 0, 0 , 10000, 10000) );
	}
	/// <summary>
	/// Draws the top panel as a 3x3 grid of 80.6-wide buttons at x and y offsets 5, 85 and 165,
	/// each sending its click to a handler.
	/// </summary>
	public virtual void  func_toppanel_wnd (){
		if (GUI.Button( new Rect( 5, 5 , 80.6f, 80.65f ), button_image_exit_btn ) ){
			exitToMaimMenu_CLICK();
		}
		if (GUI.Button( new Rect( 5, 85 , 80.6f, 80.65f ), button_image_new_project_btn ) ){
			new_project_btn_CLICK();
		}
		if (GUI.Button( new Rect( 165, 5 , 80.6f, 80.65f ), button_image_save_as_project_btn ) ){
			save_as_project_btn_CLICK();
		}
		if (GUI.Button( new Rect( 85, 85 , 80.6f, 80.65f ), button_image_open_project_btn ) ){
			open_project_btn_CLICK();
		}
		if (GUI.Button( new Rect( 165, 85 , 80.6f, 80.65f ), button_image_settings_btn ) ){
			settings_btn_CLICK();
		}
		if (GUI.Button( new Rect( 165, 165 , 80.6f, 80.65f ), button_image_screenshot_btn ) ){
			screenshot_btn_CLICK();
		}
		if (GUI.Button( new Rect( 5, 165 , 80.6f, 80.65f ), button_image_walkmode_btn ) ){
			walkmode_btn_CLICK();
		}
		if (GUI.Button( new Rect( 85, 165 , 80.6f, 80.65f ), button_image_auto_rotation_mode_btn ) ){
			auto_rotation_mode_btn_CLICK();
		}
		if (GUI.Button( new Rect( 85, 5 , 80.6f, 80.65f ), button_image_save_project_btn ) ){
			save_project_btn_CLICK();
		}
		// The label font size is saved, set to 11 for the nested element242 group (0,0,250,250,
		// covering the whole panel), and then restored. This keeps other windows from drawing
		// labels at size 11.
		guinity_old_font_size_label  = GUI.skin.label.fontSize;
		GUI.skin.label.fontSize  = 11;
		GUI.BeginGroup( rect_element242 );
			func_element242();
		GUI.EndGroup();
		GUI.skin.label.fontSize  = guinity_old_font_size_label;
	}
	/// <summary>
	/// Draws the bottom toolbar: six 70.6-wide buttons placed left to right at x 5, 75, 145, 215,
	/// 285 and 355, though the code draws them in a different order.
	/// </summary>
	public virtual void  func_element102 (){
		if (GUI.Button( new Rect( 145, 5 , 70.6f, 70.65f ), button_image_toggle_wals_transparency_btn ) ){
			toggle_wals_transparency_btn_CLICK();
		}
		if (GUI.Button( new Rect( 75, 5 , 70.6f, 70.65f ), button_image_delete_selected_btn ) ){
			delete_selected_btn_CLICK();
		}
		if (GUI.Button( new Rect( 285, 5 , 70.6f, 70.65f ), button_image_object_props_btn ) ){
			object_props_btn_CLICK();
		}
		if (GUI.Button( new Rect( 355, 5 , 70.6f, 70.65f ), button_image_add_object_btn ) ){
			add_object_btn_CLICK();
		}
		if (GUI.Button( new Rect( 215, 5 , 70.6f, 70.65f ), button_image_duplicate_btn ) ){
			duplicate_btn_CLICK();
		}
		if (GUI.Button( new Rect( 5, 5 , 70.6f, 70.65f ), button_image_toggle_freezing_w_btn ) ){
			toggle_freezing_w_btn_CLICK();
		}
		// The same font save, set and restore as in the top panel, here around the 425x80
		// element252 group inside the 430x80 toolbar window.
		guinity_old_font_size_label  = GUI.skin.label.fontSize;
		GUI.skin.label.fontSize  = 11;
		GUI.BeginGroup( rect_element252 );
			func_element252();
		GUI.EndGroup();
		GUI.skin.label.fontSize  = guinity_old_font_size_label;
		// The toolbar can be dragged by any empty area, while the top panel has no drag call.
		GUI.DragWindow( new Rect( 0, 0 , 10000, 10000) );
	}
	/// <summary>
	/// Only draws a label. No control here reacts to input, and the window has no drag call.
	/// </summary>
	public virtual void  func_please_wait_wnd (){
		GUI.Label( new Rect( 5, 15 , 270, 40 ), Localization.element132 );
	}
}
