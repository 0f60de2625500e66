/*
 * Stores the app's user-facing text in public static string and string-array fields, and fills
 * them with one language at a time. setLang chooses the language and calls one of eight set
 * methods, each of which overwrites the whole table with that language's text. For a negative
 * index it uses the device's Unity system language; for 0 to 7 it uses a fixed index-to-method
 * mapping. Every field is null until the first set method runs, so one of them must be called
 * before any text is read. Readers get whatever the last call wrote, and a value copied out before
 * a switch keeps the old language.
 */
using UnityEngine;

/// <summary>
/// The class is static, so the app has a single shared text table and there is nothing to construct
/// or pass around. The fields are public and writable, so any code may change one label directly.
/// The next set method call replaces that change with the language's own text, because each setter
/// assigns every field again.
/// </summary>
public static class Localization {
/// <summary>
/// Like every field below, this one is null until a set method runs, because static reference
/// fields default to null. Concatenating a null string adds nothing and does not throw, but calling
/// a method on it, such as Length or Trim, throws a NullReferenceException. In the code shown, the
/// set methods are the only places that write these fields.
/// </summary>
[System.NonSerialized]
public static string object_properties_wnd;
/// <summary>
/// In all eight set methods, this field holds the same word as toggle_freeze_wnd_close_btn,
/// element74_copy77281, hide_walls_props_wnd and element199. Changing one hide label's wording for
/// a language means finding every one of these fields in that language's method.
/// </summary>
[System.NonSerialized]
public static string hide_object_props_wnd_btn;
/// <summary>
/// choose_texture_btn always equals element76_copy77281, and choose_color_btn always equals
/// element77_copy77281, in every language method. The two pairs live under separate names, so the
/// texture and colour words must be kept in step by hand.
/// </summary>
[System.NonSerialized]
public static string choose_texture_btn;
[System.NonSerialized]
public static string choose_color_btn;
/// <summary>
/// Every set method assigns an empty string to toppanel_wnd, please_wait_wnd, templates_wnd,
/// fast_actions_wnd, bottom_menu_wnd_2d, line_drawing_helper_wnd, square_drawing_helper_wnd and
/// floor_drawing_helper_wnd. They are still written each time, so after any set call they are empty
/// rather than null.
/// </summary>
[System.NonSerialized]
public static string toppanel_wnd;
/// <summary>
/// element102 is empty in every language. Because it is assigned explicitly, it is empty rather
/// than null after a set call, and string operations on it are allowed.
/// </summary>
[System.NonSerialized]
public static string element102;
/// <summary>
/// element110, element113 and element115 carry the length, width and height words, each followed by
/// a colon. element138 to element140, and element168/element169, repeat the same words under other
/// names, and each is filled on its own.
/// </summary>
[System.NonSerialized]
public static string element110;
[System.NonSerialized]
public static string element113;
[System.NonSerialized]
public static string element115;
[System.NonSerialized]
public static string please_wait_wnd;
/// <summary>
/// The waiting message is kept in element132, not in please_wait_wnd, which stays empty in every
/// language.
/// </summary>
[System.NonSerialized]
public static string element132;
[System.NonSerialized]
public static string walls_properties_wnd;
/// <summary>
/// changeWalls_height_btn and changeWalls_depth_btn receive text only in setRU. The other seven
/// methods set them to empty strings, so in those languages these labels show nothing.
/// </summary>
[System.NonSerialized]
public static string changeWalls_height_btn;
[System.NonSerialized]
public static string changeWalls_depth_btn;
[System.NonSerialized]
public static string hide_walls_props_wnd;
[System.NonSerialized]
public static string some_properties_wnd;
[System.NonSerialized]
public static string element74_copy77281;
[System.NonSerialized]
public static string element76_copy77281;
[System.NonSerialized]
public static string element77_copy77281;
[System.NonSerialized]
public static string templates_wnd;
/// <summary>
/// tmpl_wnd_new_project_btn and tmpl_wnd_new_project_btn_c16030 receive identical text in all eight
/// methods.
/// </summary>
[System.NonSerialized]
public static string tmpl_wnd_new_project_btn;
/// <summary>
/// element214, element215, element216, element221 and element227 are non-empty only in setRU, and
/// the other languages write empty strings. element213 is filled in every language.
/// </summary>
[System.NonSerialized]
public static string element213;
[System.NonSerialized]
public static string element214;
[System.NonSerialized]
public static string element215;
[System.NonSerialized]
public static string element216;
[System.NonSerialized]
public static string element221;
[System.NonSerialized]
public static string element227;
/// <summary>
/// tmpl_wnd_open_project_btn matches element247 in every language, but not the separate open field.
/// For example, setFR gives these two "ouvert" while open gets "Ouvrir", and setGE gives "offen"
/// against "Öffnen".
/// </summary>
[System.NonSerialized]
public static string tmpl_wnd_open_project_btn;
/// <summary>
/// element243 through element257 hold the short command words: exit, save, save as, new, open,
/// settings, walk, overview, screenshot, delete, transparency, duplicate, properties and add. They
/// are filled in every language.
/// </summary>
[System.NonSerialized]
public static string element243;
[System.NonSerialized]
public static string element244;
[System.NonSerialized]
public static string element245;
[System.NonSerialized]
public static string element246;
[System.NonSerialized]
public static string element247;
[System.NonSerialized]
public static string element248;
[System.NonSerialized]
public static string element249;
[System.NonSerialized]
public static string element250;
[System.NonSerialized]
public static string element251;
[System.NonSerialized]
public static string element253;
[System.NonSerialized]
public static string element254;
[System.NonSerialized]
public static string element255;
[System.NonSerialized]
public static string element256;
[System.NonSerialized]
public static string element257;
/// <summary>
/// toggle_freeze_wnd, element272 and element260 hold the same freeze word in every set method.
/// </summary>
[System.NonSerialized]
public static string toggle_freeze_wnd;
[System.NonSerialized]
public static string toggle_freeze_wnd_close_btn;
/// <summary>
/// A suffix does not mean a field shares its base name's text. element200 holds the word for lines,
/// while element200_copy29005 holds the word for furniture, and element201 (camera) and
/// element201_copy29005 differ in the same way.
/// </summary>
[System.NonSerialized]
public static string element200_copy29005;
[System.NonSerialized]
public static string element201_copy29005;
[System.NonSerialized]
public static string element202_copy29005;
[System.NonSerialized]
public static string element272;
[System.NonSerialized]
public static string close_walk_mode_btn;
[System.NonSerialized]
public static string fast_actions_wnd;
/// <summary>
/// Each set method replaces this with a newly allocated array of length 1 whose single entry is an
/// empty string. Code that saved the previous array reference keeps pointing at the old array, and
/// writes into it do not reach the new one.
/// </summary>
[System.NonSerialized]
public static string[] fast_actions_list_arr;
/// <summary>
/// fast_actions_turn_off_btn is "&lt;" and fast_actions_turn_on_btn is "&gt;" in every language, so
/// these two never change on a switch.
/// </summary>
[System.NonSerialized]
public static string fast_actions_turn_off_btn;
[System.NonSerialized]
public static string fast_actions_turn_on_btn;
/// <summary>
/// element370 is translated in all eight methods. element380 and element384 have text only in setRU
/// and are empty elsewhere.
/// </summary>
[System.NonSerialized]
public static string element370;
[System.NonSerialized]
public static string element380;
[System.NonSerialized]
public static string element384;
/// <summary>
/// log_wnd, element404 and element405 are non-empty only in setRU. log_txt is empty in every
/// language.
/// </summary>
[System.NonSerialized]
public static string log_wnd;
[System.NonSerialized]
public static string log_txt;
[System.NonSerialized]
public static string element404;
[System.NonSerialized]
public static string element405;
/// <summary>
/// generate_floor_wnd holds the title, element411 the explanation, and element412 to element414 the
/// three choices. In every language element415 holds exactly the same text as dialog_cancel.
/// </summary>
[System.NonSerialized]
public static string generate_floor_wnd;
[System.NonSerialized]
public static string element411;
[System.NonSerialized]
public static string element412;
[System.NonSerialized]
public static string element413;
[System.NonSerialized]
public static string element414;
[System.NonSerialized]
public static string element415;
/// <summary>
/// element420 and element421 receive text only in setRU and are empty in the other seven methods.
/// </summary>
[System.NonSerialized]
public static string element420;
[System.NonSerialized]
public static string element421;
[System.NonSerialized]
public static string bottom_menu_wnd_2d;
[System.NonSerialized]
public static string line_drawing_helper_wnd;
/// <summary>
/// element128_copy39302 and finish_floor_btn carry the same finish word in every language.
/// </summary>
[System.NonSerialized]
public static string element128_copy39302;
/// <summary>
/// add_line_label_copy22919 holds the size word, while add_line_label_copy22919_c29777 holds a
/// points-count caption. That caption does not always match pointnumber_label: in setEN it is
/// "Amount of points:" against "Number of points:".
/// </summary>
[System.NonSerialized]
public static string add_line_label_copy22919;
/// <summary>
/// toggle_visibility_wnd and element2567899 hold the same visibility word in all eight methods.
/// </summary>
[System.NonSerialized]
public static string toggle_visibility_wnd;
[System.NonSerialized]
public static string element199;
[System.NonSerialized]
public static string element200;
[System.NonSerialized]
public static string element201;
[System.NonSerialized]
public static string element202;
[System.NonSerialized]
public static string element2567899;
/// <summary>
/// element260 to element265 hold freeze, walls, delete, duplicate, snap and draw. element261 equals
/// usr_walls in every language.
/// </summary>
[System.NonSerialized]
public static string element260;
[System.NonSerialized]
public static string element261;
[System.NonSerialized]
public static string element262;
[System.NonSerialized]
public static string element263;
[System.NonSerialized]
public static string element264;
[System.NonSerialized]
public static string element265;
/// <summary>
/// element407 and element407_c29777 match element406 in every language, and element408 and
/// element408_c29777 match clear_floor_btn. That gives one cancel word and one start-over word
/// shared by five fields.
/// </summary>
[System.NonSerialized]
public static string element407;
[System.NonSerialized]
public static string element408;
[System.NonSerialized]
public static string square_drawing_helper_wnd;
[System.NonSerialized]
public static string element408_c29777;
[System.NonSerialized]
public static string element407_c29777;
[System.NonSerialized]
public static string add_line_label_copy22919_c29777;
/// <summary>
/// element428 to element430 hold the area, clear-all and update-all words, and are filled in every
/// language.
/// </summary>
[System.NonSerialized]
public static string element428;
[System.NonSerialized]
public static string element429;
[System.NonSerialized]
public static string element430;
/// <summary>
/// back_btn_frame2, the element58 variants, back_button_in_projmenu, element336, element441 and
/// element441_c43353 get the back word in every language. back_btn_53366, back_btn_53366_c4296,
/// back_button_c554326 and back_button_c6877806 get it only in setRU.
/// </summary>
[System.NonSerialized]
public static string back_btn_frame2;
/// <summary>
/// element129, element129_copy88606, element129_copy88606_c93990 and element90 are empty strings in
/// every set method.
/// </summary>
[System.NonSerialized]
public static string element129;
/// <summary>
/// start_floor_btn receives the same text as element201_copy29005 in every language.
/// </summary>
[System.NonSerialized]
public static string start_floor_btn;
[System.NonSerialized]
public static string element90;
/// <summary>
/// back_btn_53366, element94, element94_copy52609, element192, element204 and element207 are
/// non-empty only in setRU. The usr_2dmspeed, usr_linesize, usr_linesnap2d, usr_3dmspeed and
/// usr_resetsettings fields carry similar settings wording in every language.
/// </summary>
[System.NonSerialized]
public static string back_btn_53366;
[System.NonSerialized]
public static string element94;
[System.NonSerialized]
public static string element94_copy52609;
[System.NonSerialized]
public static string element192;
[System.NonSerialized]
public static string element204;
[System.NonSerialized]
public static string element207;
/// <summary>
/// element299 is filled in every language. In setRU it equals element326, but element326 is empty
/// in the other methods.
/// </summary>
[System.NonSerialized]
public static string element299;
[System.NonSerialized]
public static string element325;
[System.NonSerialized]
public static string element58_copy96709;
/// <summary>
/// element100 has text only in setRU and is empty in the other seven methods.
/// </summary>
[System.NonSerialized]
public static string element100;
/// <summary>
/// window_create_cubes is the title for the length, width and height inputs that follow. element144
/// to element146 are three separate unit labels that get the same text within each language.
/// </summary>
[System.NonSerialized]
public static string window_create_cubes;
[System.NonSerialized]
public static string element138;
[System.NonSerialized]
public static string element139;
[System.NonSerialized]
public static string element140;
[System.NonSerialized]
public static string element144;
[System.NonSerialized]
public static string element145;
[System.NonSerialized]
public static string element146;
[System.NonSerialized]
public static string element58_copy96709_copy22145;
/// <summary>
/// element174, element175 and element176 get one identical word per language. element195 starts
/// with a space only in setRU, so its padding varies by language.
/// </summary>
[System.NonSerialized]
public static string element174;
[System.NonSerialized]
public static string element175;
[System.NonSerialized]
public static string element176;
[System.NonSerialized]
public static string element195;
[System.NonSerialized]
public static string element129_copy88606;
/// <summary>
/// element16534nbok, textures_wnd_ok_btn and dialog_ok get the same text in every language, for
/// example "OK" in setEN and "bien" in setFR.
/// </summary>
[System.NonSerialized]
public static string element16534nbok;
[System.NonSerialized]
public static string element168;
[System.NonSerialized]
public static string element169;
[System.NonSerialized]
public static string element58_c655743;
/// <summary>
/// vkladka_std_textures and element352 swap meaning against their _c93990 twins.
/// vkladka_std_textures holds the custom-textures words and vkladka_std_textures_c93990 holds the
/// standard-texture words, and element352/element352_c93990 reverse the same way.
/// </summary>
[System.NonSerialized]
public static string vkladka_std_textures;
[System.NonSerialized]
public static string element352;
[System.NonSerialized]
public static string element58_copy96709_copy62191;
[System.NonSerialized]
public static string element58_copy96709_copy62191_c76656;
/// <summary>
/// feedback_email_field, feedback_message_field, feedback_attach_img_cb and feedback_attach_prj_cb
/// are empty in every language. The visible captions are in element289, element290, element418 and
/// element419, and the send word is in feedback_send_btn.
/// </summary>
[System.NonSerialized]
public static string support_feedback_wnd;
[System.NonSerialized]
public static string feedback_email_field;
[System.NonSerialized]
public static string element289;
[System.NonSerialized]
public static string element290;
[System.NonSerialized]
public static string feedback_attach_img_cb;
[System.NonSerialized]
public static string feedback_send_btn;
[System.NonSerialized]
public static string feedback_attach_prj_cb;
[System.NonSerialized]
public static string feedback_message_field;
[System.NonSerialized]
public static string element418;
[System.NonSerialized]
public static string element419;
/// <summary>
/// element302 and element316 are empty in every language. element207_c4296 through element344,
/// between them, have text only in setRU.
/// </summary>
[System.NonSerialized]
public static string element302;
[System.NonSerialized]
public static string element207_c4296;
[System.NonSerialized]
public static string back_btn_53366_c4296;
[System.NonSerialized]
public static string element309;
[System.NonSerialized]
public static string element310;
[System.NonSerialized]
public static string element311;
[System.NonSerialized]
public static string element301_c4296;
[System.NonSerialized]
public static string element312;
[System.NonSerialized]
public static string element313;
[System.NonSerialized]
public static string element315;
[System.NonSerialized]
public static string element326;
[System.NonSerialized]
public static string element327;
[System.NonSerialized]
public static string element328;
/// <summary>
/// In setRU, element309 and element313 end with a space, and element328 and element327 hold the
/// rest of each phrase. usr_setcamtosel and usr_usefilebrowser hold the same two phrases as single
/// strings in every language.
/// </summary>
[System.NonSerialized]
public static string element344;
[System.NonSerialized]
public static string element316;
[System.NonSerialized]
public static string element301_c39454;
[System.NonSerialized]
public static string element299_c39454;
/// <summary>
/// Every set method stores a new three-entry array here, so its Length is 3 whichever language was
/// set last. The entries are non-empty only in setRU.
/// </summary>
[System.NonSerialized]
public static string[] my_projects_list_arr;
[System.NonSerialized]
public static string tmpl_wnd_new_project_btn_c16030;
/// <summary>
/// back_button_in_projmenu receives the back word in every language, unlike the numbered
/// back-button variants that are filled only by setRU.
/// </summary>
[System.NonSerialized]
public static string back_button_in_projmenu;
/// <summary>
/// element440 and element443 get identical text in all eight methods.
/// </summary>
[System.NonSerialized]
public static string element440;
/// <summary>
/// Here clear_floor_btn, pointnumber_label and finish_floor_btn hold the start-over, points-count
/// and finish words, while floor_drawing_helper_wnd stays empty.
/// </summary>
[System.NonSerialized]
public static string floor_drawing_helper_wnd;
[System.NonSerialized]
public static string clear_floor_btn;
[System.NonSerialized]
public static string pointnumber_label;
[System.NonSerialized]
public static string finish_floor_btn;
[System.NonSerialized]
public static string element406;
/// <summary>
/// element333 is empty in every language. element334 holds the screenshot-saved message in all
/// eight.
/// </summary>
[System.NonSerialized]
public static string element333;
[System.NonSerialized]
public static string element334;
[System.NonSerialized]
public static string element336;
[System.NonSerialized]
public static string element129_copy88606_c93990;
[System.NonSerialized]
public static string vkladka_std_textures_c93990;
[System.NonSerialized]
public static string element169_c93990;
[System.NonSerialized]
public static string element168_c93990;
[System.NonSerialized]
public static string textures_wnd_ok_btn;
[System.NonSerialized]
public static string element352_c93990;
[System.NonSerialized]
public static string element58_c655743_c54718;
[System.NonSerialized]
public static string back_button_c554326;
/// <summary>
/// online_session_list_arr and online_mail_list_arr each get a fresh one-entry array holding an
/// empty string from every set method.
/// </summary>
[System.NonSerialized]
public static string[] online_session_list_arr;
/// <summary>
/// what_to_open_session_wnd and element389 to element392 are non-empty only in setRU.
/// </summary>
[System.NonSerialized]
public static string what_to_open_session_wnd;
[System.NonSerialized]
public static string element389;
[System.NonSerialized]
public static string element390;
[System.NonSerialized]
public static string element391;
[System.NonSerialized]
public static string element392;
[System.NonSerialized]
public static string[] online_mail_list_arr;
[System.NonSerialized]
public static string back_button_c6877806;
/// <summary>
/// element434 holds the start word in every language. setEN, setGE, setJA and setCH all use the
/// same uppercase Latin "START".
/// </summary>
[System.NonSerialized]
public static string element434;
[System.NonSerialized]
public static string element441;
[System.NonSerialized]
public static string element443;
/// <summary>
/// my_projects_delete_list_arr gets a one-entry array with an empty string in every language.
/// element445 holds the prompt for choosing a project to delete.
/// </summary>
[System.NonSerialized]
public static string[] my_projects_delete_list_arr;
/// <summary>
/// element446 is empty in every language, and element447 is filled in all eight. element448 has
/// text only in setRU.
/// </summary>
[System.NonSerialized]
public static string element445;
[System.NonSerialized]
public static string element446;
[System.NonSerialized]
public static string element447;
[System.NonSerialized]
public static string element448;
[System.NonSerialized]
public static string element441_c43353;
/// <summary>
/// The dialog_ fields hold the button and caption words. Their case varies per method, for example
/// dialog_no is uppercase and dialog_save is not.
/// </summary>
[System.NonSerialized]
public static string dialog_dontshowtips;
[System.NonSerialized]
public static string dialog_no;
[System.NonSerialized]
public static string dialog_cancel;
[System.NonSerialized]
public static string dialog_ok;
[System.NonSerialized]
public static string dialog_save;
[System.NonSerialized]
public static string dialog_settings;
[System.NonSerialized]
public static string dialog_reset;
[System.NonSerialized]
public static string dialog_yes;
[System.NonSerialized]
public static string dialog_tip;
/// <summary>
/// chose_file ends with a period followed by a space in every language, so text appended directly
/// after it starts one space away from the period.
/// </summary>
[System.NonSerialized]
public static string chose_file;
[System.NonSerialized]
public static string access_denied;
/// <summary>
/// filter ends with a colon and a space in every language. Appending "png" gives "Filter: png" in
/// setEN.
/// </summary>
[System.NonSerialized]
public static string filter;
/// <summary>
/// cancel, open and save are separate from usr_cancel, dialog_save and element244. Their values can
/// differ: setGE writes "Sparen" to save but "Speichern" to dialog_save.
/// </summary>
[System.NonSerialized]
public static string cancel;
[System.NonSerialized]
public static string open;
[System.NonSerialized]
public static string save;
/// <summary>
/// palette ends with a colon and a space in most languages. setFR writes "Votre couleur" with
/// neither, so anything appended there follows the last letter directly.
/// </summary>
[System.NonSerialized]
public static string palette;
[System.NonSerialized]
public static string rgba_sliders;
/// <summary>
/// dopdialogs_choosetexture, dopdialogs_crop and dopdialogs_newnumber are captions for texture
/// selection, image cropping and number entry, and are filled in every language.
/// </summary>
[System.NonSerialized]
public static string dopdialogs_choosetexture;
[System.NonSerialized]
public static string dopdialogs_crop;
[System.NonSerialized]
public static string dopdialogs_newnumber;
/// <summary>
/// The usr_ action fields from usr_rotate180 to usr_generatefloor hold the short action names, and
/// each is filled in all eight methods.
/// </summary>
[System.NonSerialized]
public static string usr_rotate180;
[System.NonSerialized]
public static string usr_rotate90;
[System.NonSerialized]
public static string usr_placetocenter;
[System.NonSerialized]
public static string usr_placetocorner;
[System.NonSerialized]
public static string usr_placeonsurface;
[System.NonSerialized]
public static string usr_rise;
[System.NonSerialized]
public static string usr_sink;
[System.NonSerialized]
public static string usr_placebypushing;
[System.NonSerialized]
public static string usr_cantseeselected;
[System.NonSerialized]
public static string usr_selectprevious;
[System.NonSerialized]
public static string usr_surroundwithchairs;
[System.NonSerialized]
public static string usr_randtexture;
[System.NonSerialized]
public static string usr_objectinfo;
[System.NonSerialized]
public static string usr_generatefloor;
/// <summary>
/// The usr_tip_ fields hold whole tip sentences. Apostrophes sit directly inside the double-quoted
/// literals, which C# allows without escaping.
/// </summary>
[System.NonSerialized]
public static string usr_tip_2joystic;
[System.NonSerialized]
public static string usr_tip_awsd;
[System.NonSerialized]
public static string usr_tip_floorfrezed;
[System.NonSerialized]
public static string usr_tip_movefur;
[System.NonSerialized]
public static string usr_tip_snap;
[System.NonSerialized]
public static string usr_tip_pointsfirst;
[System.NonSerialized]
public static string usr_tip_testver;
[System.NonSerialized]
public static string usr_tip_hello;
[System.NonSerialized]
public static string usr_tip_addbtn;
[System.NonSerialized]
public static string usr_tip_propsbtn;
[System.NonSerialized]
public static string usr_tip_freezebtn;
[System.NonSerialized]
public static string usr_tip_points;
/// <summary>
/// usr_wallheight and usr_wallthickness ask for values and name meters as the unit in every
/// language.
/// </summary>
[System.NonSerialized]
public static string usr_wallheight;
[System.NonSerialized]
public static string usr_wallthickness;
/// <summary>
/// usr_squaresarecleaned holds the message about cleared areas.
/// </summary>
[System.NonSerialized]
public static string usr_squaresarecleaned;
/// <summary>
/// usr_walls matches element261 and usr_furniture matches element202 in every language. usr_nothing
/// has no twin.
/// </summary>
[System.NonSerialized]
public static string usr_walls;
[System.NonSerialized]
public static string usr_furniture;
[System.NonSerialized]
public static string usr_nothing;
[System.NonSerialized]
public static string usr_brokentexturesalert;
/// <summary>
/// From usr_2dmspeed to usr_showfps, each field holds a whole settings label in every language.
/// This is unlike the numbered settings fields, most of which are filled only in setRU.
/// </summary>
[System.NonSerialized]
public static string usr_2dmspeed;
[System.NonSerialized]
public static string usr_linesize;
[System.NonSerialized]
public static string usr_linesnap2d;
[System.NonSerialized]
public static string usr_setcamtosel;
[System.NonSerialized]
public static string usr_showshadows;
[System.NonSerialized]
public static string usr_easycontrol;
[System.NonSerialized]
public static string usr_showtips;
[System.NonSerialized]
public static string usr_showstartscreen;
[System.NonSerialized]
public static string usr_usefilebrowser;
[System.NonSerialized]
public static string usr_showfps;
[System.NonSerialized]
public static string usr_resetsettings;
[System.NonSerialized]
public static string usr_about;
[System.NonSerialized]
public static string usr_deviceinfo;
/// <summary>
/// In setRU this value starts with four escaped U+200B characters. They are part of the string, so
/// it is not equal to the same text typed without them.
/// </summary>
[System.NonSerialized]
public static string usr_3dmspeed;
[System.NonSerialized]
public static string usr_raldeto;
/// <summary>
/// usr_cancel is separate from cancel, dialog_cancel and element406. Within one language they can
/// carry different words and different letter case.
/// </summary>
[System.NonSerialized]
public static string usr_cancel;
/// <summary>
/// The fields from usr_cantdelproj to usr_cantloadpicalert hold complete messages for failures,
/// confirmations and notices. Each is filled in all eight methods.
/// </summary>
[System.NonSerialized]
public static string usr_cantdelproj;
[System.NonSerialized]
public static string usr_cantmakefolderforproj;
[System.NonSerialized]
public static string usr_freeonlyoneproj;
[System.NonSerialized]
public static string usr_thanksforbuy;
[System.NonSerialized]
public static string usr_nointernet;
[System.NonSerialized]
public static string usr_overwriteproj;
[System.NonSerialized]
public static string usr_reallydelete;
[System.NonSerialized]
public static string usr_toofarfromcenter;
[System.NonSerialized]
public static string usr_unsavedprojreturn;
/// <summary>
/// usr_untitled holds a stand-alone word. setFR and setGE both assign the English "Untitled".
/// </summary>
[System.NonSerialized]
public static string usr_untitled;
[System.NonSerialized]
public static string usr_writenameofproj;
[System.NonSerialized]
public static string usr_nointernetscreenshot;
[System.NonSerialized]
public static string usr_myflatinhp;
[System.NonSerialized]
public static string usr_nointernet2;
[System.NonSerialized]
public static string usr_mailsended;
[System.NonSerialized]
public static string usr_reallyexit_mainmenu;
[System.NonSerialized]
public static string usr_reallyexit;
[System.NonSerialized]
public static string usr_cantloadpicalert;
/// <summary>
/// Whether a trailing space follows the colon depends on the language. setRU writes "Высота стен:
/// ", so appending "2.5" gives "Высота стен: 2.5", while setEN writes "Wall height:" and gives
/// "Wall height:2.5".
/// </summary>
[System.NonSerialized]
public static string usr_wallheightddd;
[System.NonSerialized]
public static string usr_wallthickddd;
[System.NonSerialized]
public static string usr_sizedyn;
/// <summary>
/// usr_pointquantitys ends with a space only in setRU. In setGE it has the same text as
/// pointnumber_label.
/// </summary>
[System.NonSerialized]
public static string usr_pointquantitys;
/// <summary>
/// Picks one set method and calls it, and does nothing else. Calling it again simply overwrites the
/// table. For example, setLang(3) and setLang(-1) on a German system both end in setGE.
/// </summary>
public static void setLang(int langIndex) {
	// A negative index means the device's own language is used. Any negative value, such as -1 or
	// -100, takes this branch.
	if (langIndex<0){
		// Compares Application.systemLanguage against seven languages in turn. All three Chinese
		// enum values lead to setCH, and any language not listed, such as Italian, falls through
		// to setEN. This branch therefore always calls exactly one set method.
		if (Application.systemLanguage == SystemLanguage.Russian){setRU();}
		else if (Application.systemLanguage == SystemLanguage.English){setEN();}
		else if (Application.systemLanguage == SystemLanguage.French){setFR();}
		else if (Application.systemLanguage == SystemLanguage.German){setGE();}
		else if (Application.systemLanguage == SystemLanguage.Spanish){setSP();}
		else if (Application.systemLanguage == SystemLanguage.Portuguese){setPO();}
		else if (Application.systemLanguage == SystemLanguage.Japanese){setJA();}
		else if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){setCH();}
		else {setEN();}
	}
	else
	{
		// 0 to 7 map to setRU, setEN, setFR, setGE, setSP, setPO, setJA and setCH, the same order
		// the methods appear in. An index of 8 or more matches no branch and changes nothing, so
		// the fields stay as they were, or stay null if no setter has run yet.
		if (langIndex==0){setRU();}
		else if (langIndex==1){setEN();}
		else if (langIndex==2){setFR();}
		else if (langIndex==3){setGE();}
		else if (langIndex==4){setSP();}
		else if (langIndex==5){setPO();}
		else if (langIndex==6){setJA();}
		else if (langIndex==7){setCH();}
	}
}
/// <summary>
/// Fills every field with Russian text. This is the only method that gives text to the numbered
/// settings, log and session fields, which the other seven set to empty strings.
/// </summary>
public static void setRU() {
// Each assignment replaces the field's reference. A string read before this call keeps the earlier
// language's text.
object_properties_wnd = "Свойства объекта";
hide_object_props_wnd_btn = "Скрыть";
choose_texture_btn = "Текстура";
choose_color_btn = "Цвет";
// Even fields that end up empty are assigned here, so after this method no field is left null.
toppanel_wnd = "";
element102 = "";
element110 = "Длина:";
element113 = "Ширина:";
element115 = "Высота:";
please_wait_wnd = "";
// This is the one visible waiting message, because please_wait_wnd above it is set to an empty
// string.
element132 = "Пожалуйста, подождите.";
walls_properties_wnd = "Свойства стен";
changeWalls_height_btn = "Высота стен";
changeWalls_depth_btn = "Толщина стен";
hide_walls_props_wnd = "Скрыть";
some_properties_wnd = "Свойства";
element74_copy77281 = "Скрыть";
element76_copy77281 = "Текстура";
element77_copy77281 = "Цвет";
templates_wnd = "";
tmpl_wnd_new_project_btn = "Новый проект";
element213 = "Шаблоны";
element214 = "Тестовые функции";
// element215 and element216 mix Russian with a Latin word, and element221 is Latin only. Each of
// the other languages sets these three fields to empty strings.
element215 = "Доб rigidbody";
element216 = "Убр rigidbody";
element221 = "Device info";
element227 = "Демо мебель";
tmpl_wnd_open_project_btn = "Открыть";
element243 = "Выход";
element244 = "Сохранить";
element245 = "Сохр. как";
element246 = "Новый";
element247 = "Открыть";
element248 = "Настройки";
element249 = "Ходить";
element250 = "Обзор";
element251 = "Скриншот";
element253 = "Удалить";
element254 = "Прозрачн.";
element255 = "Дублировать";
element256 = "Свойства";
element257 = "Добавить";
toggle_freeze_wnd = "Заморозить";
toggle_freeze_wnd_close_btn = "Скрыть";
element200_copy29005 = "Мебель";
element201_copy29005 = "Пол";
element202_copy29005 = "Двери, окна и др.";
element272 = "Заморозить";
close_walk_mode_btn = "Закрыть режим ходьбы";
fast_actions_wnd = "";
// A new one-element array is allocated on every call, so a previous language's array is never
// modified in place.
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "Быстрые действия";
element380 = "Онлайн статистика";
element384 = "Почта";
log_wnd = "Лог";
log_txt = "";
element404 = "X";
element405 = "Лог";
generate_floor_wnd = "Генерация пола";
element411 = "Если у вас уже есть пол, новый будет лежать поверх него, но вы можете выбрать другой вариант:";
element412 = "Создать поверх старого";
element413 = "Создать, удалив только сгенерированный";
element414 = "Создать, удалив ВЕСЬ старый пол";
element415 = "ОТМЕНА";
element420 = "Выделенный GO в лог";
element421 = "IDE";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "Закончить";
add_line_label_copy22919 = "Размер";
toggle_visibility_wnd = "Видимость";
element199 = "Скрыть";
element200 = "Линии";
element201 = "Камера";
element202 = "Мебель";
// element2567899 repeats toggle_visibility_wnd's word here, as it does in every language.
element2567899 = "Видимость";
element260 = "Заморозить";
element261 = "Стены";
element262 = "Удалить";
element263 = "Дублир.";
element264 = "Привязка";
element265 = "Рисовать";
element407 = "Отмена";
element408 = "Заново";
square_drawing_helper_wnd = "";
element408_c29777 = "Заново";
element407_c29777 = "Отмена";
add_line_label_copy22919_c29777 = "Количество точек:";
element428 = "Площадь";
element429 = "Удалить все";
element430 = "Обновить все";
back_btn_frame2 = "Назад";
element129 = "";
start_floor_btn = "Пол";
element90 = "";
back_btn_53366 = "Назад";
// element94 and element94_copy52609 are separate fields, and only this method fills them. In every
// other method both are empty.
element94 = "Скорость 3D манипуляторов: 0000";
element94_copy52609 = "Скорость 2D манипуляторов:";
element192 = "Размер линий в 2D:";
element204 = "Привязка линий по сетке в 2D:";
element207 = "Сбросить";
element299 = "Скорость манипуляторов";
element325 = "Прочее";
element58_copy96709 = "Назад";
element100 = "ПОМОЩЬ (Написатьтут FAQ)";
window_create_cubes = "Создать размерный объект";
element138 = "Длина:";
element139 = "Ширина:";
element140 = "Высота:";
element144 = "см";
element145 = "см";
element146 = "см";
element58_copy96709_copy22145 = "Назад";
element174 = "Задать";
element175 = "Задать";
element176 = "Задать";
// The leading space belongs to the value. Trimming or comparing element195 must take it into
// account, and the other languages have no such space.
element195 = " Задать все 3 размера";
element129_copy88606 = "";
element16534nbok = "ОК";
element168 = "Ширина:";
element169 = "Высота:";
element58_c655743 = "Назад";
vkladka_std_textures = "Свои текстуры";
element352 = "Стандартные текстуры";
element58_copy96709_copy62191 = "Назад";
element58_copy96709_copy62191_c76656 = "Назад";
support_feedback_wnd = "Обратная связь";
feedback_email_field = "";
element289 = "Ваш E-Mail: (для получения ответа)";
element290 = "Текст сообщения:";
feedback_attach_img_cb = "";
feedback_send_btn = "Отправить";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "Прикрепить картинку того что у вас сейчас на экране";
element419 = "Прикрепить ваш проект, который сейчас открыт";
element302 = "";
element207_c4296 = "Сбросить";
back_btn_53366_c4296 = "Назад";
// The trailing space lets element309 be followed directly by element328 without the words running
// together, as usr_setcamtosel shows with the full phrase.
element309 = "Наводить камеру на объект ";
element310 = "Показывать тени (может не поддерж.)";
element311 = "Упрощённое управление объектами";
element301_c4296 = "Прочее";
element312 = "Показывать подсказки";
// element313 also ends with a space before element327's part of the phrase, and usr_usefilebrowser
// holds both parts as one string.
element313 = "Сохранять и открывать проекты ";
element315 = "Показывать счётчик FPS";
element326 = "Скорость манипуляторов";
element327 = "файловым менеджером";
element328 = "при выделении";
// element344 is a single character here and empty in every other language.
element344 = "i";
element316 = "";
element301_c39454 = "Шаблоны";
element299_c39454 = "Мои проекты";
// Three entries are stored, matching the three empty entries the other methods store, so the array
// length is 3 in every language.
my_projects_list_arr = new string[]{"dfgdh", "fjfgj ghjghj", "fghgfh fghgf"};
tmpl_wnd_new_project_btn_c16030 = "Новый проект";
back_button_in_projmenu = "Назад";
element440 = "Удаление проектов";
floor_drawing_helper_wnd = "";
clear_floor_btn = "Заново";
pointnumber_label = "Кол-во точек:";
finish_floor_btn = "Закончить";
element406 = "Отмена";
element333 = "";
element334 = "Скриншот сохранён в папку Pictures. Теперь вы можете поделиться им в социальной сети!";
element336 = "Назад";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "Стандартные текстуры";
element169_c93990 = "Высота:";
element168_c93990 = "Ширина:";
textures_wnd_ok_btn = "ОК";
element352_c93990 = "Свои текстуры";
element58_c655743_c54718 = "Назад";
back_button_c554326 = "Назад";
// online_session_list_arr gets a fresh one-element array here as in every method, and the same
// holds for online_mail_list_arr further down.
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "Что открыть";
element389 = "Информацию";
element390 = "Проект";
element391 = "Закрыть";
element392 = "Запись действий";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "Назад";
element434 = "НАЧАТЬ";
element441 = "Назад";
element443 = "Удаление проектов";
my_projects_delete_list_arr = new string[]{""};
element445 = "Выберите проект, который  вы хотите удалить";
element446 = "";
// element447 is filled in every language, while element448 just after it has text only in this
// method.
element447 = "Для того, чтобы купить возможность сохранения, вы должны установить это приложение из Google Play.";
element448 = "Перейти в Google Play";
element441_c43353 = "Назад";
dialog_dontshowtips = "Не показывать подсказки";
dialog_no = "НЕТ";
dialog_cancel = "ОТМЕНА";
dialog_ok = "ОК";
dialog_save = "Сохранить";
dialog_settings = "Настройки";
dialog_reset = "Сбросить";
dialog_yes = "ДА";
dialog_tip = "Подсказка";
chose_file = "Выберите файл. ";
access_denied = "Доступ запрещён!";
filter = "Фильтр: ";
cancel = "Отмена";
open = "Открыть";
save = "Сохранить";
palette = "Ваш цвет: ";
rgba_sliders = "Ползунки RGBA";
dopdialogs_choosetexture = "Выберите текстуру";
dopdialogs_crop = "Обрезка изображения";
dopdialogs_newnumber = "Новое число:";
usr_rotate180 = "Повернуть на 180";
usr_rotate90 = "Повернуть на 90";
usr_placetocenter = "Поставить в центр";
usr_placetocorner = "Поставить в угол";
usr_placeonsurface = "Поставить на поверхность";
usr_rise = "Поднять";
usr_sink = "Опустить на пол";
usr_placebypushing = "Переместить нажатием";
usr_cantseeselected = "Не видно выделенный объект";
usr_selectprevious = "Выделить предыдущий";
usr_surroundwithchairs = "Окружить стульями";
usr_randtexture = "Случайная текстура";
usr_objectinfo = "Информация об объекте";
usr_generatefloor = "Сгенерировать пол";
usr_tip_2joystic = "Видите 2 джойстика по бокам? Прислоните к ним большие пальцы левой и правой руки. Левым джойстиком ходить, правым - вертеть головой.";
usr_tip_awsd = "Ходить вы можете клавишами A,W,S,D, а поворачиваться - мышкой.";
usr_tip_floorfrezed = "Пол сейчас заморожен. Для того чтобы вы смогли его выделять, воспользуйтесь кнопкой 'Заморозить'.";
usr_tip_movefur = "Чтобы случайно не подвинуть мебель или стены при редактировании, пользуйтесь кнопкой 'Заморозить'.";
usr_tip_snap = "Кнопка 'Привязка' даёт возможность двигать точки и линии отдельно или совместно с соседними.";
usr_tip_pointsfirst = "Ставьте точки по кругу. Последней точкой должна быть первая.";
usr_tip_testver = "Это тестовая версия нового приложения, поэтому пишите ваши мысли, замечания, проблемы в форму обратной связи справа и мы будем совершенствоваться!";
usr_tip_hello = "Привет! Я помогу вам пользоваться программой. Подсказки можно включать и выключать в настройках, но если вы здесь впервые, то советую их оставить!";
usr_tip_addbtn = "Кнопкой 'Добавить' (которая находится внизу справа) вы можете добавлять новую мебель в проект.";
usr_tip_propsbtn = "Кнопка 'Свойства' Отвечает за размеры выделенного объекта (мебели), цвета и текстуры.";
usr_tip_freezebtn = "Можно замораживать объекты кнопкой 'Заморозить', чтобы не мешали. Сейчас заморожен пол, поэтому вы не сможете его выделить, пока не разморозите";
usr_tip_points = "Ставьте точки по кругу. Если ошиблись, нажмите 'Заного'.";
usr_wallheight = "Введите высоту стен (в метрах).";
usr_wallthickness = "Введите толщину стен (в метрах).";
usr_squaresarecleaned = "Площади были очищены, так как они больше не актуальны.";
usr_walls = "Стены";
usr_furniture = "Мебель";
usr_nothing = "Ничего";
usr_brokentexturesalert = "Текстуры, помеченные красными вопросительными знаками не смогли загрузиться. Возможно у вас их нет.";
usr_2dmspeed = "Скорость 2D манипуляторов";
usr_linesize = "Размер линий в 2D";
usr_linesnap2d = "Привязка линий по сетке в 2D";
usr_setcamtosel = "Наводить камеру на объект при выделении";
usr_showshadows = "Показывать тени (может не поддерживается)";
usr_easycontrol = "Упрощённое управление объектами";
usr_showtips = "Показывать подсказки";
usr_showstartscreen = "Показать начальный экран с уроком";
usr_usefilebrowser = "Сохранять и открывать проекты файловым менеджером";
usr_showfps = "Показывать счётчик FPS";
usr_resetsettings = "Сбросить настройки до первоначальных";
usr_about = "О программе";
usr_deviceinfo = "Информация об устройстве";
// The escaped characters come before the visible words and count toward Length. In setRU,
// usr_3dmspeed.Length is four more than the visible words.
usr_3dmspeed = "\u200B\u200B\u200B\u200BСкорость 3D манипуляторов";
usr_raldeto = "Компания Raldeto";
usr_cancel = "Отмена";
usr_cantdelproj = "Не получается удалить проект.";
usr_cantmakefolderforproj = "Не могу создать папку для проектов. Программа будет работать неправильно!";
usr_freeonlyoneproj = "Бесплатно можно сохранить только 1 проект. Купить возможность сохраняться?";
usr_thanksforbuy = "Спасибо за покупку! Теперь вы можете сохранять неограниченное число проектов.";
usr_nointernet = "Нет связи с интернетом. Включите интернет и повторите попытку.";
usr_overwriteproj = "Такой проект уже существует. Заменить?";
usr_reallydelete = "Вы действительно хотите удалить этот проект?";
usr_toofarfromcenter = "Вы уехали далеко. Хотите вернуться ближе к центру?";
usr_unsavedprojreturn = "Ваш несохранённый проект возвращён.";
usr_untitled = "Без названия";
usr_writenameofproj = "Напишите имя вашего проекта";
usr_nointernetscreenshot = "Не получается загрузить скриншот. Убедитесь что у вас включен интернет.";
usr_myflatinhp = "Моя квартира в Houseplan 3D!";
usr_nointernet2 = "У вас выключен интернет. Включите его и попробуйте ещё раз.";
usr_mailsended = "Ваше письмо отправлено! Мы ответим вам как можно скорее.";
usr_reallyexit_mainmenu = "Вы действительно хотите выйти в главное меню? Несохранённый проект будет потерян.";
usr_reallyexit = "Вы действительно хотите выйти? Несохранённый проект будет потерян.";
usr_cantloadpicalert = "Не получается загрузить картинку";
// The trailing space in usr_wallheightddd, usr_wallthickddd, usr_sizedyn and usr_pointquantitys is
// part of each value in this method.
usr_wallheightddd = "Высота стен: ";
usr_wallthickddd = "Толщина стен: ";
usr_sizedyn = "Размер: ";
// usr_pointquantitys is the last field this method writes, the same as in each other set method,
// whose assignments follow the same field order.
usr_pointquantitys = "Количество точек: ";
}
/// <summary>
/// Writes the English text and is also the fallback setLang uses for any unlisted system language.
/// Fields that only setRU fills are set to empty strings here.
/// </summary>
public static void setEN() {
// Like the other six non-Russian methods, this one uses the same field order as setRU, so matching
// labels sit at the same position in each method.
object_properties_wnd = "object properties";
hide_object_props_wnd_btn = "Hide";
choose_texture_btn = "Texture";
choose_color_btn = "Color";
toppanel_wnd = "";
element102 = "";
element110 = "Length:";
element113 = "Width:";
element115 = "Height:";
please_wait_wnd = "";
element132 = "Please wait.";
walls_properties_wnd = "Wall properties";
// The wall-height and wall-depth button fields are empty in English. The wall prompts are in
// usr_wallheight and usr_wallthickness.
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "Hide";
some_properties_wnd = "properties";
element74_copy77281 = "Hide";
element76_copy77281 = "Texture";
element77_copy77281 = "Color";
templates_wnd = "";
tmpl_wnd_new_project_btn = "New project";
element213 = "Templates";
// element214 to element227, except element213, are empty in English.
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "Open";
element243 = "Exit";
element244 = "Save";
element245 = "Save as";
element246 = "New";
element247 = "Open";
element248 = "Settings";
element249 = "Walk";
element250 = "Overview";
element251 = "Screenshot";
element253 = "Delete";
element254 = "Transparency";
element255 = "Duplicate";
element256 = "Properties";
element257 = "Add";
toggle_freeze_wnd = "Freeze";
toggle_freeze_wnd_close_btn = "Hide";
element200_copy29005 = "Furniture";
element201_copy29005 = "Floor";
element202_copy29005 = "Doors, windows.";
element272 = "Freeze";
close_walk_mode_btn = "Close walk mode";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "Quick actions";
// element380 through element405 are empty here except log_txt, which is empty everywhere. The
// English log and statistics labels stay blank.
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "Floor generation";
element411 = "If you already have a floor, a new will lie on top of it, but you can choose another option:";
element412 = "New top of the old";
element413 = "Create new removing only generated";
element414 = "Create removing all the old floor";
element415 = "CANCEL";
// element420 and element421 are empty in this and every non-Russian method.
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "Finish";
add_line_label_copy22919 = "Size";
toggle_visibility_wnd = "Visibility";
element199 = "Hide";
element200 = "Lines";
element201 = "Camera";
element202 = "Furniture";
element2567899 = "Visibility";
element260 = "Freeze";
element261 = "Walls";
element262 = "Delete";
element263 = "Duplicate";
element264 = "Snap";
element265 = "Draw";
element407 = "Cancel";
element408 = "Anew";
square_drawing_helper_wnd = "";
element408_c29777 = "Anew";
element407_c29777 = "Cancel";
add_line_label_copy22919_c29777 = "Amount of points:";
element428 = "Square";
element429 = "Clear";
element430 = "Update all";
back_btn_frame2 = "Back";
element129 = "";
start_floor_btn = "Floor";
element90 = "";
// back_btn_53366 and the settings labels after it are empty here. The English settings text lives
// in the usr_ fields further down.
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "speed manipulators";
element325 = "";
element58_copy96709 = "Back";
element100 = "";
window_create_cubes = "Create a dimensional object";
element138 = "Length:";
element139 = "Width:";
// Holds the same text as the other height labels ("Height:"). It is assigned
// per field, so changing one label never changes another.
element140 = "Height:";
element144 = "cm";
element145 = "cm";
element146 = "cm";
element58_copy96709_copy22145 = "Back";
element174 = "Set";
element175 = "Set";
element176 = "Set";
element195 = "Set all 3 sizes";
element129_copy88606 = "";
element16534nbok = "OK";
element168 = "Width:";
element169 = "Height:";
element58_c655743 = "Back";
vkladka_std_textures = "Custom textures";
element352 = "Standard texture";
element58_copy96709_copy62191 = "Back";
element58_copy96709_copy62191_c76656 = "Back";
support_feedback_wnd = "Feedback";
feedback_email_field = "";
element289 = "Your E-Mail: (for a response)";
element290 = "Message text:";
feedback_attach_img_cb = "";
feedback_send_btn = "Send";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "Attach a picture of what you have now on the screen";
element419 = "Attach your project, which is now open";
element302 = "";
// element207_c4296 through element316 are all empty in English.
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "Templates";
element299_c39454 = "My projects";
// The English list keeps the three-entry length with empty entries.
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "New project";
back_button_in_projmenu = "Back";
element440 = "Deleting projects";
floor_drawing_helper_wnd = "";
clear_floor_btn = "Anew";
pointnumber_label = "Number of points:";
finish_floor_btn = "Finish";
element406 = "Cancel";
element333 = "";
element334 = "Screenshot saved to the Pictures folder. Now you can share it on a social network!";
element336 = "Back";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "Standard texture";
element169_c93990 = "Height:";
element168_c93990 = "Width:";
textures_wnd_ok_btn = "OK";
element352_c93990 = "Custom textures";
element58_c655743_c54718 = "Back";
// The session fields and their back button are empty in English.
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "START";
element441 = "Back";
element443 = "Deleting projects";
my_projects_delete_list_arr = new string[]{""};
element445 = "Select the project you want to delete";
element446 = "";
element447 = "In order to buy the ability to save, you must install this app from Google Play.";
// element448 is empty in English, even though element447 above it is filled.
element448 = "";
element441_c43353 = "Back";
dialog_dontshowtips = "Don't show tips";
dialog_no = "NO";
dialog_cancel = "CANCEL";
dialog_ok = "OK";
dialog_save = "Save";
// Several dialog_ words are lower-case here, such as dialog_settings and dialog_tip, while
// dialog_no, dialog_cancel and dialog_yes are uppercase.
dialog_settings = "settings";
dialog_reset = "Reset";
dialog_yes = "YES";
dialog_tip = "hint";
chose_file = "Select the file. ";
access_denied = "Access denied!";
filter = "Filter: ";
cancel = "Cancel";
open = "Open";
save = "Save";
palette = "Your color: ";
rgba_sliders = "RGBA sliders";
dopdialogs_choosetexture = "Select a texture";
dopdialogs_crop = "Crop the image";
dopdialogs_newnumber = "New number:";
usr_rotate180 = "Rotate 180";
usr_rotate90 = "Rotate 90";
usr_placetocenter = "Put in the center";
usr_placetocorner = "Put into a corner";
usr_placeonsurface = "Put on a surface";
usr_rise = "Put up";
usr_sink = "Drop on the floor";
usr_placebypushing = "move by pressing";
usr_cantseeselected = "I can not see the selected object";
usr_selectprevious = "Select the previous";
usr_surroundwithchairs = "Surround with chairs";
usr_randtexture = "Random texture";
usr_objectinfo = "Object information";
usr_generatefloor = "generate floor";
usr_tip_2joystic = "See 2 joystick on the sides? Lean upon them the thumbs left and right hands. The left joystick to go, right - to turn his head.";
usr_tip_awsd = "You can walk using A, W, S, D keys and turn your head using the mouse.";
usr_tip_floorfrezed = "Floor is now frozen. In order to select it, use the 'Freeze' button.";
usr_tip_movefur = "To avoid accidentally move the furniture or walls while editing, use the 'Freeze' button.";
usr_tip_snap = "'Snap' button allows you to move points and lines separately or together with the adjacent ones.";
usr_tip_pointsfirst = "Put points round. The last point should be the first.";
usr_tip_testver = "This is a test version of the new application, so write your thoughts, comments, problems in the feedback form on the right and we will improve!";
usr_tip_hello = "Hello! I will help you use the program. Tips can be switched on and off in the settings, but if you are here for the first time, I advise you to leave them!";
usr_tip_addbtn = "'Add' button (located at the bottom right), you can add new furniture to the project.";
usr_tip_propsbtn = "'Properties' button is responsible for the size of the selected object (furniture), color and texture.";
usr_tip_freezebtn = "You can freeze objects with the 'Freeze', so as not to interfere. Now the floor is frozen, so you can not select it until you unfreeze";
usr_tip_points = "Put points round. If you make a mistake, press the 'Anew' button.";
usr_wallheight = "Enter the height of the walls (in meters).";
usr_wallthickness = "Enter the thickness of the walls (in meters).";
usr_squaresarecleaned = "The areas have been cleared, as they are no longer relevant.";
usr_walls = "Walls";
usr_furniture = "Furniture";
usr_nothing = "Nothing";
usr_brokentexturesalert = "Textures, marked with a red question marks could not load. Maybe you do not.";
usr_2dmspeed = "2D manipulators Speed";
usr_linesize = "Line size in 2D";
usr_linesnap2d = "Snap lines to grid in 2D";
usr_setcamtosel = "Aim the camera at the subject while selected";
usr_showshadows = "Show shadows (can be unsupported)";
usr_easycontrol = "Simplified management of objects";
usr_showtips = "show Tooltips";
usr_showstartscreen = "Show startup screen with the lesson";
usr_usefilebrowser = "Save and open projects using file browser";
usr_showfps = "Show FPS counter";
usr_resetsettings = "Reset to original";
usr_about = "About the program";
usr_deviceinfo = "Device Information";
// Unlike setRU, the English usr_3dmspeed has no escaped characters before the words.
usr_3dmspeed = "3D Manipulator speed";
usr_raldeto = "Company Raldeto";
usr_cancel = "Сancel";
usr_cantdelproj = "Can not delete the project.";
usr_cantmakefolderforproj = "I can not create a folder for the project. The program will not work properly!";
usr_freeonlyoneproj = "You can save only one project for free. Buy an opportunity to save unlimited amount?";
usr_thanksforbuy = "Thank you for your purchase! Now you can save an unlimited number of projects.";
usr_nointernet = "No connection to the internet. Turn on the Internet and try again.";
usr_overwriteproj = "This project already exists. Replace?";
usr_reallydelete = "Are you sure you want to delete this project?";
usr_toofarfromcenter = "You went away. Do you want to come back closer to the center?";
usr_unsavedprojreturn = "Your unsaved project returned.";
usr_untitled = "Untitled";
usr_writenameofproj = "Write the name of your project";
usr_nointernetscreenshot = "Can not upload screenshot. Make sure you have enabled the Internet.";
usr_myflatinhp = "My apartment in Houseplan 3D!";
usr_nointernet2 = "You have turned off the Internet. Turn it on and try again.";
usr_mailsended = "Your letter has been sent! We will reply to you as soon as possible.";
usr_reallyexit_mainmenu = "Do you really want to go to the main menu? Unsaved project will be lost.";
usr_reallyexit = "Do you really want to leave? Unsaved project will be lost.";
usr_cantloadpicalert = "Can not upload a picture";
// There is no trailing space after the colon in the English usr_wallheightddd, usr_wallthickddd,
// usr_sizedyn and usr_pointquantitys.
usr_wallheightddd = "Wall height:";
usr_wallthickddd = "Wall thickness:";
usr_sizedyn = "Size:";
usr_pointquantitys = "Amount of points:";
}
/// <summary>
/// Writes the French text, called for index 2 or a French system language.
/// </summary>
public static void setFR() {
// Several French labels start with a lower-case letter, so any capitalisation has to be part of
// the stored text itself.
object_properties_wnd = "propriétés de l'objet";
hide_object_props_wnd_btn = "cacher";
choose_texture_btn = "texture";
choose_color_btn = "couleur";
toppanel_wnd = "";
element102 = "";
element110 = "longueur:";
element113 = "largeur:";
element115 = "hauteur:";
please_wait_wnd = "";
element132 = "S'il vous plaît attendre.";
walls_properties_wnd = "propriétés murs";
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "cacher";
some_properties_wnd = "propriétés";
element74_copy77281 = "cacher";
element76_copy77281 = "texture";
element77_copy77281 = "couleur";
templates_wnd = "";
tmpl_wnd_new_project_btn = "Le nouveau projet";
element213 = "modèles";
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "ouvert";
element243 = "sortie";
element244 = "Sauvegarder";
// element245 and the other toolbar words are assigned one by one, just as in the other language
// methods.
element245 = "Sauver comment";
element246 = "nouveau";
element247 = "ouvert";
element248 = "réglages";
element249 = "marcher";
element250 = "vue d'ensemble";
element251 = "Capture d'écran";
element253 = "effacer";
element254 = "Transparence";
element255 = "dupliquer";
element256 = "Propriétés";
element257 = "ajouter";
toggle_freeze_wnd = "geler";
toggle_freeze_wnd_close_btn = "cacher";
element200_copy29005 = "meubles";
element201_copy29005 = "Paul";
element202_copy29005 = "Portes, fenêtres.";
element272 = "geler";
close_walk_mode_btn = "Fermer le mode de marche";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "Une action rapide";
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "chaussée génération";
element411 = "Si vous avez déjà un plancher, un nouveau se situeront au-dessus de celui-ci, mais vous pouvez choisir une autre option:";
element412 = "Nouveau haut de la vieille";
element413 = "Commencez par enlever seulement généré";
element414 = "Commencez par enlever toute la vieille chaussée";
// element415 and dialog_cancel both get "ANNULER", the uppercase cancel form used in this method.
element415 = "ANNULER";
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "finition";
add_line_label_copy22919 = "taille";
toggle_visibility_wnd = "visibilité";
element199 = "cacher";
element200 = "Lignes";
element201 = "caméra";
element202 = "meubles";
element2567899 = "visibilité";
element260 = "geler";
element261 = "murs";
element262 = "effacer";
element263 = "Dupliquer";
element264 = "claquement";
element265 = "dessiner";
element407 = "annulation";
element408 = "à nouveau";
square_drawing_helper_wnd = "";
element408_c29777 = "à nouveau";
element407_c29777 = "annulation";
add_line_label_copy22919_c29777 = "Nombre de points:";
element428 = "carré";
element429 = "clair";
element430 = "mettre à jour tous";
back_btn_frame2 = "arrière";
element129 = "";
start_floor_btn = "Paul";
element90 = "";
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "manipulateurs de vitesse";
element325 = "";
element58_copy96709 = "arrière";
element100 = "";
window_create_cubes = "Créer un objet de dimension";
element138 = "longueur:";
element139 = "largeur:";
element140 = "hauteur:";
element144 = "voir";
element145 = "voir";
element146 = "voir";
element58_copy96709_copy22145 = "arrière";
element174 = "fixé";
element175 = "fixé";
element176 = "fixé";
element195 = "Réglez tous les 3 tailles";
element129_copy88606 = "";
// element16534nbok, textures_wnd_ok_btn and dialog_ok all get the same French word here.
element16534nbok = "bien";
element168 = "largeur:";
element169 = "hauteur:";
element58_c655743 = "arrière";
vkladka_std_textures = "textures personnalisées";
element352 = "texture standard";
element58_copy96709_copy62191 = "arrière";
element58_copy96709_copy62191_c76656 = "arrière";
support_feedback_wnd = "réaction";
feedback_email_field = "";
element289 = "Votre E-Mail: (pour une réponse)";
element290 = "Texte du message:";
feedback_attach_img_cb = "";
feedback_send_btn = "envoyer";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "Joindre une photo de ce que vous avez maintenant à l'écran";
element419 = "Attachez votre projet, qui est maintenant ouvert";
element302 = "";
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "modèles";
element299_c39454 = "Mes projets";
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "Le nouveau projet";
back_button_in_projmenu = "arrière";
element440 = "suppression de projets";
floor_drawing_helper_wnd = "";
clear_floor_btn = "à nouveau";
pointnumber_label = "Nombre de points:";
finish_floor_btn = "finition";
element406 = "annulation";
element333 = "";
element334 = "Capture d'écran enregistrée dans le dossier Images. Maintenant, vous pouvez le partager sur un réseau social!";
element336 = "arrière";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "texture standard";
element169_c93990 = "hauteur:";
element168_c93990 = "largeur:";
textures_wnd_ok_btn = "bien";
element352_c93990 = "textures personnalisées";
element58_c655743_c54718 = "arrière";
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "DÉBUT";
element441 = "arrière";
element443 = "suppression de projets";
my_projects_delete_list_arr = new string[]{""};
element445 = "Sélectionnez le projet que vous souhaitez supprimer";
element446 = "";
element447 = "Pour acheter la possibilité d'enregistrer, vous devez installer cette application sur Google Play.";
element448 = "";
element441_c43353 = "arrière";
// Apostrophes inside French strings such as dialog_dontshowtips need no escaping inside a C#
// double-quoted literal.
dialog_dontshowtips = "Ne pas afficher les astuces";
dialog_no = "NO";
dialog_cancel = "ANNULER";
dialog_ok = "bien";
dialog_save = "Sauvegarder";
dialog_settings = "réglages";
dialog_reset = "remettre";
dialog_yes = "OUI";
dialog_tip = "aider";
chose_file = "Sélectionnez le fichier. ";
access_denied = "Accès refusé!";
filter = "Filtre: ";
cancel = "Annuler";
open = "Ouvrir";
save = "Sauver";
// palette has no colon or trailing space in French, so any value appended follows the word
// directly.
palette = "Votre couleur";
rgba_sliders = "curseurs RGBA";
dopdialogs_choosetexture = "Sélectionnez une texture";
dopdialogs_crop = "Recadrer l'image";
dopdialogs_newnumber = "Nouveau numéro:";
usr_rotate180 = "Tournez 180";
usr_rotate90 = "tourner 90";
usr_placetocenter = "Mettez dans le centre";
usr_placetocorner = "Mettez dans un coin";
usr_placeonsurface = "Mettre sur une surface";
usr_rise = "supporter";
usr_sink = "Déposer sur le plancher";
usr_placebypushing = "déplacer en appuyant";
usr_cantseeselected = "Je ne vois pas l'objet sélectionné";
usr_selectprevious = "Sélectionnez la précédente";
usr_surroundwithchairs = "Entourer avec des chaises";
usr_randtexture = "texture aléatoire";
usr_objectinfo = "informations sur les objets";
usr_generatefloor = "générer étage";
usr_tip_2joystic = "Voir 2 joystick sur les côtés? Lean sur eux les pouces des mains gauche et droite. La manette vers la gauche pour aller, à droite - de tourner la tête.";
usr_tip_awsd = "Vous pouvez vous promener avec les touches A, W, S, D et tournez votre tête à l'aide de la souris.";
usr_tip_floorfrezed = "Chaussée est maintenant gelé. Pour le sélectionner, utilisez le bouton 'Freeze'.";
usr_tip_movefur = "Pour éviter de déplacer les meubles ou les murs lors de l'édition, utilisez le bouton 'Freeze'.";
usr_tip_snap = "bouton 'Snap' vous permet de déplacer des points et des lignes séparément ou conjointement avec les éléments adjacents.";
usr_tip_pointsfirst = "Mettre des points tour. Le dernier point devrait être le premier.";
usr_tip_testver = "Ceci est une version d'essai de la nouvelle application, donc écrire vos pensées, des commentaires, des problèmes dans le formulaire de rétroaction sur la droite et nous permettra d'améliorer!";
usr_tip_hello = "Salutations! Je vais vous aider à utiliser le programme. Conseils peuvent être activées et désactivées dans les paramètres, mais si vous êtes ici pour la première fois, je vous conseille de les laisser!";
usr_tip_addbtn = "bouton (situé en bas à droite) 'Ajouter', vous pouvez ajouter de nouveaux meubles au projet.";
usr_tip_propsbtn = "Bouton 'Propriétés' est responsable de la taille de l'objet sélectionné (meubles), la couleur et la texture.";
usr_tip_freezebtn = "Vous pouvez congeler les objets avec le 'Freeze', afin de ne pas interférer. Maintenant le sol est gelé, de sorte que vous ne pouvez pas sélectionner jusqu'à ce que vous libérez";
usr_tip_points = "Mettre des points tour. Si vous faites une erreur, appuyez sur la 'tricoté'.";
usr_wallheight = "Entrez la hauteur des murs (en mètres).";
usr_wallthickness = "Entrez l'épaisseur des murs (en mètres).";
usr_squaresarecleaned = "Les zones ont été défrichées, car ils ne sont plus pertinentes.";
usr_walls = "murs";
usr_furniture = "meubles";
usr_nothing = "rien";
usr_brokentexturesalert = "Textures, marqué d'un point d'interrogation rouge n'a pas pu charger. Peut-être que vous ne le faites pas.";
usr_2dmspeed = "manipulateurs 2D Vitesse";
usr_linesize = "Taille de la ligne en 2D";
usr_linesnap2d = "Les lignes d'accrochage à la grille en 2D";
usr_setcamtosel = "Dirigez l'appareil vers le sujet tout sélectionné";
usr_showshadows = "Afficher les ombres (peut être non pris en charge)";
usr_easycontrol = "Gestion simplifiée des objets";
usr_showtips = "Afficher les infobulles";
usr_showstartscreen = "Afficher l'écran de démarrage avec la leçon";
usr_usefilebrowser = "Enregistrer et projets ouverts à l'aide de navigateur de fichiers";
usr_showfps = "Afficher Compteur de FPS";
usr_resetsettings = "Réinitialiser à l'original";
usr_about = "sur";
usr_deviceinfo = "Informations sur le périphérique";
usr_3dmspeed = "vitesse 3D Manipulator";
usr_raldeto = "société Raldeto";
usr_cancel = "annulation";
usr_cantdelproj = "Impossible de supprimer le projet.";
usr_cantmakefolderforproj = "Je ne peux pas créer un dossier pour le projet. Le programme ne fonctionnera pas correctement!";
usr_freeonlyoneproj = "Vous pouvez enregistrer un seul projet gratuitement. Acheter une opportunité de sauver quantité illimitée?";
usr_thanksforbuy = "Nous vous remercions de votre achat! Maintenant, vous pouvez enregistrer un nombre illimité de projets.";
usr_nointernet = "Pas de connexion à Internet. Tournez sur l'Internet et essayez à nouveau.";
usr_overwriteproj = "Ce projet existe déjà. Remplacer?";
usr_reallydelete = "Êtes-vous sûr de vouloir supprimer ce projet?";
usr_toofarfromcenter = "Tu es parti. Voulez-vous revenir plus près du centre?";
usr_unsavedprojreturn = "Votre projet non enregistré retourné.";
usr_untitled = "Untitled";
usr_writenameofproj = "Écrivez le nom de votre projet";
usr_nointernetscreenshot = "Impossible de télécharger capture d'écran. Assurez-vous que vous avez activé l'Internet.";
usr_myflatinhp = "Mon appartement à Houseplan 3D!";
usr_nointernet2 = "Vous avez désactivé l'Internet. Allumez-le et essayez à nouveau.";
usr_mailsended = "Votre e-mail a été envoyé! Nous vous répondrons dans les plus brefs délais.";
usr_reallyexit_mainmenu = "Voulez-vous vraiment d'aller au menu principal? projet non enregistrées seront perdues.";
usr_reallyexit = "Etes-vous sûr de vouloir quitter? projet non enregistrées seront perdues.";
usr_cantloadpicalert = "Vous ne pouvez pas télécharger une photo";
// The French usr_wallheightddd and usr_wallthickddd end with a colon and no trailing space.
usr_wallheightddd = "La hauteur des murs:";
usr_wallthickddd = "Épaisseur des murs:";
usr_sizedyn = "taille:";
usr_pointquantitys = "Nombre de points:";
}
/// <summary>
/// Writes the German text, called for index 3 or a German system language.
/// </summary>
public static void setGE() {
// Letters such as ä, ö, ü and ß sit in the literals as written. Any font or encoding must cover
// them.
object_properties_wnd = "Objekteigenschaften";
hide_object_props_wnd_btn = "verstecken";
choose_texture_btn = "Textur";
choose_color_btn = "Farbe";
toppanel_wnd = "";
element102 = "";
element110 = "Länge:";
element113 = "Breite:";
element115 = "Höhe:";
please_wait_wnd = "";
element132 = "Bitte warten Sie.";
walls_properties_wnd = "Eigenschaften Wände";
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "verstecken";
some_properties_wnd = "Eigenschaften";
element74_copy77281 = "verstecken";
element76_copy77281 = "Textur";
element77_copy77281 = "Farbe";
templates_wnd = "";
tmpl_wnd_new_project_btn = "Das neue Projekt";
element213 = "Vorlagen";
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "offen";
element243 = "Abfahrt";
element244 = "Speichern";
element245 = "Sparen wie";
element246 = "neu";
element247 = "offen";
element248 = "Einstellungen";
element249 = "gehen";
element250 = "Überblick";
element251 = "Screenshot";
element253 = "löschen";
element254 = "Transparenz";
element255 = "Duplikat";
element256 = "Eigenschaften";
element257 = "hinzufügen";
toggle_freeze_wnd = "einfrieren";
toggle_freeze_wnd_close_btn = "verstecken";
element200_copy29005 = "Möbel";
element201_copy29005 = "Paul";
element202_copy29005 = "Türen, Fenster.";
element272 = "einfrieren";
close_walk_mode_btn = "Schließen Wandermodus";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "Schnelles Handeln";
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "Generation Boden";
element411 = "Wenn Sie bereits einen Boden haben, wird ein neuer oben drauf liegen, aber man kann eine andere Option wählen:";
element412 = "Neue Spitze der alten";
element413 = "Starten Sie durch Entfernen nur erzeugt";
element414 = "Beginnen Sie mit all den alten Boden entfernen";
// Here element415 and dialog_cancel both get "ZURÜCK". The cancel-on-generate and the dialog
// cancel share one text in German.
element415 = "ZURÜCK";
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "Finish";
add_line_label_copy22919 = "Größe";
toggle_visibility_wnd = "Sichtbarkeit";
element199 = "verstecken";
element200 = "Linien";
element201 = "Kamera";
element202 = "Möbel";
element2567899 = "Sichtbarkeit";
element260 = "einfrieren";
// element261 and usr_walls get the same German word, keeping the pairing they have in every
// language.
element261 = "Mauerwerk";
element262 = "löschen";
element263 = "Duplizieren";
element264 = "Schnappen";
element265 = "Unentschieden";
element407 = "Stornierung";
element408 = "von neuem";
square_drawing_helper_wnd = "";
element408_c29777 = "von neuem";
element407_c29777 = "Stornierung";
add_line_label_copy22919_c29777 = "Punkte:";
element428 = "Platz";
element429 = "klar";
element430 = "Aktualisierung aller";
back_btn_frame2 = "zurück";
element129 = "";
start_floor_btn = "Paul";
element90 = "";
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "Geschwindigkeit Manipulatoren";
element325 = "";
element58_copy96709 = "zurück";
element100 = "";
window_create_cubes = "Erstellen Sie ein Dimensionsobjekt";
element138 = "Länge:";
element139 = "Breite:";
element140 = "Höhe:";
element144 = "sehen";
element145 = "sehen";
element146 = "sehen";
element58_copy96709_copy22145 = "zurück";
element174 = "einstellen";
element175 = "einstellen";
element176 = "einstellen";
element195 = "Stellen Sie alle drei Größen";
element129_copy88606 = "";
element16534nbok = "Ok";
element168 = "Breite:";
element169 = "Höhe:";
element58_c655743 = "zurück";
vkladka_std_textures = "Eigene Texturen";
element352 = "Standard-Textur";
element58_copy96709_copy62191 = "zurück";
element58_copy96709_copy62191_c76656 = "zurück";
support_feedback_wnd = "Rückkopplung";
feedback_email_field = "";
element289 = "Ihre E-Mail: (für eine Antwort)";
element290 = "Nachrichtentext:";
feedback_attach_img_cb = "";
feedback_send_btn = "zu senden";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "Bringen Sie ein Bild von dem, was Sie haben jetzt auf dem Bildschirm";
element419 = "Bringen Sie Ihr Projekt, das nun geöffnet ist";
element302 = "";
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "Vorlagen";
element299_c39454 = "Meine Projekte";
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "Das neue Projekt";
back_button_in_projmenu = "zurück";
element440 = "Löschen von Projekten";
floor_drawing_helper_wnd = "";
clear_floor_btn = "von neuem";
pointnumber_label = "Punkte:";
finish_floor_btn = "Finish";
element406 = "Stornierung";
element333 = "";
element334 = "Screenshot gespeichert in den Ordner Bilder. Jetzt können Sie es in einem sozialen Netzwerk zu teilen!";
element336 = "zurück";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "Standard-Textur";
element169_c93990 = "Höhe:";
element168_c93990 = "Breite:";
textures_wnd_ok_btn = "Ok";
element352_c93990 = "Eigene Texturen";
element58_c655743_c54718 = "zurück";
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "START";
element441 = "zurück";
element443 = "Löschen von Projekten";
my_projects_delete_list_arr = new string[]{""};
element445 = "Wählen Sie das Projekt, das Sie löschen möchten";
element446 = "";
element447 = "Um die Fähigkeit zu kaufen, um zu speichern, müssen Sie diese App aus Google Play installieren.";
element448 = "";
element441_c43353 = "zurück";
dialog_dontshowtips = "zeigen nicht Tipps";
dialog_no = "NEIN";
// dialog_cancel matches element415 above, as in every method. The separate cancel field gets
// "Stornieren" and usr_cancel gets "Stornierung".
dialog_cancel = "ZURÜCK";
dialog_ok = "Ok";
dialog_save = "Speichern";
dialog_settings = "Einstellungen";
dialog_reset = "zurückstellen";
dialog_yes = "JA";
dialog_tip = "helfen";
chose_file = "Wählen Sie die Datei. ";
access_denied = "Zugriff verweigert!";
filter = "Filter: ";
cancel = "Stornieren";
open = "Öffnen";
// The German save and dialog_save differ, "Sparen" against "Speichern", so code that shows one
// must not expect the other's text.
save = "Sparen";
palette = "Deine Farbe: ";
rgba_sliders = "RGBA Schieberegler";
dopdialogs_choosetexture = "Wählen Sie eine Textur";
dopdialogs_crop = "Schneiden Sie das Bild";
dopdialogs_newnumber = "Neue Nummer:";
usr_rotate180 = "drehen 180";
usr_rotate90 = "Um 90";
usr_placetocenter = "in den Mittelpunkt stellen";
usr_placetocorner = "In eine Ecke";
usr_placeonsurface = "Setzen Sie auf eine Oberfläche";
usr_rise = "aufstellen";
usr_sink = "Tropfen auf dem Boden";
usr_placebypushing = "bewegen, indem Sie";
usr_cantseeselected = "Ich kann nicht das ausgewählte Objekt zu sehen";
usr_selectprevious = "Wählen Sie den vorherigen";
usr_surroundwithchairs = "Umgeben mit Stühlen";
usr_randtexture = "zufällige Textur";
usr_objectinfo = "Objektinformationen";
usr_generatefloor = "erzeugen Boden";
usr_tip_2joystic = "Siehe 2 Joystick an den Seiten? Lean, die ihnen die Daumen linke und rechte Hand. Der linke Joystick zu gehen, oder - den Kopf zu drehen.";
usr_tip_awsd = "Sie können mit A, W, S, D Tasten laufen und drehen Sie den Kopf mit der Maus.";
usr_tip_floorfrezed = "Boden wird jetzt eingefroren. Um sie zu aktivieren, verwenden Sie die 'Freeze' -Taste.";
usr_tip_movefur = "Um zu vermeiden, versehentlich die Möbel oder Wände während der Bearbeitung bewegen, benutzen Sie die 'Freeze' -Taste.";
usr_tip_snap = "'Snap' Taste können Sie Punkte und Linien getrennt oder zusammen mit den benachbarten zu bewegen.";
usr_tip_pointsfirst = "Setzen Punkte rund. Der letzte Punkt sollte der erste sein.";
usr_tip_testver = "Dies ist eine Testversion der neuen Anwendung, so schreiben Sie Ihre Gedanken, Kommentare, Probleme in das Feedback-Formular auf der rechten Seite, und wir werden zu verbessern!";
usr_tip_hello = "Hallo! Ich werde Ihnen helfen, das Programm verwenden. Tipps können auf und ab in den Einstellungen umgeschaltet werden, aber wenn man hier zum ersten Mal sind, rate ich Ihnen, sie zu verlassen!";
usr_tip_addbtn = "Schaltfläche 'Hinzufügen' (am unteren Rand befindet sich rechts) können Sie neue Möbel in das Projekt ein.";
usr_tip_propsbtn = "Schaltfläche 'Eigenschaften' ist für die Größe des ausgewählten Objekts (Möbel), Farbe und Textur.";
usr_tip_freezebtn = "Sie können Objekte mit dem 'Freeze' einfrieren, um nicht zu stören. Jetzt ist der Boden gefroren, so dass Sie es nicht aus, bis Sie auftauen";
usr_tip_points = "Setzen Punkte rund. Wenn Sie einen Fehler machen, drücken Sie die 'gestrickt'.";
usr_wallheight = "Geben Sie die Höhe der Wände (in Metern).";
usr_wallthickness = "Geben Sie die Dicke der Wände (in Metern).";
usr_squaresarecleaned = "Die Bereiche wurden gelöscht, da sie nicht mehr relevant sind.";
usr_walls = "Mauerwerk";
usr_furniture = "Möbel";
usr_nothing = "nichts";
usr_brokentexturesalert = "Texturen, mit einem roten Fragezeichen markiert konnte nicht geladen werden. Vielleicht auch nicht.";
usr_2dmspeed = "2D-Manipulatoren Geschwindigkeit";
usr_linesize = "Zeilengröße in 2D";
usr_linesnap2d = "Fanglinien zu Gitter in 2D";
usr_setcamtosel = "Richten Sie die Kamera auf das Motiv, während ausgewählte";
usr_showshadows = "Zeigen Schatten (kann nicht mehr unterstützt)";
usr_easycontrol = "Vereinfachte Verwaltung von Objekten";
usr_showtips = "Show Tooltips";
usr_showstartscreen = "Zeige Startbildschirm mit der Lektion";
usr_usefilebrowser = "Speichern und Öffnen von Projekten Datei-Browser";
usr_showfps = "Show FPS Zähler";
usr_resetsettings = "Rücksetzen auf Original";
usr_about = "über";
usr_deviceinfo = "Geräteinformationen";
usr_3dmspeed = "3D-Manipulator Geschwindigkeit";
usr_raldeto = "Unternehmen Raldeto";
usr_cancel = "Stornierung";
usr_cantdelproj = "Das Projekt kann nicht gelöscht werden.";
usr_cantmakefolderforproj = "Ich kann nicht einen Ordner für das Projekt erstellen. Das Programm wird nicht korrekt funktionieren!";
usr_freeonlyoneproj = "Sie können nur ein Projekt kostenlos speichern. Kaufen Sie die Möglichkeit, beliebig viele zu retten?";
usr_thanksforbuy = "Vielen Dank für Ihren Kauf! Jetzt können Sie eine unbegrenzte Anzahl von Projekten speichern.";
usr_nointernet = "Keine Verbindung zum Internet. Schalten Sie das Internet und versuchen Sie es erneut.";
usr_overwriteproj = "Dieses Projekt ist bereits vorhanden. Ersetzen?";
usr_reallydelete = "Sind Sie sicher, dass Sie dieses Projekt zu löschen?";
usr_toofarfromcenter = "Sie ging weg. Haben Sie in die Mitte zu kommen näher wollen?";
usr_unsavedprojreturn = "Ihre nicht gespeicherten Projekt zurückgegeben.";
usr_untitled = "Untitled";
usr_writenameofproj = "Schreiben Sie den Namen Ihres Projekts";
usr_nointernetscreenshot = "Kann nicht Screenshot hochladen. Achten Sie darauf, das Internet aktiviert haben.";
usr_myflatinhp = "Meine Wohnung in Houseplan 3D!";
usr_nointernet2 = "Sie haben das Internet abgeschaltet. Schalten Sie ein und versuchen Sie es erneut.";
usr_mailsended = "Ihre E-Mail wurde versendet! Wir werden so schnell wie möglich antworten.";
usr_reallyexit_mainmenu = "Wollen Sie wirklich in das Hauptmenü zu gehen? Nicht gespeicherte Projekt gehen verloren.";
usr_reallyexit = "Sind Sie sicher, dass Sie aufhören wollen? Nicht gespeicherte Projekt gehen verloren.";
usr_cantloadpicalert = "Kann nicht ein Bild hochladen";
usr_wallheightddd = "Die Höhe der Wände:";
usr_wallthickddd = "Dicke der Wände:";
usr_sizedyn = "Größe:";
// usr_pointquantitys and pointnumber_label both get "Punkte:" in German.
usr_pointquantitys = "Punkte:";
}
/// <summary>
/// Writes the Spanish text, called for index 4 or a Spanish system language.
/// </summary>
public static void setSP() {
// As in the other methods, the order of assignments follows the field declarations above.
object_properties_wnd = "propiedades de los objetos";
hide_object_props_wnd_btn = "ocultar";
choose_texture_btn = "textura";
choose_color_btn = "color";
toppanel_wnd = "";
element102 = "";
element110 = "longitud:";
element113 = "ancho:";
element115 = "altura:";
please_wait_wnd = "";
element132 = "Por favor, espere.";
walls_properties_wnd = "propiedades paredes";
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "ocultar";
some_properties_wnd = "propiedades";
element74_copy77281 = "ocultar";
element76_copy77281 = "textura";
element77_copy77281 = "color";
templates_wnd = "";
tmpl_wnd_new_project_btn = "El nuevo proyecto";
element213 = "plantillas";
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "abierto";
element243 = "salida";
element244 = "Guardar";
element245 = "Guardar cómo";
element246 = "nuevo";
element247 = "abierto";
element248 = "ajustes";
element249 = "caminar";
element250 = "visión de conjunto";
element251 = "Captura de pantalla";
element253 = "borrar";
element254 = "Transparencia";
element255 = "duplicar";
element256 = "propiedades";
element257 = "añadir";
toggle_freeze_wnd = "congelar";
toggle_freeze_wnd_close_btn = "ocultar";
element200_copy29005 = "muebles";
element201_copy29005 = "Paul";
element202_copy29005 = "Puertas, ventanas.";
element272 = "congelar";
close_walk_mode_btn = "Cerrar el modo de paseo";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "La acción rápida";
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "baja generación";
element411 = "Si ya tiene un piso, un nuevo descansarán en la parte superior de la misma, pero puede elegir otra opción:";
element412 = "Nuevo superior de la antigua";
element413 = "Comienza por eliminar únicamente generada";
element414 = "Comience por quitar todo el viejo piso";
// element415 and dialog_cancel both get "CANCELAR" in Spanish.
element415 = "CANCELAR";
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "acabado";
add_line_label_copy22919 = "tamaño";
toggle_visibility_wnd = "visibilidad";
element199 = "ocultar";
element200 = "líneas";
element201 = "cámara";
element202 = "muebles";
element2567899 = "visibilidad";
element260 = "congelar";
element261 = "paredes";
element262 = "borrar";
element263 = "Duplicar";
element264 = "chasquido";
element265 = "dibujar";
element407 = "cancelación";
element408 = "de nuevo";
square_drawing_helper_wnd = "";
element408_c29777 = "de nuevo";
element407_c29777 = "cancelación";
add_line_label_copy22919_c29777 = "Número de puntos:";
element428 = "plaza";
element429 = "claro";
element430 = "actualizar todos";
back_btn_frame2 = "espalda";
element129 = "";
start_floor_btn = "Paul";
element90 = "";
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "manipuladores de velocidad";
element325 = "";
element58_copy96709 = "espalda";
element100 = "";
window_create_cubes = "Crear un objeto de dimensión";
element138 = "longitud:";
element139 = "anchura:";
element140 = "altura:";
element144 = "ver";
element145 = "ver";
element146 = "ver";
element58_copy96709_copy22145 = "espalda";
element174 = "Conjunto";
element175 = "Conjunto";
element176 = "Conjunto";
element195 = "Establecer los 3 tamaños";
element129_copy88606 = "";
element16534nbok = "bueno";
element168 = "anchura:";
element169 = "altura:";
element58_c655743 = "espalda";
vkladka_std_textures = "texturas personalizadas";
element352 = "textura estándar";
element58_copy96709_copy62191 = "espalda";
element58_copy96709_copy62191_c76656 = "espalda";
support_feedback_wnd = "realimentación";
feedback_email_field = "";
element289 = "Su E-Mail: (una respuesta)";
element290 = "El mensaje:";
feedback_attach_img_cb = "";
feedback_send_btn = "para enviar";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "Adjuntar una imagen de lo que tiene ahora en la pantalla";
element419 = "Fije su proyecto, que ahora está abierto";
element302 = "";
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "plantillas";
element299_c39454 = "Mis proyectos";
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "El nuevo proyecto";
back_button_in_projmenu = "espalda";
element440 = "Eliminación de proyectos";
floor_drawing_helper_wnd = "";
clear_floor_btn = "de nuevo";
pointnumber_label = "Número de puntos:";
finish_floor_btn = "acabado";
element406 = "cancelación";
element333 = "";
element334 = "Captura de pantalla se guarda en la carpeta Imágenes. Ahora usted puede compartir en una red social!";
element336 = "espalda";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "textura estándar";
element169_c93990 = "altura:";
element168_c93990 = "anchura:";
textures_wnd_ok_btn = "bueno";
element352_c93990 = "texturas personalizadas";
element58_c655743_c54718 = "espalda";
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "INICIO";
element441 = "espalda";
element443 = "Eliminación de proyectos";
my_projects_delete_list_arr = new string[]{""};
element445 = "Seleccione el proyecto que desee eliminar";
element446 = "";
element447 = "Para la compra de la capacidad de guardar, debe instalar esta aplicación de Google Play.";
element448 = "";
element441_c43353 = "espalda";
dialog_dontshowtips = "No mostrar pistas";
dialog_no = "NO";
dialog_cancel = "CANCELAR";
dialog_ok = "bueno";
dialog_save = "Guardar";
dialog_settings = "ajustes";
dialog_reset = "reajustar";
// dialog_yes contains an accented capital letter, so comparing it with plain ASCII "SI" does not
// match.
dialog_yes = "SÍ";
dialog_tip = "ayudar";
chose_file = "Seleccione el archivo. ";
access_denied = "Acceso denegado!";
filter = "Filtro: ";
cancel = "Cancelar";
open = "Abierto";
save = "Guardar";
palette = "Tu color: ";
rgba_sliders = "Deslizadores RGBA";
dopdialogs_choosetexture = "Seleccione una textura";
dopdialogs_crop = "Recortar la imagen";
dopdialogs_newnumber = "Nuevo número:";
usr_rotate180 = "girar 180";
usr_rotate90 = "girar 90";
usr_placetocenter = "Poner en el centro";
usr_placetocorner = "Poner en una esquina";
usr_placeonsurface = "Ponga en una superficie";
usr_rise = "aguantar";
usr_sink = "Caer en el suelo";
usr_placebypushing = "mover pulsando";
usr_cantseeselected = "No puedo ver el objeto seleccionado";
usr_selectprevious = "Seleccione la anterior";
usr_surroundwithchairs = "Rodear con sillas";
usr_randtexture = "textura al azar";
usr_objectinfo = "información de los objetos";
usr_generatefloor = "generar piso";
usr_tip_2joystic = "Ver 2 palanca de mando en los lados? Apoye sobre ellas los pulgares manos izquierda y derecha. El joystick hacia la izquierda para ir, a la derecha - girar la cabeza.";
usr_tip_awsd = "Se puede caminar utilizando las teclas A, W, S, D y gire la cabeza con el ratón.";
usr_tip_floorfrezed = "Piso está congelado. Con el fin de seleccionarlo, utilice el botón 'Freeze'.";
usr_tip_movefur = "Para evitar que accidentalmente mover los muebles o las paredes durante la edición, utilice el botón 'Freeze'.";
usr_tip_snap = "botón 'Snap' le permite mover los puntos y las líneas por separado o junto con las adyacentes.";
usr_tip_pointsfirst = "Ponga ronda puntos. El último punto debe de ser la primera.";
usr_tip_testver = "Esta es una versión de prueba de la nueva aplicación, por lo que escribir sus pensamientos, comentarios, problemas en el formulario de comentarios a la derecha y que va a mejorar!";
usr_tip_hello = "Saludos! Voy a ayudarle a utilizar el programa. Consejos se pueden activar y desactivar en la configuración, pero si usted está aquí por primera vez, me aconsejan que las deje!";
usr_tip_addbtn = "botón (situado en la parte inferior derecha) 'Añadir', puede agregar nuevos muebles para el proyecto.";
usr_tip_propsbtn = "botón 'Propiedades' es responsable para el tamaño del objeto seleccionado (muebles), color y textura.";
usr_tip_freezebtn = "Se puede congelar objetos con la 'congelación', a fin de no interferir. Ahora el suelo se congela, por lo que no se puede seleccionar hasta que descongelar";
usr_tip_points = "Ponga ronda puntos. Si comete un error, pulse la tecla 'punto'.";
usr_wallheight = "Introduzca la altura de las paredes (en metros).";
usr_wallthickness = "Introduzca el espesor de las paredes (en metros).";
usr_squaresarecleaned = "Las áreas se han limpiado, ya que ya no son relevantes.";
usr_walls = "paredes";
usr_furniture = "muebles";
usr_nothing = "nada";
usr_brokentexturesalert = "Texturas, marcados con un rojo signos de interrogación no podían cargar. Tal vez no lo hace.";
usr_2dmspeed = "manipuladores 2D velocidad";
usr_linesize = "tamaño de la línea en 2D";
usr_linesnap2d = "Las líneas de captura a la rejilla en 2D";
usr_setcamtosel = "Dirija la cámara hacia el sujeto mientras seleccionado";
usr_showshadows = "Mostrar sombras (puede ser no soportada)";
usr_easycontrol = "Gestión simplificada de objetos";
usr_showtips = "Mostrar información sobre herramientas";
usr_showstartscreen = "Mostrar pantalla de inicio con la lección";
usr_usefilebrowser = "Guardar y abrir proyectos utilizando el explorador de archivos";
usr_showfps = "Mostrar contador de FPS";
usr_resetsettings = "Restaurar a originales";
usr_about = "acerca de";
usr_deviceinfo = "Información del dispositivo";
usr_3dmspeed = "Manipulador de velocidad 3D";
usr_raldeto = "compañía Raldeto";
usr_cancel = "cancelación";
usr_cantdelproj = "No se puede eliminar el proyecto.";
usr_cantmakefolderforproj = "No puedo crear una carpeta para el proyecto. El programa no funcionará correctamente!";
usr_freeonlyoneproj = "Puede guardar sólo un proyecto de forma gratuita. Comprar una oportunidad de ahorrar una cantidad ilimitada?";
usr_thanksforbuy = "Gracias por su compra! Ahora se puede guardar un número ilimitado de proyectos.";
usr_nointernet = "No hay conexión a internet. Girar en Internet y vuelve a intentarlo.";
usr_overwriteproj = "Este proyecto ya existe. Reemplazar?";
// Some Spanish questions, such as usr_reallydelete, begin with the inverted question mark, which
// counts as the string's first character.
usr_reallydelete = "¿Está seguro de que quiere eliminar este proyecto?";
usr_toofarfromcenter = "Te fuiste. ¿Quieres volver más cerca del centro?";
usr_unsavedprojreturn = "Su proyecto sin guardar regresó.";
usr_untitled = "intitulado";
usr_writenameofproj = "Escribir el nombre de su proyecto";
usr_nointernetscreenshot = "No se puede subir pantalla. Asegúrese de que ha permitido a la Internet.";
usr_myflatinhp = "Mi apartamento en houseplan 3D!";
usr_nointernet2 = "Ha desactivado Internet. Encenderlo y vuelve a intentarlo.";
usr_mailsended = "Su correo electrónico ha sido enviado! Nosotros le contestaremos tan pronto como sea posible.";
usr_reallyexit_mainmenu = "¿De verdad quiere ir al menú principal? proyecto guardado se perderá.";
usr_reallyexit = "¿Seguro que quieres salir? proyecto guardado se perderá.";
usr_cantloadpicalert = "No se puede subir una foto";
usr_wallheightddd = "La altura de las paredes:";
usr_wallthickddd = "Espesor de las paredes:";
usr_sizedyn = "tamaño:";
// The Spanish usr_pointquantitys equals pointnumber_label and add_line_label_copy22919_c29777.
usr_pointquantitys = "Número de puntos:";
}
/// <summary>
/// Writes the Portuguese text, called for index 5 or a Portuguese system language.
/// </summary>
public static void setPO() {
// Like the others, this method assigns empty strings to the fields that only setRU fills.
object_properties_wnd = "propriedades do objeto";
hide_object_props_wnd_btn = "esconder";
choose_texture_btn = "textura";
choose_color_btn = "cor";
toppanel_wnd = "";
element102 = "";
element110 = "Duração:";
element113 = "largura:";
element115 = "altura:";
please_wait_wnd = "";
element132 = "Por favor, aguarde.";
walls_properties_wnd = "paredes Propriedades";
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "esconder";
some_properties_wnd = "Propriedades";
element74_copy77281 = "esconder";
element76_copy77281 = "textura";
element77_copy77281 = "cor";
templates_wnd = "";
tmpl_wnd_new_project_btn = "O novo projeto";
element213 = "templates";
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "aberto";
element243 = "saída";
element244 = "Guardar";
element245 = "Salve como";
element246 = "novo";
element247 = "aberto";
element248 = "configurações";
element249 = "andar";
element250 = "visão global";
element251 = "Screenshot";
element253 = "excluir";
element254 = "Transparência";
element255 = "duplicar";
element256 = "Propriedades";
element257 = "adicionar";
toggle_freeze_wnd = "congelar";
toggle_freeze_wnd_close_btn = "esconder";
element200_copy29005 = "mobiliário";
element201_copy29005 = "Paul";
element202_copy29005 = "Portas, janelas.";
element272 = "congelar";
close_walk_mode_btn = "Fechar o modo de caminhada";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "A ação rápida";
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "andar geração";
element411 = "Se você já tem um chão, um novo vai deitar em cima dele, mas você pode escolher outra opção:";
element412 = "New cima do antigo";
element413 = "Comece removendo só gerou";
element414 = "Comece removendo todo o piso antigo";
element415 = "CANCELAR";
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "acabamento";
add_line_label_copy22919 = "tamanho";
toggle_visibility_wnd = "visibilidade";
element199 = "esconder";
element200 = "linhas";
element201 = "câmera";
element202 = "mobiliário";
element2567899 = "visibilidade";
element260 = "congelar";
element261 = "paredes";
element262 = "excluir";
element263 = "Duplicar";
element264 = "estalo";
element265 = "desenhar";
element407 = "cancelamento";
element408 = "mais uma vez";
square_drawing_helper_wnd = "";
element408_c29777 = "mais uma vez";
element407_c29777 = "cancelamento";
add_line_label_copy22919_c29777 = "Número de pontos:";
element428 = "praça";
element429 = "claro";
element430 = "atualizar todos";
back_btn_frame2 = "de volta";
element129 = "";
start_floor_btn = "Paul";
element90 = "";
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "manipuladores de velocidade";
element325 = "";
element58_copy96709 = "de volta";
element100 = "";
window_create_cubes = "Criar um objeto de dimensão";
element138 = "Duração:";
element139 = "largura:";
element140 = "altura:";
element144 = "ver";
element145 = "ver";
element146 = "ver";
element58_copy96709_copy22145 = "de volta";
element174 = "definir";
element175 = "definir";
element176 = "definir";
element195 = "Defina todos os 3 tamanhos";
element129_copy88606 = "";
element16534nbok = "ok";
element168 = "largura:";
element169 = "altura:";
element58_c655743 = "de volta";
vkladka_std_textures = "texturas personalizadas";
element352 = "textura padrão";
element58_copy96709_copy62191 = "de volta";
element58_copy96709_copy62191_c76656 = "de volta";
support_feedback_wnd = "realimentação";
feedback_email_field = "";
element289 = "Seu E-Mail: (para uma resposta)";
element290 = "Mensagem:";
feedback_attach_img_cb = "";
feedback_send_btn = "para enviar";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "Anexar uma imagem do que você tem agora na tela";
element419 = "Anexe o seu projecto, que está agora aberto";
element302 = "";
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "templates";
element299_c39454 = "meus projetos";
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "O novo projeto";
back_button_in_projmenu = "de volta";
element440 = "excluir projetos";
floor_drawing_helper_wnd = "";
clear_floor_btn = "mais uma vez";
pointnumber_label = "Número de pontos:";
finish_floor_btn = "acabamento";
element406 = "cancelamento";
element333 = "";
element334 = "Screenshot salvo na pasta Pictures. Agora você pode compartilhá-lo em uma rede social!";
element336 = "de volta";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "textura padrão";
element169_c93990 = "altura:";
element168_c93990 = "largura:";
textures_wnd_ok_btn = "ok";
element352_c93990 = "texturas personalizadas";
element58_c655743_c54718 = "de volta";
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "INÍCIO";
element441 = "de volta";
element443 = "excluir projetos";
my_projects_delete_list_arr = new string[]{""};
element445 = "Selecione o projeto que deseja excluir";
element446 = "";
element447 = "Para comprar a capacidade de salvar, você deve instalar o aplicativo no Google Play.";
element448 = "";
element441_c43353 = "de volta";
dialog_dontshowtips = "Não mostrar sugestões";
// dialog_no is "NO" in setFR, setSP, setPO, setJA and setCH, so NO is not tied to one language.
dialog_no = "NO";
dialog_cancel = "CANCELAR";
dialog_ok = "ok";
dialog_save = "Guardar";
dialog_settings = "configurações";
dialog_reset = "restabelecer";
dialog_yes = "SIM";
dialog_tip = "ajudar";
chose_file = "Selecione o arquivo. ";
access_denied = "Acesso negado!";
// filter gets "Filter: " here, the same value as in setEN and setGE.
filter = "Filter: ";
cancel = "Cancelar";
open = "Aberto";
save = "Salvar";
palette = "A cor: ";
rgba_sliders = "Sliders RGBA";
dopdialogs_choosetexture = "Escolha uma textura";
dopdialogs_crop = "Cortar a imagem";
dopdialogs_newnumber = "Novo número:";
usr_rotate180 = "girar 180";
usr_rotate90 = "girar 90";
usr_placetocenter = "Coloque no centro";
usr_placetocorner = "Coloque em um canto";
usr_placeonsurface = "Coloque sobre uma superfície";
usr_rise = "levantar";
usr_sink = "Deixe cair no chão";
usr_placebypushing = "mover premindo";
usr_cantseeselected = "Eu não posso ver o objeto selecionado";
usr_selectprevious = "Selecione o anterior";
usr_surroundwithchairs = "Cercar com cadeiras";
usr_randtexture = "textura aleatória";
usr_objectinfo = "informações sobre o objeto";
usr_generatefloor = "gerar chão";
usr_tip_2joystic = "Veja 2 joystick nas laterais? Magra sobre eles os polegares mãos esquerda e direita. O joystick para a esquerda para ir, à direita - virar a cabeça.";
usr_tip_awsd = "Você pode andar usando as teclas A, W, S, D e vire a cabeça usando o mouse.";
usr_tip_floorfrezed = "Andar está agora congelada. A fim de selecioná-lo, use o botão 'Freeze'.";
usr_tip_movefur = "Para evitar acidentalmente mudar os móveis ou paredes durante a edição, utilize o botão 'Congelar'.";
usr_tip_snap = "botão 'Snap' permite mover pontos e linhas separadamente ou em conjunto com os adjacentes.";
usr_tip_pointsfirst = "Coloque pontos round. O último ponto deve ser o primeiro.";
usr_tip_testver = "Esta é uma versão de teste do novo aplicativo, para escrever seus pensamentos, comentários, problemas na forma de feedback à direita e vamos melhorar!";
usr_tip_hello = "Saudações! Vou ajudá-lo a usar o programa. Dicas pode ser ligado e desligado nas configurações, mas se você está aqui pela primeira vez, eu aconselhá-lo a deixá-los!";
usr_tip_addbtn = "botão (localizado na parte inferior direita) 'Adicionar', você pode adicionar novos móveis para o projeto.";
usr_tip_propsbtn = "botão 'Propriedades' é responsável para o tamanho do objeto selecionado (móveis), cor e textura.";
usr_tip_freezebtn = "Pode fixar objectos com a 'congelar', de modo a não interferir. Agora o chão está congelado, para que você não pode selecioná-lo até que você descongelar";
usr_tip_points = "Coloque pontos round. Se você cometer um erro, pressione a tecla 'malha'.";
usr_wallheight = "Introduza a altura das paredes (em metros).";
usr_wallthickness = "Introduza a espessura das paredes (em metros).";
usr_squaresarecleaned = "As áreas foram desmatadas, como eles não são mais relevantes.";
usr_walls = "paredes";
usr_furniture = "mobiliário";
usr_nothing = "nada";
usr_brokentexturesalert = "Texturas, marcado com um pontos de interrogação vermelhos não foi possível carregar. Talvez você não.";
usr_2dmspeed = "manipuladores 2D velocidade";
usr_linesize = "tamanho da linha em 2D";
usr_linesnap2d = "linhas Ajustar à grelha em 2D";
usr_setcamtosel = "Aponte a câmera para o assunto, enquanto selecionadas";
usr_showshadows = "Mostrar sombras (pode ser suportado)";
usr_easycontrol = "gerenciamento simplificado de objetos";
usr_showtips = "Mostrar as dicas";
usr_showstartscreen = "Mostrar a tela de inicialização com a lição";
usr_usefilebrowser = "Salve e projectos abertos usando navegador de arquivos";
usr_showfps = "Contador Mostrar FPS";
usr_resetsettings = "Redefinir para o original";
usr_about = "sobre";
usr_deviceinfo = "Informações do dispositivo";
usr_3dmspeed = "velocidade 3D Manipulador";
usr_raldeto = "empresa Raldeto";
usr_cancel = "cancelamento";
usr_cantdelproj = "Não é possível excluir o projeto.";
usr_cantmakefolderforproj = "Eu não pode criar uma pasta para o projeto. O programa não funcionará corretamente!";
usr_freeonlyoneproj = "Você pode salvar apenas um projeto de graça. Compre uma oportunidade de economizar uma quantidade ilimitada?";
usr_thanksforbuy = "Obrigado para sua compra! Agora você pode salvar um número ilimitado de projetos.";
usr_nointernet = "Nenhuma conexão com a internet. Ligue a Internet e tente novamente.";
usr_overwriteproj = "Este projeto já existe. Substituir?";
usr_reallydelete = "Tem certeza de que deseja excluir este projeto?";
usr_toofarfromcenter = "Você foi embora. Você quer voltar mais para o centro?";
usr_unsavedprojreturn = "Seu projeto não salvo retornado.";
usr_untitled = "sem título";
usr_writenameofproj = "Escreva o nome do seu projeto";
usr_nointernetscreenshot = "Não é possível fazer upload de imagem. Certifique-se de que activou a Internet.";
usr_myflatinhp = "Meu apartamento em Houseplan 3D!";
usr_nointernet2 = "Você desativou a Internet. Ligue-o e tente novamente.";
usr_mailsended = "O seu e-mail foi enviado! Nós responderemos o mais breve possível.";
usr_reallyexit_mainmenu = "Você realmente quer ir para o menu principal? projeto não salvas serão perdidas.";
usr_reallyexit = "Tem certeza de que deseja sair? projeto não salvas serão perdidas.";
usr_cantloadpicalert = "Não é possível fazer upload de uma imagem";
usr_wallheightddd = "A altura das paredes:";
usr_wallthickddd = "Espessura das paredes:";
usr_sizedyn = "tamanho:";
// The Portuguese points caption is shared by usr_pointquantitys, pointnumber_label and
// add_line_label_copy22919_c29777.
usr_pointquantitys = "Número de pontos:";
}
/// <summary>
/// Writes the Japanese text, called for index 6 or a Japanese system language.
/// </summary>
public static void setJA() {
// Japanese labels use the full-width colon, so code that splits or trims on the ASCII colon does
// not find it.
object_properties_wnd = "オブジェクトのプロパティ";
hide_object_props_wnd_btn = "隠します";
choose_texture_btn = "テクスチャー";
choose_color_btn = "カラー";
toppanel_wnd = "";
element102 = "";
element110 = "長さ：";
// element113 is the only dimension label in this method without a colon, while element139 and
// element168 carry the full-width one.
element113 = "幅";
element115 = "身長：";
please_wait_wnd = "";
element132 = "しばらくお待ちください。";
walls_properties_wnd = "プロパティの壁";
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "隠します";
some_properties_wnd = "プロパティ";
element74_copy77281 = "隠します";
element76_copy77281 = "テクスチャー";
element77_copy77281 = "カラー";
templates_wnd = "";
tmpl_wnd_new_project_btn = "新たなプロジェクト";
element213 = "テンプレート";
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "オープン";
element243 = "出口";
element244 = "保存";
element245 = "保存します。方法";
element246 = "新しいです";
element247 = "オープン";
element248 = "設定";
element249 = "歩きます";
element250 = "概要";
element251 = "スクリーンショット";
element253 = "削除";
element254 = "透明度";
element255 = "複製";
element256 = "プロパティ";
element257 = "加えます";
toggle_freeze_wnd = "フリーズ";
toggle_freeze_wnd_close_btn = "隠します";
element200_copy29005 = "家具";
element201_copy29005 = "ポール";
element202_copy29005 = "ドア、窓。";
element272 = "フリーズ";
close_walk_mode_btn = "閉じるウォークモード";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "迅速な行動";
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "世代階";
element411 = "あなたは既に床を持っている場合は、新しいは、その上にあるだろうが、あなたは別のオプションを選択することができます。";
element412 = "古いの新しいトップ";
element413 = "唯一の生成を除去することによって起動します";
element414 = "すべての古い床を除去することによって起動します";
element415 = "キャンセル";
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "仕上げ";
add_line_label_copy22919 = "サイズ";
toggle_visibility_wnd = "可視性";
element199 = "隠します";
element200 = "ライン";
element201 = "カメラ";
element202 = "家具";
element2567899 = "可視性";
element260 = "フリーズ";
element261 = "城壁";
element262 = "削除";
element263 = "重複しています";
element264 = "スナップ";
element265 = "描きます";
element407 = "キャンセル";
element408 = "新たに";
square_drawing_helper_wnd = "";
element408_c29777 = "新たに";
element407_c29777 = "キャンセル";
add_line_label_copy22919_c29777 = "ポイント数：";
element428 = "広場";
element429 = "クリア";
element430 = "すべてのアップデート";
back_btn_frame2 = "バック";
element129 = "";
start_floor_btn = "ポール";
element90 = "";
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "スピードマニピュレータ";
element325 = "";
element58_copy96709 = "バック";
element100 = "";
window_create_cubes = "ディメンション・オブジェクトを作成します。";
element138 = "長さ：";
element139 = "幅：";
element140 = "身長：";
element144 = "見ます";
element145 = "見ます";
element146 = "見ます";
element58_copy96709_copy22145 = "バック";
element174 = "セット";
element175 = "セット";
element176 = "セット";
element195 = "すべての3サイズを設定します。";
element129_copy88606 = "";
// element16534nbok, textures_wnd_ok_btn and dialog_ok all get the Latin "OK" here.
element16534nbok = "OK";
element168 = "幅：";
element169 = "身長：";
element58_c655743 = "バック";
vkladka_std_textures = "カスタムテクスチャ";
element352 = "標準テクスチャ";
element58_copy96709_copy62191 = "バック";
element58_copy96709_copy62191_c76656 = "バック";
support_feedback_wnd = "フィードバック";
feedback_email_field = "";
element289 = "あなたのEメール：（回答用）";
element290 = "メッセージテキスト：";
feedback_attach_img_cb = "";
feedback_send_btn = "送信します";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "画面上に今あなたが持っているものの画像を添付";
element419 = "今開いているプロジェクトを、添付";
element302 = "";
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "テンプレート";
element299_c39454 = "私のプロジェクト";
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "新たなプロジェクト";
back_button_in_projmenu = "バック";
element440 = "プロジェクトの削除";
floor_drawing_helper_wnd = "";
clear_floor_btn = "新たに";
pointnumber_label = "ポイント数：";
finish_floor_btn = "仕上げ";
element406 = "キャンセル";
element333 = "";
element334 = "スクリーンショットは、ピクチャフォルダに保存されました。今、あなたは、ソーシャルネットワーク上で共有することができます！";
element336 = "バック";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "標準テクスチャ";
element169_c93990 = "身長：";
element168_c93990 = "幅：";
textures_wnd_ok_btn = "OK";
element352_c93990 = "カスタムテクスチャ";
element58_c655743_c54718 = "バック";
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "START";
element441 = "バック";
element443 = "プロジェクトの削除";
my_projects_delete_list_arr = new string[]{""};
element445 = "削除したいプロジェクトを選択";
element446 = "";
element447 = "保存する機能を購入するためには、Google Playからこのアプリをインストールする必要があります。";
element448 = "";
element441_c43353 = "バック";
dialog_dontshowtips = "ヒントを表示しません";
dialog_no = "NO";
dialog_cancel = "キャンセル";
dialog_ok = "OK";
dialog_save = "保存";
dialog_settings = "設定";
dialog_reset = "リセット";
dialog_yes = "YES";
dialog_tip = "助けます";
chose_file = "ファイルを選択します. ";
access_denied = "アクセスが拒否されました!";
// The Japanese filter puts corner brackets around the word before the ASCII colon and space.
filter = "「フィルタ」: ";
cancel = "キャンセル";
open = "オープン";
save = "保存";
// palette ends with a full-width colon followed by an ASCII space.
palette = "あなたの色： ";
rgba_sliders = "RGBAのスライダー";
dopdialogs_choosetexture = "テクスチャを選択";
dopdialogs_crop = "画像をトリミング";
dopdialogs_newnumber = "新しい番号：";
usr_rotate180 = "180を回転させます";
usr_rotate90 = "90を回転させます";
usr_placetocenter = "中央に置きます";
// usr_placetocorner contains two escaped U+200B characters inside the word, so its Length counts
// them.
usr_placetocorner = "コー\u200B\u200Bナーに置きます";
usr_placeonsurface = "表面上に置きます";
usr_rise = "出します";
usr_sink = "床の上にドロップ";
usr_placebypushing = "押して移動";
usr_cantseeselected = "私が選択したオブジェクトを見ることができません";
usr_selectprevious = "以前の選択";
usr_surroundwithchairs = "椅子とサラウンド";
usr_randtexture = "ランダムテクスチャ";
usr_objectinfo = "物体情報";
usr_generatefloor = "床を生成します";
usr_tip_2joystic = "両側に2ジョイスティックを参照してください？彼らの上に左親指と右手をリーン。どこへ行くか左ジョイスティック、右 - 彼の頭をオンにします。";
usr_tip_awsd = "あなたはA、W、S、Dキーを使用して、歩いて、マウスを使用して、あなたの頭を回すことができます。";
usr_tip_floorfrezed = "フロアは現在凍結されています。それを選択するために、「フリーズ」ボタンを使用します。";
usr_tip_movefur = "編集中に誤って家具や壁を移動しないようにするには、「フリーズ」ボタンを使用します。";
usr_tip_snap = "「スナップ」ボタンをクリックすると、隣接するもので別々にまたは一緒に点や線を移動することができます。";
usr_tip_pointsfirst = "ポイントのラウンドを置きます。最後のポイントは、最初にすべきです。";
usr_tip_testver = "これは、新しいアプリケーションのテストバージョンなので、右側のフィードバックフォームで自分の考え、意見、問題を書いて、我々は改善されます！";
usr_tip_hello = "ご挨拶！私はあなたがプログラムを使用するのに役立ちます。ヒントは、設定でオンとオフを切り替えることができますが、ここで初めてであれば、私はあなたがそれらを残すことをお勧め！";
usr_tip_addbtn = "（右下部にある）「追加」ボタンを、あなたはプロジェクトに新しい家具を追加することができます。";
usr_tip_propsbtn = "「プロパティ」ボタンをクリックすると、選択したオブジェクト（家具）、色と質感の大きさに責任があります。";
usr_tip_freezebtn = "邪魔にならないようにあなたは、「フリーズ」を持つオブジェクトをフリーズすることができます。今床が凍結されているので、あなたがフリーズ解除するまで、あなたはそれを選択することはできません";
usr_tip_points = "ポイントのラウンドを置きます。間違えた場合は、「ニット」を押してください。";
usr_wallheight = "（メートル）の壁の高さを入力します。";
usr_wallthickness = "（メートル）の壁の厚さを入力します。";
usr_squaresarecleaned = "彼らはもはや関連しているなどの分野では、クリアされていません。";
usr_walls = "城壁";
usr_furniture = "家具";
usr_nothing = "何も";
usr_brokentexturesalert = "赤い疑問符が付いているテクスチャは、読み込むことができませんでした。たぶん、あなたはしないでください。";
usr_2dmspeed = "2Dマニピュレータ速度";
usr_linesize = "2Dでのラインサイズ";
usr_linesnap2d = "2Dでのグリッドにスナップライン";
usr_setcamtosel = "選択しながら、被写体にカメラを向け";
usr_showshadows = "ショー影（サポートされていないことができます）";
usr_easycontrol = "オブジェクトの管理の簡素化";
usr_showtips = "ショーツールチップ";
usr_showstartscreen = "レッスンで起動画面を表示します";
usr_usefilebrowser = "ファイルブラウザを使用して保存し、開いているプロジェクト";
usr_showfps = "ショーFPSカウンタ";
usr_resetsettings = "元に戻します";
usr_about = "約";
usr_deviceinfo = "デバイス情報";
usr_3dmspeed = "3Dマニピュレータスピード";
usr_raldeto = "会社Raldeto";
usr_cancel = "キャンセル";
usr_cantdelproj = "プロジェクトを削除することはできません。";
usr_cantmakefolderforproj = "私はプロジェクトのフォルダを作成することはできません。プログラムが正しく動作しません！";
usr_freeonlyoneproj = "あなたは自由のための1つのプロジェクトのみを保存することができます。無制限の量を節約する機会を購入しますか？";
usr_thanksforbuy = "ご購入いただきありがとうございます！今、あなたはプロジェクトを無制限に保存することができます。";
usr_nointernet = "インターネットへの接続がありません。インターネットをオンにして、再試行してください。";
usr_overwriteproj = "このプロジェクトは、すでに存在しています。交換してください？";
usr_reallydelete = "あなたはこのプロジェクトを削除してもよろしいですか？";
usr_toofarfromcenter = "あなたは去っていきました。あなたが中心に近い戻って来たいですか？";
usr_unsavedprojreturn = "あなたの未保存のプロジェクトが返さ。";
usr_untitled = "無題";
usr_writenameofproj = "プロジェクトの名前を書きます";
usr_nointernetscreenshot = "スクリーンショットをアップロードすることはできません。あなたはインターネットを有効にしていることを確認してください。";
usr_myflatinhp = "間取り3Dで私のアパート！";
usr_nointernet2 = "あなたは、インターネットをオフにしています。これをオンにして、再試行してください。";
usr_mailsended = "あなたの電子メールが送信されました！我々はできるだけ早くあなたに返信させていただきます。";
usr_reallyexit_mainmenu = "あなたは本当に、メインメニューに行きたいですか？保存していないプロジェクトが失われます。";
usr_reallyexit = "本当に終了してよろしいですか？保存していないプロジェクトが失われます。";
usr_cantloadpicalert = "画像をアップロードすることはできません";
usr_wallheightddd = "壁の高さ：";
usr_wallthickddd = "壁の厚さ：";
usr_sizedyn = "サイズ：";
// usr_pointquantitys, pointnumber_label and add_line_label_copy22919_c29777 share one text in
// Japanese.
usr_pointquantitys = "ポイント数：";
}
/// <summary>
/// Writes the Chinese text, called for index 7 or for any of the three Chinese system-language
/// values.
/// </summary>
public static void setCH() {
// The Chinese labels use the full-width colon, as the Japanese ones do.
object_properties_wnd = "對象屬性";
hide_object_props_wnd_btn = "隱藏";
choose_texture_btn = "質地";
choose_color_btn = "顏色";
toppanel_wnd = "";
element102 = "";
element110 = "長度：";
// element113 has no colon here, unlike element139 and element168, which end with the full-width
// colon.
element113 = "寬度";
element115 = "身高：";
please_wait_wnd = "";
element132 = "請稍候。";
walls_properties_wnd = "性質牆";
changeWalls_height_btn = "";
changeWalls_depth_btn = "";
hide_walls_props_wnd = "隱藏";
some_properties_wnd = "性能";
element74_copy77281 = "隱藏";
element76_copy77281 = "質地";
element77_copy77281 = "顏色";
templates_wnd = "";
tmpl_wnd_new_project_btn = "新項目";
element213 = "模板";
element214 = "";
element215 = "";
element216 = "";
element221 = "";
element227 = "";
tmpl_wnd_open_project_btn = "開放";
element243 = "出口";
element244 = "保存";
element245 = "保存。如何";
element246 = "新";
element247 = "開放";
element248 = "設置";
element249 = "走";
element250 = "概觀";
element251 = "截圖";
element253 = "刪除";
element254 = "透明度";
element255 = "複製";
element256 = "性能";
element257 = "添加";
toggle_freeze_wnd = "凍結";
toggle_freeze_wnd_close_btn = "隱藏";
element200_copy29005 = "家具";
element201_copy29005 = "保羅";
element202_copy29005 = "門，窗。";
element272 = "凍結";
close_walk_mode_btn = "關閉步行模式";
fast_actions_wnd = "";
fast_actions_list_arr = new string[]{""};
fast_actions_turn_off_btn = "<";
fast_actions_turn_on_btn = ">";
element370 = "快速行動";
element380 = "";
element384 = "";
log_wnd = "";
log_txt = "";
element404 = "";
element405 = "";
generate_floor_wnd = "代地板";
element411 = "如果你已經有了一個樓，一個新會說謊在它的上面，但你可以選擇其它選項：";
element412 = "舊的新熱門";
element413 = "通過刪除才會生成啟動";
element414 = "通過刪除所有老樓開始";
element415 = "取消";
element420 = "";
element421 = "";
bottom_menu_wnd_2d = "";
line_drawing_helper_wnd = "";
element128_copy39302 = "完";
add_line_label_copy22919 = "大小";
toggle_visibility_wnd = "能見度";
element199 = "隱藏";
element200 = "線";
element201 = "相機";
element202 = "家具";
element2567899 = "能見度";
element260 = "凍結";
element261 = "牆壁";
element262 = "刪除";
element263 = "重複";
element264 = "捕捉";
element265 = "畫";
element407 = "消除";
element408 = "重新";
square_drawing_helper_wnd = "";
element408_c29777 = "重新";
element407_c29777 = "消除";
add_line_label_copy22919_c29777 = "點數：";
element428 = "廣場";
element429 = "清";
element430 = "更新所有";
back_btn_frame2 = "背部";
element129 = "";
start_floor_btn = "保羅";
element90 = "";
back_btn_53366 = "";
element94 = "";
element94_copy52609 = "";
element192 = "";
element204 = "";
element207 = "";
element299 = "高速機械手";
element325 = "";
element58_copy96709 = "背部";
element100 = "";
window_create_cubes = "創建一個維對象";
element138 = "長度：";
element139 = "寬度：";
element140 = "身高：";
element144 = "見";
element145 = "見";
element146 = "見";
element58_copy96709_copy22145 = "背部";
element174 = "設置";
element175 = "設置";
element176 = "設置";
element195 = "將所有3種尺寸";
element129_copy88606 = "";
// element16534nbok, textures_wnd_ok_btn and dialog_ok share one Chinese text.
element16534nbok = "行";
element168 = "寬度：";
element169 = "身高：";
element58_c655743 = "背部";
vkladka_std_textures = "自定義紋理";
element352 = "標準紋理";
element58_copy96709_copy62191 = "背部";
element58_copy96709_copy62191_c76656 = "背部";
support_feedback_wnd = "反饋";
feedback_email_field = "";
element289 = "電子郵箱：（一個響應）";
element290 = "消息文本：";
feedback_attach_img_cb = "";
feedback_send_btn = "送";
feedback_attach_prj_cb = "";
feedback_message_field = "";
element418 = "現在附上你有什麼圖片在屏幕上";
element419 = "請附上您的項目，該項目現已開放";
element302 = "";
element207_c4296 = "";
back_btn_53366_c4296 = "";
element309 = "";
element310 = "";
element311 = "";
element301_c4296 = "";
element312 = "";
element313 = "";
element315 = "";
element326 = "";
element327 = "";
element328 = "";
element344 = "";
element316 = "";
element301_c39454 = "模板";
element299_c39454 = "我的項目";
my_projects_list_arr = new string[]{"", "", ""};
tmpl_wnd_new_project_btn_c16030 = "新項目";
back_button_in_projmenu = "背部";
element440 = "刪除項目";
floor_drawing_helper_wnd = "";
clear_floor_btn = "重新";
pointnumber_label = "點數：";
finish_floor_btn = "完";
element406 = "消除";
element333 = "";
element334 = "截圖保存到圖片文件夾。現在，你可以在社交網絡上分享吧！";
element336 = "背部";
element129_copy88606_c93990 = "";
vkladka_std_textures_c93990 = "標準紋理";
element169_c93990 = "身高：";
element168_c93990 = "寬度：";
textures_wnd_ok_btn = "行";
element352_c93990 = "自定義紋理";
element58_c655743_c54718 = "背部";
back_button_c554326 = "";
online_session_list_arr = new string[]{""};
what_to_open_session_wnd = "";
element389 = "";
element390 = "";
element391 = "";
element392 = "";
online_mail_list_arr = new string[]{""};
back_button_c6877806 = "";
element434 = "START";
element441 = "背部";
element443 = "刪除項目";
my_projects_delete_list_arr = new string[]{""};
element445 = "選擇您要刪除的項目";
element446 = "";
element447 = "為了買到救的能力，您必須安裝谷歌播放此應用程式。";
element448 = "";
element441_c43353 = "背部";
dialog_dontshowtips = "不顯示的提示";
dialog_no = "NO";
dialog_cancel = "取消";
dialog_ok = "行";
dialog_save = "保存";
dialog_settings = "設置";
dialog_reset = "重置";
dialog_yes = "YES";
dialog_tip = "幫助";
chose_file = "選擇文件. ";
access_denied = "訪問被拒絕!";
filter = "過濾器: ";
cancel = "取消";
open = "開";
save = "節省";
palette = "你的顏色： ";
rgba_sliders = "RGBA滑塊";
dopdialogs_choosetexture = "選擇紋理";
dopdialogs_crop = "裁剪圖像";
dopdialogs_newnumber = "新號碼：";
usr_rotate180 = "旋轉180度";
usr_rotate90 = "旋轉90度";
usr_placetocenter = "擺在中心";
usr_placetocorner = "放到一個角落";
usr_placeonsurface = "把表面上";
usr_rise = "搭建";
usr_sink = "掉落在地板上";
usr_placebypushing = "按移動";
usr_cantseeselected = "我看不到選定的對象";
usr_selectprevious = "選擇前";
usr_surroundwithchairs = "有椅子環繞";
usr_randtexture = "隨機紋理";
usr_objectinfo = "對象信息";
usr_generatefloor = "地板產生";
usr_tip_2joystic = "見第2桿兩側？在他們身上精益拇指左右手。左搖桿走，向右 - 轉他的頭。";
usr_tip_awsd = "您可以步行通過A，W，S，D鍵和使用鼠標把你的頭。";
// Several Chinese tips quote button names with typographic quotation marks, which need no escaping
// inside the C# literal.
usr_tip_floorfrezed = "樓現已凍結。為了選擇它，使用“凍結”按鈕。";
usr_tip_movefur = "為避免意外移動家具或牆壁編輯時，可使用“凍結”按鈕。";
usr_tip_snap = "“對齊”按鈕，您可以與相鄰的分別或一起移動的點和線。";
usr_tip_pointsfirst = "放點圓。最後一點應該是第一個。";
usr_tip_testver = "這是新應用程序的測試版本，所以在右邊寫的反饋表您的想法，意見，問題，我們會改善！";
usr_tip_hello = "您好！我會幫你使用的程序。提示可以打開和關閉在設置中切換，但如果你是在這裡第一次，我勸你離開他們！";
usr_tip_addbtn = "“添加”按鈕（位於右下角），則可以新家具添加到項目中。";
usr_tip_propsbtn = "“屬性”按鈕是負責所選擇的對象（家具），顏色和紋理的尺寸。";
usr_tip_freezebtn = "可以凍結與“凍結”的目的，以便不干擾。現在地板被凍結，所以直到解凍，你無法選擇";
usr_tip_points = "放點圓。如果你犯了一個錯誤，按“編”。";
usr_wallheight = "進入的壁的高度（米）。";
usr_wallthickness = "進入的壁的厚度（米）。";
usr_squaresarecleaned = "領域已被清除，因為它們不再相關。";
usr_walls = "牆壁";
usr_furniture = "家具";
usr_nothing = "沒什麼";
usr_brokentexturesalert = "紋理，標有紅色問號無法加載。也許你不知道。";
usr_2dmspeed = "2D操控速度";
usr_linesize = "線尺寸2D";
usr_linesnap2d = "快線在2D網格";
usr_setcamtosel = "將相機對準拍攝對象，同時選擇";
usr_showshadows = "顯示陰影（可以是不支持的）";
usr_easycontrol = "對象簡化管理";
usr_showtips = "顯示工具提示";
usr_showstartscreen = "顯示啟動畫面與教訓";
usr_usefilebrowser = "保存並使用文件瀏覽器中打開項目";
usr_showfps = "顯示FPS計數器";
usr_resetsettings = "重置為原來的";
usr_about = "關於";
usr_deviceinfo = "設備信息";
usr_3dmspeed = "3D機械手速度";
usr_raldeto = "公司Raldeto";
usr_cancel = "消除";
usr_cantdelproj = "無法刪除該項目。";
usr_cantmakefolderforproj = "我不能為項目創建一個文件夾。該程序將無法正常工作！";
usr_freeonlyoneproj = "您可以保存只有一個免費的項目。購買的機會，以節省無限量？";
usr_thanksforbuy = "感謝您的購買！現在，您可以節省的項目數量不受限制。";
usr_nointernet = "沒有連接到互聯網。打開互聯網上，然後再試一次。";
usr_overwriteproj = "這個項目已經存在。更換？";
usr_reallydelete = "你確定要刪除這個項目？";
usr_toofarfromcenter = "你走了。你想回來向中間靠攏？";
usr_unsavedprojreturn = "你未保存的項目返回。";
usr_untitled = "無標題";
usr_writenameofproj = "寫下您的項目的名稱";
usr_nointernetscreenshot = "無法上傳截圖。請確保您已啟用互聯網。";
usr_myflatinhp = "我的公寓在Houseplan 3D！";
usr_nointernet2 = "已關閉互聯網。打開它，然後再試一次。";
usr_mailsended = "您的電子郵件已發送！我們會盡快給您答复越好。";
usr_reallyexit_mainmenu = "你真的想要去到主菜單？未保存的項目都將丟失。";
usr_reallyexit = "你確定要退出？未保存的項目都將丟失。";
usr_cantloadpicalert = "不能上傳圖片";
usr_wallheightddd = "壁的高度：";
usr_wallthickddd = "壁的厚度：";
usr_sizedyn = "尺寸：";
// usr_pointquantitys is the last assignment. After this method returns, every field holds Chinese
// text or an empty string.
usr_pointquantitys = "點數：";
}
}
