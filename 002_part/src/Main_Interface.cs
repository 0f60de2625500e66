/*
 * Declares only fields and no methods: per-window rectangles paired with visibility flags, button
 * textures, and scroll positions and selection indices for lists. The remaining fields hold bounds
 * and callbacks for sliding values, icon grid layouts, file browser and color picker state, dialog
 * texts, texture chooser and dynamic window state, and scene references. Public instance fields
 * are serialized by Unity, so values stored in the scene or prefab replace the initializers
 * written here. Static fields are shared by every instance and are never saved with the scene.
 * Callback fields of type ICallable start null and hold nothing until assigned from code.
 */
using System;
using System.IO;
using System.Collections;

using UnityEngine;
using Boo.Lang;

[System.Serializable]
public partial class Main_Interface : MonoBehaviour
{
    /// <summary>
    /// Fields without an initializer start at their type's default: false for bool, 0 for numbers,
    /// null for references, and all-zero for Rect, Vector2 and Color.
    /// </summary>
    public bool addLineMode;

    /// <summary>
    /// Each Texture2D field with no initializer is null until a texture is assigned in the
    /// Inspector or from code.
    /// </summary>
    public Texture2D linemode_first_image;

    public Texture2D linemode_second_image;

    public Texture2D freezing_mode_first_image;

    public Texture2D freezing_mode_second_image;

    public Texture2D freezing_mode_third_image;

    /// <summary>
    /// The explicit false matches the default for bool, so the initializer changes nothing unless
    /// the serialized value differs.
    /// </summary>
    public bool devinfo = false;

    /// <summary>
    /// Default prompt text; being a public serialized string, a value stored in the scene takes
    /// precedence over this literal.
    /// </summary>
    public string what_to_freeze_title = "Что заморозить?";

    public Texture2D vkladka_bg_normal;

    public Texture2D vkladka_bg_hover;

    public Texture2D vkladka222_bg_normal;

    public Texture2D vkladka222_bg_hover;

    public int old_hotControll;

    /// <summary>
    /// Unity does not serialize a non-generic ArrayList, so this list comes from the initializer on
    /// every instance creation and starts empty; its items are untyped objects and need casts when
    /// read.
    /// </summary>
    public System.Collections.ArrayList gui_clicks_array = new System.Collections.ArrayList();

    public bool cropgui_switcher = false;

    /// <summary>
    /// The crop area is 540 by 480. Button one spans x 10 to 130 and button two x 230 to 530, both
    /// y 10 to 50, so both fit inside the 540 width.
    /// </summary>
    public Rect rect_cropgui = new Rect(0.0f, 0.0f, 540.0f, 480.0f);

    public Texture2D creagui_image_cropgui;

    public Rect cropgui_btn1_rect = new Rect(10.0f, 10.0f, 120.0f, 40.0f);

    public Rect cropgui_btn2_rect = new Rect(230.0f, 10.0f, 300.0f, 40.0f);

    /// <summary>
    /// Equals the 40 height given to both crop button rectangles above.
    /// </summary>
    public float cropgui_button_size = 40.0f;

    /// <summary>
    /// default(int) is 0, the same as leaving the field without an initializer.
    /// </summary>
    public int cropgui_old_x = default(int);

    public int cropgui_old_y = default(int);

    public bool cropgui_btn1_tr = false;

    public bool cropgui_btn2_tr = false;

    /// <summary>
    /// Image rect and bounds start identical, covering 100 to 440 on both axes; inside the 540 by
    /// 480 area that leaves 100 on the left, 100 on the right and 40 at the bottom.
    /// </summary>
    public Rect cropgui_image_rect = new Rect(100.0f, 100.0f, 340.0f, 340.0f);

    public Rect cropgui_image_bounds = new Rect(100.0f, 100.0f, 340.0f, 340.0f);

    /// <summary>
    /// ICallable comes from Boo.Lang; as an interface-typed field it is not serialized by Unity and
    /// stays null until code assigns a callable.
    /// </summary>
    public ICallable cropgui_ok_function;

    /// <summary>
    /// Starts at 1.0, the neutral factor for multiplication.
    /// </summary>
    public float cropgui_zoomscale = 1.0f;

    /// <summary>
    /// Declared as object, so it can hold any boxed value; Unity does not serialize it and it
    /// starts null.
    /// </summary>
    public object resetFrameCodeOnce;

    /// <summary>
    /// The guinity group repeats one pattern for seven control kinds: label, button, box, toggle,
    /// textField, textArea and window. Each kind has an old font size, old alignment and old color
    /// plus a new color. Their types match GUIStyle's fontSize, alignment and text color.
    /// </summary>
    public int guinity_old_font_size_label;

    public TextAnchor guinity_old_font_align_label;

    /// <summary>
    /// Color fields without an initializer start as (0, 0, 0, 0), which is fully transparent black.
    /// </summary>
    public Color guinity_old_font_color_label;

    /// <summary>
    /// The new colors all default to opaque Color.black, unlike the old colors, which start
    /// transparent.
    /// </summary>
    public Color guinity_new_font_color_label = Color.black;

    public int guinity_old_font_size_button;

    public TextAnchor guinity_old_font_align_button;

    public Color guinity_old_font_color_button;

    public Color guinity_new_font_color_button = Color.black;

    public int guinity_old_font_size_box;

    public TextAnchor guinity_old_font_align_box;

    public Color guinity_old_font_color_box;

    public Color guinity_new_font_color_box = Color.black;

    public int guinity_old_font_size_toggle;

    public TextAnchor guinity_old_font_align_toggle;

    public Color guinity_old_font_color_toggle;

    public Color guinity_new_font_color_toggle = Color.black;

    public int guinity_old_font_size_textField;

    public TextAnchor guinity_old_font_align_textField;

    public Color guinity_old_font_color_textField;

    public Color guinity_new_font_color_textField = Color.black;

    public int guinity_old_font_size_textArea;

    public TextAnchor guinity_old_font_align_textArea;

    public Color guinity_old_font_color_textArea;

    public Color guinity_new_font_color_textArea = Color.black;

    public int guinity_old_font_size_window;

    public TextAnchor guinity_old_font_align_window;

    public Color guinity_old_font_color_window;

    public Color guinity_new_font_color_window = Color.black;

    /// <summary>
    /// Defaults give a 600 by 800 size, taller than wide, with a scaling factor of 1.
    /// </summary>
    public int screen_width = 600;

    public int screen_height = 800;

    public float screen_scaling = 1f;

    public Texture2D button_image_menu_btn;

    public Texture2D button_image_change_mode_btn;

    /// <summary>
    /// Rect arguments are x, y, width and height. This one spans x 57 to 258 and y 102 to 440.9867.
    /// </summary>
    public Rect rect_object_properties_wnd = new Rect(57.0f, 102f, 201f, 338.9867f);

    /// <summary>
    /// Each elswitcher_ flag sits beside the rect of the same suffix. Some default true, others
    /// false, and some have no initializer and so also start false.
    /// </summary>
    public bool elswitcher_object_properties_wnd = true;

    public Rect rect_toppanel_wnd = new Rect(100.0f, 10.0f, 390f, 70f);

    public bool elswitcher_toppanel_wnd = true;

    public Texture2D button_image_exit_btn;

    public Texture2D button_image_new_project_btn;

    public Texture2D button_image_save_as_project_btn;

    public Texture2D button_image_open_project_btn;

    public Texture2D button_image_settings_btn;

    public Texture2D button_image_screenshot_btn;

    /// <summary>
    /// Width and height are equal, so this rectangle is a 60.7478 square.
    /// </summary>
    public Rect rect_element102 = new Rect(278.2574f, 77.1208f, 60.7478f, 60.7478f);

    public Texture2D button_image_toggle_wals_transparency_btn;

    public Texture2D button_image_delete_selected_btn;

    public Texture2D button_image_object_props_btn;

    public Texture2D button_image_add_object_btn;

    public Texture2D button_image_duplicate_btn;

    /// <summary>
    /// The paired flag below has no initializer, so this window's switch starts false while most
    /// neighbouring ones start true.
    /// </summary>
    public Rect rect_please_wait_wnd = new Rect(100f, 100f, 300f, 300f);

    public bool elswitcher_please_wait_wnd;

    public Rect rect_walls_properties_wnd = new Rect(272.7748f, 217.4623f, 240f, 283.4526f);

    public bool elswitcher_walls_properties_wnd = true;

    public Texture2D button_image_clear_color_props_btn;

    public Texture2D button_image_clear_width_btn;

    public Texture2D button_image_clear_texture_props_btn;

    public Rect rect_some_properties_wnd = new Rect(376f, 136.5027f, 344.3803f, 256.9573f);

    public bool elswitcher_some_properties_wnd = true;

    /// <summary>
    /// The _copy77281 suffix marks a second texture field of the same kind; it is a separate
    /// reference and may point to a different texture.
    /// </summary>
    public Texture2D button_image_clear_color_props_btn_copy77281;

    public Texture2D button_image_clear_texture_props_btn_copy77281;

    public Rect rect_templates_wnd = new Rect(12.1568f, 103.8622f, 201f, 206.7119f);

    public bool elswitcher_templates_wnd = true;

    /// <summary>
    /// Each icon grid uses the same set of fields: a mouse-tracking flag, a Rect, an icon array, a
    /// scroll position, a callback, an icon count per row and an icon width. Here 4 icons of width
    /// 45 total 180, inside the grid rect's 290 width.
    /// </summary>
    public bool creagui_iconGrid_track_mouse_templates_grid = false;

    public UnityEngine.Rect icongrid_templates_grid_Rect = new UnityEngine.Rect(20.0f, 150.0f, 290.0f, 250.0f);

    /// <summary>
    /// Icon arrays have no initializer and stay null until filled from the Inspector or code.
    /// </summary>
    public Texture2D[] icongrid_templates_grid_icons;

    public Vector2 icongrid_templates_grid_scrollPosition = new Vector2(0.0f, 0.0f);

    public ICallable icongrid_templates_grid_ok_function;

    public int icongrid_templates_grid_icons_in_row = 4;

    public int icongrid_templates_grid_icons_width = 45;

    /// <summary>
    /// These ints have no grid suffix, so a single set of values is declared here rather than one
    /// per grid.
    /// </summary>
    public int icongrid_current_index = 0;

    public int crea_iconGrid_old_y;

    public int crea_iconGrid_delta_y;

    public int crea_iconGrid_press_trigger;

    public int crea_iconGrid_screenPos_y;

    public int GridIconIndex;

    public int ig_row;

    public int ig_col;

    public int creagui_iconGrid_old_mouse2_y;

    public Rect rect_element214 = new Rect(183.8651f, 73.13464f, 184.5139f, 261.8513f);

    public bool elswitcher_element214 = false;

    public Texture2D button_image_walkmode_btn;

    public Texture2D button_image_auto_rotation_mode_btn;

    public Texture2D button_image_crop_texture_btn;

    public Texture2D button_image_crop_texture2_btn;

    public Texture2D button_image_save_project_btn;

    /// <summary>
    /// An x of -3 places this rectangle's left edge 3 units left of the origin.
    /// </summary>
    public Rect rect_element242 = new Rect(-3f, 109.1401f, 207f, 269.3434f);

    public Texture2D button_image_toggle_freezing_w_btn;

    public Rect rect_element252 = new Rect(256f, 187.4571f, 288.5968f, 202.2247f);

    public Rect rect_toggle_freeze_wnd = new Rect(445.4941f, 175.7922f, 262.726f, 158.989f);

    public bool elswitcher_toggle_freeze_wnd;

    /// <summary>
    /// Sliding value element280 runs from 0.7 to 1, a range of 0.3, with speed 2 and step 1;
    /// elements 281 and 282 use the same defaults.
    /// </summary>
    public float creagui_sv_min_element280 = 0.7f;

    public float creagui_sv_max_element280 = 1f;

    /// <summary>
    /// These position, old-x and delta ints carry no element suffix, so one set is declared for all
    /// sliding values.
    /// </summary>
    public int crea_slidingValue_screenPos_x;

    public int crea_slidingValue_old_x;

    public int crea_slidingValue_delta;

    public bool creagui_slidingValue_track_mouse_element280 = false;

    public int crea_sv_speed_element280 = 2;

    public float crea_sv_step_element280 = 1f;

    public ICallable slidingValue_onChange_function_element280;

    public float creagui_sv_min_element281 = 0.7f;

    public float creagui_sv_max_element281 = 1f;

    public bool creagui_slidingValue_track_mouse_element281 = false;

    public int crea_sv_speed_element281 = 2;

    public float crea_sv_step_element281 = 1f;

    public ICallable slidingValue_onChange_function_element281;

    public float creagui_sv_min_element282 = 0.7f;

    public float creagui_sv_max_element282 = 1f;

    public bool creagui_slidingValue_track_mouse_element282 = false;

    public int crea_sv_speed_element282 = 2;

    public float crea_sv_step_element282 = 1f;

    public ICallable slidingValue_onChange_function_element282;

    public Texture2D button_image_clear_length_btn;

    public Texture2D button_image_clear_height_btn;

    public Texture2D button_image_copy_properties_btn;

    public Texture2D button_image_paste_properties_btn;

    public Texture2D button_image_copy_properties_btn_some;

    public Texture2D button_image_paste_properties_btn_some;

    /// <summary>
    /// Defaults true, unlike the separately named fast_actions flags below, which start false.
    /// </summary>
    public bool elswitcher_close_walk_mode_btn = true;

    public Rect rect_fast_actions_wnd = new Rect(74f, 81f, 250f, 350f);

    public bool elswitcher_fast_actions_wnd = false;

    /// <summary>
    /// Each list uses the same fields: a string array that is null until assigned, a scroll
    /// position, a chosen id and a chosen item. A chosen id of -1 matches no array index, and the
    /// item text starts empty.
    /// </summary>
    public string[] creagui_list_fast_actions_list_array;

    public Vector2 creagui_list_fast_actions_list_scrollpos = new Vector2(0f, 0f);

    public int creagui_list_fast_actions_list_chosen_id = -1;

    public string creagui_list_fast_actions_list_chosen_item = "";

    public bool elswitcher_fast_actions_turn_on_btn;

    /// <summary>
    /// An x of 954.6911 with width 200 puts the right edge at 1154.6911.
    /// </summary>
    public Rect rect_log_wnd = new Rect(954.6911f, 127.4582f, 200f, 300f);

    public bool elswitcher_log_wnd;

    public string creagui_textarea_log_txt = "";

    public Rect rect_generate_floor_wnd = new Rect(225.8528f, 146.3147f, 180f, 200.124f);

    public bool elswitcher_generate_floor_wnd = false;

    public Rect rect_element416 = new Rect(400.3951f, 20.67755f, 200f, 42f);

    public Texture2D button_image_goto_feedback_btn;

    public Texture2D button_image_change_mode_btn_copy40483;

    public bool elswitcher_change_mode_btn_copy40483;

    public Rect rect_bottom_menu_wnd_2d = new Rect(299.141f, 132.9022f, 200f, 200f);

    public bool elswitcher_bottom_menu_wnd_2d = false;

    public Texture2D button_image_delete_selected_line_btn;

    public Texture2D button_image_add_line_btn;

    public Texture2D button_image_duplicate_line_btn;

    public Texture2D button_image_linemode_2d_btn;

    public Rect rect_line_drawing_helper_wnd = new Rect(23.7636f, 120.0167f, 200f, 200f);

    public bool elswitcher_line_drawing_helper_wnd = true;

    public Rect rect_toggle_visibility_wnd = new Rect(181.4167f, 82.45947f, 67f, 302.1107f);

    public bool elswitcher_toggle_visibility_wnd = true;

    public Texture2D button_image_toggle_visibility_btn;

    public Texture2D button_image_menu_btn_2;

    public bool elswitcher_menu_btn_2;

    public Texture2D button_image_toggle_freezing_btn;

    public Texture2D button_image_add_square_btn;

    /// <summary>
    /// The width of 67 matches rect_toggle_visibility_wnd, rect_element302 and rect_element333.
    /// </summary>
    public Rect rect_element258 = new Rect(35.78816f, 122.8794f, 67f, 269.1224f);

    /// <summary>
    /// The negative x of -35.72775 starts this rectangle left of the origin.
    /// </summary>
    public Rect rect_square_drawing_helper_wnd = new Rect(-35.72775f, 142.6595f, 200f, 200f);

    public bool elswitcher_square_drawing_helper_wnd;

    public Vector2 creagui_scrollpos_element57 = new Vector2(0f, 0f);

    /// <summary>
    /// The numbered category textures are declared out of numeric order, 4, 6, 5, 1, 3, 2, 10, 11,
    /// 7, 9, 8. The names btn_cubes and btn13 follow later.
    /// </summary>
    public Texture2D button_image_category_btn4;

    public Texture2D button_image_category_btn6;

    public Texture2D button_image_category_btn5;

    public Texture2D button_image_category_btn1;

    public Texture2D button_image_category_btn3;

    public Texture2D button_image_category_btn2;

    public Texture2D button_image_category_btn10;

    public Texture2D button_image_category_btn11;

    public Texture2D button_image_category_btn7;

    public Texture2D button_image_category_btn9;

    public Texture2D button_image_category_btn8;

    /// <summary>
    /// Same values as rect_element129_copy88606 and rect_element129_copy88606_c93990, but each is
    /// an independent struct that can change on its own.
    /// </summary>
    public Rect rect_element129 = new Rect(215.0949f, 111.8898f, 428.027f, 281.5272f);

    public bool creagui_iconGrid_track_mouse_furniture_grid = false;

    /// <summary>
    /// The furniture grid is 340 by 150; 4 icons of 45 make 180 per row.
    /// </summary>
    public Rect icongrid_furniture_grid_Rect = new Rect(150.0f, 200.0f, 340.0f, 150.0f);

    public Texture2D[] icongrid_furniture_grid_icons;

    public Vector2 icongrid_furniture_grid_scrollPosition = new Vector2(0.0f, 0.0f);

    public ICallable icongrid_furniture_grid_ok_function;

    public int icongrid_furniture_grid_icons_in_row = 4;

    public int icongrid_furniture_grid_icons_width = 45;

    public Texture2D button_image_category_btn_cubes;

    public Texture2D button_image_category_btn13;

    /// <summary>
    /// With x at -8 and width 1024, this rectangle spans -8 to 1016.
    /// </summary>
    public Rect rect_element90 = new Rect(-8f, 0.0f, 1024f, 200f);

    public Texture2D creagui_image_vkladka_manipspeed;

    public Rect rect_window_create_cubes = new Rect(26.32461f, 94.10911f, 242.4861f, 269.6014f);

    public Texture2D button_image_size_cubes_create_box_btn;

    public Texture2D button_image_size_cubes_create_cylinder_btn;

    public Texture2D button_image_clear_sizing_box_props_btn;

    /// <summary>
    /// Elements 277 to 279 range from 0.225 to 15 with speed 2. Unlike elements 280 to 282, they
    /// have no step field.
    /// </summary>
    public float creagui_sv_min_element277 = 0.225f;

    public float creagui_sv_max_element277 = 15f;

    public bool creagui_slidingValue_track_mouse_element277 = false;

    public int crea_sv_speed_element277 = 2;

    public ICallable slidingValue_onChange_function_element277;

    public float creagui_sv_min_element278 = 0.225f;

    public float creagui_sv_max_element278 = 15f;

    public bool creagui_slidingValue_track_mouse_element278 = false;

    public int crea_sv_speed_element278 = 2;

    public ICallable slidingValue_onChange_function_element278;

    public float creagui_sv_min_element279 = 0.225f;

    public float creagui_sv_max_element279 = 15f;

    public bool creagui_slidingValue_track_mouse_element279 = false;

    public int crea_sv_speed_element279 = 2;

    public ICallable slidingValue_onChange_function_element279;

    public Rect rect_element129_copy88606 = new Rect(215.0949f, 111.8898f, 428.027f, 281.5272f);

    public bool creagui_iconGrid_track_mouse_textures_grid = false;

    public Rect icongrid_textures_grid_Rect = new Rect(150.0f, 200.0f, 340.0f, 150.0f);

    public Texture2D[] icongrid_textures_grid_icons;

    public Vector2 icongrid_textures_grid_scrollPosition = new Vector2(0.0f, 0.0f);

    public ICallable icongrid_textures_grid_ok_function;

    public int icongrid_textures_grid_icons_in_row = 4;

    public int icongrid_textures_grid_icons_width = 45;

    public Texture2D button_image_clear_texture_tiling_btn;

    /// <summary>
    /// Each tiling slider has a current-value field as well as its bounds: 0.5 to 2 with current 1,
    /// so the start sits inside the range, and speed 1.
    /// </summary>
    public float creagui_sv_min_texture_tiling_slider_w = 0.5f;

    public float creagui_sv_max_texture_tiling_slider_w = 2f;

    public float creagui_sv_cur_texture_tiling_slider_w = 1f;

    public bool creagui_slidingValue_track_mouse_texture_tiling_slider_w = false;

    public int crea_sv_speed_texture_tiling_slider_w = 1;

    public ICallable slidingValue_onChange_function_texture_tiling_slider_w;

    public float creagui_sv_min_texture_tiling_slider_h = 0.5f;

    public float creagui_sv_max_texture_tiling_slider_h = 2f;

    public float creagui_sv_cur_texture_tiling_slider_h = 1f;

    public bool creagui_slidingValue_track_mouse_texture_tiling_slider_h = false;

    public int crea_sv_speed_texture_tiling_slider_h = 1;

    public ICallable slidingValue_onChange_function_texture_tiling_slider_h;

    public Texture2D creagui_image_vkladka_custom_textures;

    /// <summary>
    /// The feedback window is 400 by 580 at (10, 10).
    /// </summary>
    public Rect rect_support_feedback_wnd = new Rect(10.0f, 10f, 400f, 580f);

    public string creagui_textfield_feedback_email_field = "";

    /// <summary>
    /// Attaching the image defaults on and attaching the project defaults off.
    /// </summary>
    public bool toggle_feedback_attach_img_cb = true;

    public bool toggle_feedback_attach_prj_cb = false;

    public string creagui_textarea_feedback_message_field = "";

    public Rect rect_element302 = new Rect(352.9591f, 187.0608f, 67f, 301.9105f);

    public Texture2D creagui_image_vkladka_other2;

    public Rect rect_element316 = new Rect(-2.0f, 109.1401f, 207f, 269.3434f);

    public string[] creagui_list_my_projects_list_array;

    public Vector2 creagui_list_my_projects_list_scrollpos = new Vector2(0f, 0f);

    public int creagui_list_my_projects_list_chosen_id = -1;

    public string creagui_list_my_projects_list_chosen_item = "";

    public bool creagui_iconGrid_track_mouse_templates_grid_c97004 = false;

    /// <summary>
    /// This grid's rect is 200 wide, and 4 icons of 45 take 180 of it.
    /// </summary>
    public Rect icongrid_templates_grid_c97004_Rect = new Rect(20.0f, 150.0f, 200f, 300.0f);

    public Texture2D[] icongrid_templates_grid_c97004_icons;

    public Vector2 icongrid_templates_grid_c97004_scrollPosition = new Vector2(0.0f, 0.0f);

    public ICallable icongrid_templates_grid_c97004_ok_function;

    public int icongrid_templates_grid_c97004_icons_in_row = 4;

    public int icongrid_templates_grid_c97004_icons_width = 45;

    public bool elswitcher_back_button_in_projmenu;

    public Rect rect_floor_drawing_helper_wnd = new Rect(31.71507f, 110.2985f, 200f, 200f);

    public bool elswitcher_floor_drawing_helper_wnd = false;

    public Rect rect_element333 = new Rect(326.4041f, 78.78127f, 67f, 269.1224f);

    public Texture2D button_image_share_fb_btn;

    public Texture2D button_image_share_vk_btn;

    public Texture2D button_image_share_tw_btn;

    public Texture2D button_image_share_odnok_btn;

    public Texture2D button_image_share_moymir_btn;

    public Texture2D button_image_share_gplus_btn;

    public Rect rect_element129_copy88606_c93990 = new Rect(215.0949f, 111.8898f, 428.027f, 281.5272f);

    public Texture2D creagui_image_vkladka_custom_textures_c93990;

    /// <summary>
    /// The _c93990 fields mirror the tiling slider fields above with identical defaults but hold
    /// separate values.
    /// </summary>
    public float creagui_sv_min_texture_tiling_slider_h_c93990 = 0.5f;

    public float creagui_sv_max_texture_tiling_slider_h_c93990 = 2f;

    public float creagui_sv_cur_texture_tiling_slider_h_c93990 = 1f;

    public bool creagui_slidingValue_track_mouse_texture_tiling_slider_h_c93990 = false;

    public int crea_sv_speed_texture_tiling_slider_h_c93990 = 1;

    public ICallable slidingValue_onChange_function_texture_tiling_slider_h_c93990;

    public float creagui_sv_min_texture_tiling_slider_w_c93990 = 0.5f;

    public float creagui_sv_max_texture_tiling_slider_w_c93990 = 2f;

    public float creagui_sv_cur_texture_tiling_slider_w_c93990 = 1f;

    public bool creagui_slidingValue_track_mouse_texture_tiling_slider_w_c93990 = false;

    public int crea_sv_speed_texture_tiling_slider_w_c93990 = 1;

    public ICallable slidingValue_onChange_function_texture_tiling_slider_w_c93990;

    public Texture2D button_image_clear_texture_tiling_btn_c93990;

    public bool creagui_iconGrid_track_mouse_textures_grid_custom = false;

    /// <summary>
    /// The custom textures grid is 310 by 200, wider than the 340 by 150 textures grid is tall.
    /// </summary>
    public Rect icongrid_textures_grid_custom_Rect = new Rect(150.0f, 200.0f, 310.0f, 200.0f);

    public Texture2D[] icongrid_textures_grid_custom_icons;

    public Vector2 icongrid_textures_grid_custom_scrollPosition = new Vector2(0.0f, 0.0f);

    public ICallable icongrid_textures_grid_custom_ok_function;

    public int icongrid_textures_grid_custom_icons_in_row = 4;

    public int icongrid_textures_grid_custom_icons_width = 45;

    public string[] creagui_list_online_session_list_array;

    public Vector2 creagui_list_online_session_list_scrollpos = new Vector2(0f, 0f);

    public int creagui_list_online_session_list_chosen_id = -1;

    public string creagui_list_online_session_list_chosen_item = "";

    public Rect rect_what_to_open_session_wnd = new Rect(27.204f, 67.64191f, 200f, 400f);

    public bool elswitcher_what_to_open_session_wnd = true;

    public string[] creagui_list_online_mail_list_array;

    public Vector2 creagui_list_online_mail_list_scrollpos = new Vector2(0f, 0f);

    public int creagui_list_online_mail_list_chosen_id = -1;

    public string creagui_list_online_mail_list_chosen_item = "";

    /// <summary>
    /// Unlike the other grids, mouse tracking for this one defaults to true.
    /// </summary>
    public bool creagui_iconGrid_track_mouse_startup_instrictions = true;

    public Rect icongrid_startup_instrictions_Rect = new Rect(20.0f, 110.0f, 280.0f, 350.0f);

    public Texture2D[] icongrid_startup_instrictions_icons;

    public Vector2 icongrid_startup_instrictions_scrollPosition = new Vector2(0.0f, 0.0f);

    public ICallable icongrid_startup_instrictions_ok_function;

    /// <summary>
    /// One icon per row at width 256, inside a rect 280 wide.
    /// </summary>
    public int icongrid_startup_instrictions_icons_in_row = 1;

    public int icongrid_startup_instrictions_icons_width = 256;

    public Rect rect_element443 = new Rect(17.55609f, 131.2007f, 280.0f, 420.0f);

    public string[] creagui_list_my_projects_delete_list_array;

    public Vector2 creagui_list_my_projects_delete_list_scrollpos = new Vector2(0f, 0f);

    public int creagui_list_my_projects_delete_list_chosen_id = -1;

    public string creagui_list_my_projects_delete_list_chosen_item = "";

    public Rect rect_element446 = new Rect(-4.7118f, 78.02341f, 207f, 333.5034f);

    /// <summary>
    /// Fields prefixed creafb_ hold file browser state. WWW, FileInfo[] and DirectoryInfo[] are not
    /// types Unity serializes, so those fields start null on every load.
    /// </summary>
    public bool creafb_show_thumbnails = false;

    public Texture2D[] creafb_file_icons;

    public string[] creafb_file_icons_paths;

    public WWW creafb_loadImage_www;

    public bool creafb_imageLoaderIsBusy = false;

    public int creafb_current_icon_index;

    public int creafbbb_lastMouseY;

    public ICallable creafb_ok_btn_function;

    /// <summary>
    /// Explicitly null, while the default path beside it starts as an empty string, so the two need
    /// different checks.
    /// </summary>
    public string creafb_filter_text = null;

    public string creafb_defaultPath = "";

    public string[] creafb_filter;

    public bool creafbUseFilter = false;

    /// <summary>
    /// This is the dynamic array type of the UnityScript runtime, not a C# array or a Boo.Lang
    /// list.
    /// </summary>
    public UnityScript.Lang.Array creafb_disks;

    public string creafb_lastPath;

    public FileInfo[] creafb_currentDirFiles;

    public DirectoryInfo[] creafb_currentDirFolders;

    public Vector2 creafb_scrollPosition = new Vector2(0f, 0f);

    public Vector2 creafb_scrollPosition2 = new Vector2(0f, 0f);

    /// <summary>
    /// RGBA values: yellow is (0.8, 0.8, 0.2) and blue is (0.35, 0.35, 0.7), both at alpha 0.9.
    /// </summary>
    public Color creafb_lightYellowColor = new Color(0.8f, 0.8f, 0.2f, 0.9f);

    public Color creafb_lightBlueColor = new Color(0.35f, 0.35f, 0.7f, 0.9f);

    /// <summary>
    /// The 360 width matches rect_creafb below. That rect is 510 tall starting at y 73, so it ends
    /// at 583, while this height field is 480.
    /// </summary>
    public int creafb_width = 360;

    public int creafb_height = 480;

    public string creafb_chosenFileTextfield = "";

    public bool creafb_showFileOpenDialog = false;

    public string creafb_infoLabel = "";

    /// <summary>
    /// The char literal '\\' is a single backslash character.
    /// </summary>
    public char creafb_splitSymbol = '\\';

    public bool creafb_android;

    public string creafb_saveOrOpen = "open";

    public string creafb_cancelText = "Cancel";

    public object creagui_tempAlign;

    public Rect rect_creafb = new Rect(0f, 73f, 360f, 510f);

    /// <summary>
    /// The color box keeps three separate callbacks, each null until assigned.
    /// </summary>
    public ICallable colorBox_ok_btn_function;

    public ICallable colorBox_cancel_btn_function;

    public ICallable colorBox_onColorChange_function;

    public bool colorBox_show_alpha_slider = true;

    public Texture2D colorBox_alphaBgRect;

    /// <summary>
    /// A 5 by 5 rectangle at the origin until moved.
    /// </summary>
    public Rect creacb_current_color_point_rect = new Rect(0.0f, 0.0f, 5f, 5f);

    public bool show_gui_colorBox;

    public int creacp_x;

    public int creacp_y;

    public int creacp_width;

    public int creacp_height;

    public Texture2D creacp_texture;

    public Texture2D creacp_texture2;

    /// <summary>
    /// Starts as (0, 0, 0, 0) unless a serialized value is stored.
    /// </summary>
    public Color colorBox_currentColor;

    public Texture2D colorBox_currentColorRect;

    public int creacp_lastMouseColorPosX;

    public int creacp_lastMouseColorPosY;










    public int creacp_mouseOffset1X;

    public int creacp_mouseOffset1Y;

    public int creacp_mouseOffset2X;

    public int creacp_mouseOffset2Y;

    /// <summary>
    /// The palette area is 380 by 260.
    /// </summary>
    public Rect rect_palette = new Rect(31.62489f, 59.9755f, 380f, 260f);

    public Vector2 crea_cb_screenPos;

    public Rect rect_ccreagui_alert = new Rect(190f, 300f, 220f, 160f);

    /// <summary>
    /// Static fields are shared by every instance and are reachable through the class name. Unity
    /// never serializes statics, so these values are not saved with the scene and keep their state
    /// while the runtime domain lives.
    /// </summary>
    [System.NonSerialized]
    public static bool show_creagui_alert;

    [System.NonSerialized]
    public static string creagui_alert_message;

    /// <summary>
    /// The yes/no dialog state is per instance, while the alert and tips state is static.
    /// </summary>
    public Rect rect_ccreagui_yesNoDialog = new Rect(130f, 200f, 280f, 220f);

    public bool show_creagui_yesNoDialog;

    public ICallable yesfunc_ccreagui_yesNoDialog;

    public ICallable nofunc_ccreagui_yesNoDialog;

    public string creagui_yesNoDialog_message = "Go?";

    public Rect rect_enternumdialog = new Rect(130f, 200f, 280f, 200f);

    /// <summary>
    /// Typed as object rather than bool, so it starts null and any boxed value can be stored in it.
    /// </summary>
    public object show_creagui_enternumdialog;

    /// <summary>
    /// The default is held as text, "2", not as a number.
    /// </summary>
    public string creagui_textfield_enternumdialog = "2";

    public ICallable okfunc_enternumdialog;

    public string creagui_enternumdialog_message = "Сколько строк отнять?";

    public Rect rect_entertextdialog = new Rect(130f, 200f, 280f, 200f);

    public object show_creagui_entertextdialog;

    public string creagui_textfield_entertextdialog = "";

    public ICallable okfunc_entertextdialog;

    public string creagui_entertextdialog_message = "Enter Text Here:";

    /// <summary>
    /// A 480 by 480 square at (160, 200).
    /// </summary>
    public Rect creagui_tips_wnd = new Rect(160f, 200f, 480f, 480f);

    [System.NonSerialized]
    public static Texture2D creagui_tips_image;

    /// <summary>
    /// The only tips field stored per instance; the other tips fields are static.
    /// </summary>
    public bool creagui_tips_dontshow_cb = false;

    [System.NonSerialized]
    public static bool show_creagui_tips = false;

    [System.NonSerialized]
    public static string creagui_tips_message = "";

    [System.NonSerialized]
    public static bool show_yes_no_buttons = false;

    [System.NonSerialized]
    public static bool show_creagui_tips_dialog = false;

    [System.NonSerialized]
    public static ICallable yesfunc_creagui_tipsDialog;

    [System.NonSerialized]
    public static ICallable nofunc_creagui_tipsDialog;

    [System.NonSerialized]
    public static ICallable okfunc_creagui_tipsDialog;

    [System.NonSerialized]
    public static ICallable turn_off_tips_function;

    public GUISkin CUSTOM_GUI_SKIN;

    [System.NonSerialized]
    public static Texture2D creagui_lineTex;

    public Texture2D lastCropTex;

    /// <summary>
    /// Fields prefixed crea_listbox_ hold one list box: a scroll position, an array that is null
    /// until assigned, a show flag defaulting to false, a 200 by 200 rect and a return callback.
    /// </summary>
    public Vector2 crea_listbox_scrollPosition = new Vector2(0f, 0f);

    public string[] crea_listbox_array;

    public bool crea_listbox_showListBox = false;

    public Rect crea_listbox_rect = new Rect(10f, 100f, 200f, 200f);

    public ICallable crea_listbox_return_function;


    /// <summary>
    /// The texture chooser window is 480 by 620, and its grid rect is 400 by 500 at (80, 200).
    /// </summary>
    public Rect rect_texture_chooser_wnd = new Rect(500f, 80f, 480f, 620f);

    public bool creagui_show_texture_chooser = false;

    public bool creagui_iconGrid_track_mouse_texture_chooser_cre = false;

    public Rect icongrid_texture_chooser_cre_Rect = new Rect(80.0f, 200.0f, 400.0f, 500.0f);

    public Texture2D[] icongrid_texture_chooser_cre_icons;

    public Vector2 icongrid_texture_chooser_cre_scrollPosition = new Vector2(0.0f, 0.0f);

    /// <summary>
    /// Seven icons per row of 64 each give 448 per row.
    /// </summary>
    public int icongrid_texture_chooser_cre_icons_in_row = 7;

    public int icongrid_texture_chooser_cre_icons_width = 64;

    public ICallable crea_texture_chooser_ok_btn_function;

    public ICallable crea_texture_chooser_cancel_btn_function;

    public ICallable crea_texture_chooser_onChange_btn_function;

    public int crea_texture_chooser_last_selected_item;

    /// <summary>
    /// The texture_chooser_ ints repeat the unsuffixed icon grid ints declared earlier, plus
    /// texture_chooser_ig_i, so the chooser keeps its own copies.
    /// </summary>
    public int texture_chooser_icongrid_current_index = 0;

    public int texture_chooser_crea_iconGrid_old_y;

    public int texture_chooser_crea_iconGrid_delta_y;

    public int texture_chooser_crea_iconGrid_press_trigger;

    public int texture_chooser_crea_iconGrid_screenPos_y;

    public int texture_chooser_ig_i;

    public int texture_chooser_ig_row;

    public int texture_chooser_ig_col;

    public int texture_chooser_creagui_iconGrid_old_mouse2_y;

    /// <summary>
    /// No initializer, so the rect starts at zero position and zero size.
    /// </summary>
    public Rect creadyn_rect;

    public string creadyn_window_title = "DynamicWindow";

    public bool creadyn_useOwnSizeRect_bool = false;

    public ICallable creadyn_save_btn_function;

    public ICallable creadyn_cancel_btn_function;

    public ICallable creadyn_choose_texture_btn_function;

    public ICallable creadyn_onChange_function;

    public Texture2D[] creadyn_choosable_textures;

    public bool creadyn_enable_window_drag = false;

    public Vector2 creadyn_scrollPosition = new Vector2(0f, 0f);

    public bool creadyn_showDynamicList = true;

    /// <summary>
    /// These ArrayLists have no initializer and are not serialized, so each stays null until code
    /// creates it, unlike gui_clicks_array.
    /// </summary>
    public System.Collections.ArrayList creadyn_items_arr;

    public System.Collections.ArrayList creadyn_item_names_arr;

    public System.Collections.ArrayList creadyn_items_arr_bkp;

    public System.Collections.ArrayList creadyn_item_shader_prop_names_arr;

    public System.Collections.ArrayList creadyn_items_replaces_arr;

    public Texture2D creadyn_white_btn_img;

    public Texture2D creadyn_white_transp_btn_img;

    public int creadyn_current_changing_item_num;

    public object creadyn_current_changing_item;

    public Color creadyn_current_item_last_color;

    public Texture2D creadyn_current_item_last_texture;

    public Material creadyn_currentChangingMaterial;

    /// <summary>
    /// Both options default to true.
    /// </summary>
    public bool creadyn_realtime_changes = true;

    public bool creadyn_run_onchange_func_for_each_element_on_reset = true;

    public int creadyn_old_mouse_x;

    public int creadyn_old_mouse_y;

    public bool creadyn_changing_window_size = false;

    /// <summary>
    /// TextAnchor's default value is UpperLeft, its first enum member.
    /// </summary>
    public TextAnchor creadyn_tempAlign;

    public TextAnchor creadyn_tempAlignLast;

    public int gui_current_frame;

    public int listIndex;

    public int creagui_lastScreenW;

    public int creagui_lastScreenH;

    /// <summary>
    /// Starts at category 1, with an empty category text.
    /// </summary>
    public int current_furniture_icons_category = 1;

    public string current_furniture_icons_category_text = "";

    public Material floor_helper_material;

    /// <summary>
    /// The static materials are shared by all instances and never saved, while the fields with a
    /// trailing 1 are per-instance and serialized.
    /// </summary>
    [System.NonSerialized]
    public static Material walls_default_material;

    [System.NonSerialized]
    public static Material walls_transparent_material;

    public Material walls_default_material1;

    public Material walls_transparent_material1;

    public float old_length_slider;

    public float old_width_slider;

    public float old_height_slider;

    public int restoreWallsTexturesTrigger;

    public int openProjectTrigger;

    public string path_for_open_project_trigger = "";

    public string data_for_open_project_trigger = "";

    public bool open_project_from_data;

    public bool openProjTrigger_open_template;

    public Texture2D sizing_box_top_image;

    public Texture2D sizing_cylinder_top_image;

    /// <summary>
    /// Starts at 1 rather than the int default of 0.
    /// </summary>
    public int click_on_gui_check_index = 1;

    public Texture2D texture_icongrid_first_icon;

    public Texture2D texture_icongrid_second_icon;

    public ftp ftpClient;

    /// <summary>
    /// WWW is not serialized by Unity, so this field starts null.
    /// </summary>
    public WWW myExtIPWWW;

    public int changeFPSPositionWalkModeTrigger;

    /// <summary>
    /// Defaults are black for lines and white for selection.
    /// </summary>
    public Color line_normal_color = Color.black;

    public Color line_selection_color = Color.white;

    public Color squareLabelColor = Color.black;

    public GameObject MainGameObject;

    public float tiling_slider_w_old;

    public float tiling_slider_h_old;

    public bool first_time_height_editing_trigger = true;

    public int takeScreenshot_trigger;

    public int openUrlTrigger;

    public string openUrlTrigger_path;

    public GameObject currentFloor;

    public GameObject currentFloor_go_parent;

    public int pointIndex;

    /// <summary>
    /// The int array has no initializer and stays null until assigned.
    /// </summary>
    public int[] tris;

    public bool create_floor_base;

    public int incremental_time_from_start;

    public int tc_old;

    /// <summary>
    /// Created by its initializer on every instance and starts empty.
    /// </summary>
    public System.Collections.ArrayList touches_record_array = new System.Collections.ArrayList();

    public string myip;

    public bool addLineTrigger;

    public GameObject anim_go;


    public float old_mgo_localScale_y;

    public string project_to_delete;

    /// <summary>
    /// HideInInspector only hides the field from the Inspector; Unity still serializes it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public string tmp_saveas_fpath;

    public System.Collections.ArrayList saving_settings_arr;

    public System.Collections.ArrayList saving_names_arr;

    public GameObject samplefull;

    public Material selectionMaterial;

    public Color cam_bg_color_in_3d_mode;

    public float lines_offsetX;

    public float lines_offsetY;

    /// <summary>
    /// Both sizes and their old copies start at 1, so the pairs begin equal.
    /// </summary>
    public float lines_sizeX = 1f;

    public float lines_sizeY = 1f;

    public float lines_sizeX_old = 1f;

    public float lines_sizeY_old = 1f;

    public Rect plan_bounds;




    public int selectionDragModeLineArrayIndex;

    /// <summary>
    /// A rect at the origin that is 0.01 wide and 0.3 high.
    /// </summary>
    public Rect newLine = new Rect(0f, 0f, 0.01f, 0.3f);

    public bool drawing_line_trigger;

    public bool move_points_together_mode;

    /// <summary>
    /// An int with default 0. Three freezing-mode images are declared at the top.
    /// </summary>
    public int freezing_mode;

    public Texture2D camera_icon_2d;

    public Texture2D camera_icon_2d_2;

    public Texture2D camera_icon_2d_3;

    [UnityEngine.HideInInspector]
    public Texture2D temp_button_bg;

    [UnityEngine.HideInInspector]
    public Texture2D temp_button_bg_hover;

    public Texture2D line_points_buttons_bg;

    public Texture2D line_points_buttons_bg_freezed;

    public Texture2D line_points_in_square_buttons_bg;

    public GameObject lastSelectedObject;

    public string currentDrawingLineSize;

    public float tmp_lx;

    public float tmp_ly;

    public int new_created_line_count;

    public int old_line_count;

    public float fps_speed = 1f;

    public Vector2 touch_center_last_point_for_zoom = new Vector2(0.0f, 0.0f);

    public bool square_drawing_mode;

    public string currentDrawingSquare;

    /// <summary>
    /// These ArrayLists have no initializer, so each is null until code creates it.
    /// </summary>
    public System.Collections.ArrayList currentRoomSquare;

    public System.Collections.ArrayList currentRoomWhatLinePoints;

    public GameObject hiddenAutoFloorsGo;

    /// <summary>
    /// A static counterpart to the instance field hiddenAutoFloorsGo. The two are separate fields,
    /// and this one is shared by all instances.
    /// </summary>
    [System.NonSerialized]
    public static GameObject hiddenAutoFloorsGo1;

    public System.Collections.ArrayList alreadyUsedQuads;

    public System.Collections.ArrayList allRooms;

    public System.Collections.ArrayList currentRoom;

    public GameObject firstQuad;

    public GameObject[] gos;

    public GameObject fpsmobile;

    public GameObject fpsPC;

    public GameObject maincamera;

    public Mesh floor_mesh;

    public AudioClip pop_sound;

    public AudioClip sound2;

    public AudioClip sound3;

    public AudioClip sound4;

    public AudioClip sound5;

    public AudioClip sound6_door;

    public AudioClip sound7_music1;

    public Texture2D floor_tip_img;


    public Texture2D vatirmaark;

    /// <summary>
    /// Fields prefixed copied__ form one group of captured values; most have no initializer and
    /// start at type defaults.
    /// </summary>
    public bool was_copied;

    public bool copied__nonstandard_texture_used_now;

    public int copied__nonstandard_texture_number;

    public string copied__texture_from_disk_path;

    /// <summary>
    /// Starts as transparent black (0, 0, 0, 0) unless assigned.
    /// </summary>
    public Color copied__object_color;

    public float copied__tiling_slider_w;

    public float copied__tiling_slider_h;

    public Texture2D copied__object_texture;

    public float copied__object_collider_size_if_wall;

    public GameObject last_go;

    /// <summary>
    /// Hidden from the Inspector but still serialized, with a default of 0.
    /// </summary>
    [UnityEngine.HideInInspector]
    public int currentUndoPos;

    /// <summary>
    /// Separate from gui_clicks_array; both are empty ArrayLists created by their initializers.
    /// </summary>
    public System.Collections.ArrayList clicks_array = new System.Collections.ArrayList();

    /// <summary>
    /// Defaults to false; the feedback strings below start empty.
    /// </summary>
    public bool send_with_gmail = false;

    public string lastFeedbackMessage = "";

    public string lastFeedbackEmail = "";

    /// <summary>
    /// Starts empty until a name is stored.
    /// </summary>
    public string lastDownloadedSessionName = "";

    /// <summary>
    /// No initializer; null until a listener is assigned.
    /// </summary>
    public AudioListener audlistener_main;

    public GameObject semaniptmp;

    public GameObject maincamtmp;
}
