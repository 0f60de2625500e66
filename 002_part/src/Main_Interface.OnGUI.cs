/*
 * Draws the entire immediate-mode interface on each OnGUI call. First it works out a logical
 * screen size from the DPI, and it rebuilds every window rectangle when that size changes. It can
 * show a device-information readout, and it reports changes of the pressed control. Then it draws
 * the controls of the screen chosen by gui_current_frame. Last it draws the side windows and
 * dialogs that sit outside that switch, so each frame gets them. The elswitcher_* and show_* flags
 * decide what is drawn, the rect_* fields keep each window's dragged position between calls, and
 * resetFrameCodeOnce gates a frame's one-time setup.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{
    /// <summary>
    /// Unity can call OnGUI several times per rendered frame, once for each GUI event. Every
    /// assignment and one-time check below therefore runs per event, not per frame.
    /// </summary>
    public virtual void OnGUI()
    {
        // Screen.dpi is 0 when the platform can't report it, so that case and any dpi of 1 or less
        // fall through to plain pixel sizes.
        if (Screen.dpi > 1)
        {
            // Scaling is relative to 150 dpi. At 300 dpi the scaling is 2, so a 1920x1080 screen
            // becomes a 960x540 logical layout. All positions below use that layout.
            screen_scaling = Screen.dpi / 150;
            screen_width = (int)(Screen.width / screen_scaling);
            screen_height = (int)(Screen.height / screen_scaling);
            // Called on every OnGUI call on this branch, not only when the size changes, and
            // always with the logical size.
            creagui_resizeGUI(screen_width, screen_height);
        }
        else
        {
            // Without usable DPI information, logical and physical pixels are the same.
            screen_scaling = 1;
            screen_width = Screen.width;
            screen_height = Screen.height;
        }

        // Layout is rebuilt only when the logical size differs from the size stored last time. Any
        // window the user dragged snaps back to these defaults after a resize or a DPI change.
        if (screen_width != creagui_lastScreenW || screen_height != creagui_lastScreenH)
        {
            creagui_lastScreenW = screen_width;
            creagui_lastScreenH = screen_height;
            // Docked to the right edge and centred vertically: the y offset of 135 is half the
            // height of 270. With a 960x540 layout the window sits at (700, 135).
            rect_object_properties_wnd = new Rect(screen_width - 260, screen_height / 2 - 135, 260, 270);
            rect_toppanel_wnd = new Rect(screen_width / 2 - 125, 0, 250, 250);
            rect_element102 = new Rect(screen_width / 2 - 215, screen_height - 80, 430, 80);
            rect_please_wait_wnd = new Rect(screen_width / 2 - 140, screen_height / 2 - 35, 280, 70);
            rect_walls_properties_wnd = new Rect(screen_width - 230, screen_height / 2 - 95, 230, 190);
            rect_some_properties_wnd = new Rect(screen_width - 235, screen_height / 2 - 65, 235, 130);
            rect_templates_wnd = new Rect(screen_width / 2 - 180, screen_height / 2 - 135, 360, 270);
            rect_element214 = new Rect(screen_width - 185, screen_height - 255, 185, 255);
            rect_element242 = new Rect(0, 0, 250, 250);
            rect_element252 = new Rect(0, 0, 425, 80);
            rect_toggle_freeze_wnd = new Rect(0, screen_height - 185, 170, 185);
            rect_fast_actions_wnd = new Rect(0, 70, 220, 205);
            rect_log_wnd = new Rect(screen_width - 375, screen_height - 230, 375, 230);
            rect_generate_floor_wnd = new Rect(screen_width / 2 - 175, screen_height / 2 - 130, 350, 260);
            // Same x and width as the menu button drawn at the top right in frame 0; frame 0 uses
            // this rectangle as a group for func_element416.
            rect_element416 = new Rect(screen_width - 60.6f, 0, 60.6f, 125);
            rect_bottom_menu_wnd_2d = new Rect(screen_width / 2 - 250, screen_height - 80, 500, 80);
            rect_line_drawing_helper_wnd = new Rect(screen_width / 2 - 165, 0, 330, 80);
            rect_toggle_visibility_wnd = new Rect(0, screen_height - 190, 125, 190);
            rect_element258 = new Rect(0, 0, 495, 80);
            rect_square_drawing_helper_wnd = new Rect(screen_width / 2 - 175, 0, 350, 80);
            // Right-edge column 170 wide and 1650 tall; its height doesn't depend on the screen
            // size.
            rect_element129 = new Rect(screen_width - 170, 0, 170, 1650);
            rect_element90 = new Rect(screen_width / 2 - 167, screen_height / 2 - 177, 335, 355);
            rect_window_create_cubes = new Rect(screen_width - 325, screen_height / 2 - 162, 325, 325);
            rect_element129_copy88606 = new Rect(screen_width - 370, screen_height - 350, 370, 350);
            rect_support_feedback_wnd = new Rect(screen_width / 2 - 147, screen_height / 2 - 170, 295, 340);
            rect_element302 = new Rect(screen_width / 2 - 167, screen_height / 2 - 177, 335, 355);
            rect_element316 = new Rect(screen_width / 2 - 172, screen_height / 2 - 160, 345, 320);
            rect_floor_drawing_helper_wnd = new Rect(screen_width / 2 - 150, 0, 300, 80);
            rect_element333 = new Rect(screen_width / 2 - 180, screen_height / 2 - 132, 360, 265);
            rect_element129_copy88606_c93990 = new Rect(screen_width - 370, screen_height - 350, 370, 350);
            rect_what_to_open_session_wnd = new Rect(screen_width / 2 - 77, screen_height / 2 - 85, 155, 170);
            rect_element443 = new Rect(screen_width / 2 - 145, screen_height / 2 - 152, 290, 305);
            rect_element446 = new Rect(screen_width / 2 - 120, screen_height / 2 - 110, 240, 220);
            // File dialog inset by 25 on every side: with 960x540 it is 910x490 at (25, 25).
            rect_creafb = new Rect(25, 25, screen_width - 50, screen_height - 50);
            // The position is offset by creacp_width and creacp_height, while the size stays fixed
            // at 246x294.
            rect_palette = new Rect(screen_width / 2 - creacp_width, screen_height / 2 - creacp_height, 246, 294);
            rect_ccreagui_yesNoDialog = new Rect(screen_width / 2 - 135, screen_height / 2 - 70, 270, 140);
            rect_ccreagui_alert = new Rect(screen_width / 2 - 135, screen_height / 2 - 70, 270, 140);
            rect_enternumdialog = new Rect(screen_width / 2 - 105, screen_height / 2 - 107, 210, 215);
            rect_entertextdialog = new Rect(screen_width / 2 - 135, screen_height / 2 - 70, 270, 140);
            creagui_tips_wnd = new Rect(screen_width / 2 - 160, screen_height / 2 - 95, 320, 190);
            // The dynamic list fills the whole logical screen unless creadyn_useOwnSizeRect_bool
            // is set, in which case the existing creadyn_rect is kept.
            if (!creadyn_useOwnSizeRect_bool)
                creadyn_rect = new Rect(0, 0, screen_width, screen_height);
            rect_texture_chooser_wnd = new Rect(screen_width / 2 - 155, screen_height / 2 - 165, 310, 330);
        }

        // Two labels side by side form a table. The left one lists names and the right one lists
        // values, one per line, in the same order. A new row must be added at the same position in
        // both strings. The height of 1900 leaves room for every line.
        if (devinfo)
        {
            GUI.Label(new Rect(20, 60, 200, 1900), "Generated resolution\nScreen DPI\nscreen_scaling\ndeviceModel\ndeviceName\ndeviceType\ndeviceUniqueIdentifier\ngraphicsDeviceID\ngraphicsDeviceName\ngraphicsDeviceVendor\ngraphicsDeviceVendorID\ngraphicsDeviceVersion\ngraphicsMemorySize\ngraphicsPixelFillrate\ngraphicsShaderLevel\nnpotSupport\noperatingSystem\nprocessorCount\nprocessorType\nsupportedRenderTargetCount\nsupports3DTextures\nsupportsAccelerometer\nsupportsComputeShaders\nsupportsGyroscope\nsupportsImageEffects\nsupportsInstancing\nsupportsLocationService\nsupportsRenderTextures\nsupportsRenderToCubemap\nsupportsShadows\nsupportsSparseTextures\nsupportsStencil\nsupportsVibration\nsystemMemorySize\n");
            // The first value is the logical resolution after DPI scaling, not Screen.width by
            // Screen.height.
            GUI.Label(new Rect(200, 60, 500, 1900),
                screen_width + "x" + screen_height + "\n" +
                Screen.dpi + "\n" +
                screen_scaling + "\n" +
                SystemInfo.deviceModel + "\n" +
                SystemInfo.deviceName + "\n" +
                SystemInfo.deviceType + "\n" +
                SystemInfo.deviceUniqueIdentifier + "\n" +
                SystemInfo.graphicsDeviceID + "\n" +
                SystemInfo.graphicsDeviceName + "\n" +
                SystemInfo.graphicsDeviceVendor + "\n" +
                SystemInfo.graphicsDeviceVendorID + "\n" +
                SystemInfo.graphicsDeviceVersion + "\n" +
                SystemInfo.graphicsMemorySize + "\n" +
                SystemInfo.graphicsPixelFillrate + "\n" +
                SystemInfo.graphicsShaderLevel + "\n" +
                SystemInfo.npotSupport + "\n" +
                SystemInfo.operatingSystem + "\n" +
                SystemInfo.processorCount + "\n" +
                SystemInfo.processorType + "\n" +
                SystemInfo.supportedRenderTargetCount + "\n" +
                SystemInfo.supports3DTextures + "\n" +
                SystemInfo.supportsAccelerometer + "\n" +
                SystemInfo.supportsComputeShaders + "\n" +
                SystemInfo.supportsGyroscope + "\n" +
                SystemInfo.supportsImageEffects + "\n" +
                SystemInfo.supportsInstancing + "\n" +
                SystemInfo.supportsLocationService + "\n" +
                SystemInfo.supportsRenderTextures + "\n" +
                SystemInfo.supportsRenderToCubemap + "\n" +
                SystemInfo.supportsShadows + "\n" +
                SystemInfo.supportsSparseTextures + "\n" +
                SystemInfo.supportsStencil + "\n" +
                SystemInfo.supportsVibration + "\n" +
                SystemInfo.systemMemorySize);
        }

        // GUIUtility.hotControl is the id of the control being pressed, and 0 when none is.
        // record_gui_click is called only when that id changes, so a press and its release give
        // two calls, the second with 0.
        if (GUIUtility.hotControl != old_hotControll)
        {
            old_hotControll = GUIUtility.hotControl;
            record_gui_click(old_hotControll);
        }

        // Set before any frame control is drawn; the device labels above come earlier and are not
        // covered by this assignment.
        GUI.skin = CUSTOM_GUI_SKIN;

        // Each value is one screen of the app, and the back buttons call gotoAndStop with the
        // target value, mostly 0. Cases that test resetFrameCodeOnce run their setup while it is
        // false and then set it to true. That setup runs only once until the flag is cleared
        // again, which doesn't happen in this method.
        switch (gui_current_frame)
        {
            // Main screen: the menu and mode buttons sit in the top corners, element102 is always
            // shown, and the other windows depend on their switches.
            case 0:
                // On entry the top panel window is hidden, because its flag is tested after the
                // switch.
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    elswitcher_toppanel_wnd = false;
                    resetFrameCodeOnce = true;
                }
                if (GUI.Button(new Rect(screen_width - 60.6f, 0, 60.6f, 60.65f), button_image_menu_btn))
                    menu_btn_CLICK("sw");
                if (GUI.Button(new Rect(0, 0, 60.6f, 60.65f), button_image_change_mode_btn))
                    change_mode_btn_CLICK();
                // GUI.Window returns the possibly dragged rectangle, and storing it back is what
                // keeps a window where the user left it. Each window drawn in the same call needs
                // its own id, which is why every window here has a distinct number.
                rect_element102 = GUI.Window(33, rect_element102, WindowFunc(func_element102), Localization.element102);
                if (elswitcher_templates_wnd)
                    rect_templates_wnd = GUI.Window(105, rect_templates_wnd, WindowFunc(func_templates_wnd), Localization.templates_wnd);
                if (elswitcher_element214)
                    rect_element214 = GUI.Window(109, rect_element214, WindowFunc(func_element214), Localization.element214);
                if (elswitcher_toggle_freeze_wnd)
                    rect_toggle_freeze_wnd = GUI.Window(149, rect_toggle_freeze_wnd, WindowFunc(func_toggle_freeze_wnd), Localization.toggle_freeze_wnd);
                if (elswitcher_fast_actions_wnd)
                    rect_fast_actions_wnd = GUI.Window(232, rect_fast_actions_wnd, WindowFunc(func_fast_actions_wnd), Localization.fast_actions_wnd);
                // The && short-circuits, so the button isn't even created while its switch is off.
                if (elswitcher_fast_actions_turn_on_btn && GUI.Button(new Rect(0, 75, 30, 30), Localization.fast_actions_turn_on_btn))
                    fast_actions_turn_on_btn_CLICK();
                if (elswitcher_generate_floor_wnd)
                    rect_generate_floor_wnd = GUI.Window(260, rect_generate_floor_wnd, WindowFunc(func_generate_floor_wnd), Localization.generate_floor_wnd);
                // BeginGroup and EndGroup must pair. Inside, func_element416 draws in coordinates
                // relative to the group's top-left corner.
                GUI.BeginGroup(rect_element416);
                func_element416();
                GUI.EndGroup();
                break;

            // 2D screen. Its one-time setup also calls showTip("2d"), and draw2Dlines runs after
            // all of this frame's windows.
            case 1:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    elswitcher_toppanel_wnd = false;
                    showTip("2d");
                    resetFrameCodeOnce = true;
                }
                if (elswitcher_change_mode_btn_copy40483 && GUI.Button(new Rect(0, 0, 60.6f, 60.65f), button_image_change_mode_btn_copy40483))
                    change_mode_btn_CLICK();
                if (elswitcher_bottom_menu_wnd_2d)
                    rect_bottom_menu_wnd_2d = GUI.Window(42, rect_bottom_menu_wnd_2d, WindowFunc(func_bottom_menu_wnd_2d), Localization.bottom_menu_wnd_2d);
                if (elswitcher_line_drawing_helper_wnd)
                    rect_line_drawing_helper_wnd = GUI.Window(86, rect_line_drawing_helper_wnd, WindowFunc(func_line_drawing_helper_wnd), Localization.line_drawing_helper_wnd);
                if (elswitcher_toggle_visibility_wnd)
                    rect_toggle_visibility_wnd = GUI.Window(94, rect_toggle_visibility_wnd, WindowFunc(func_toggle_visibility_wnd), Localization.toggle_visibility_wnd);
                if (elswitcher_menu_btn_2 && GUI.Button(new Rect(screen_width - 60.6f, 0, 60.6f, 60.65f), button_image_menu_btn_2))
                    menu_btn_CLICK("sw");
                if (elswitcher_square_drawing_helper_wnd)
                    rect_square_drawing_helper_wnd = GUI.Window(272, rect_square_drawing_helper_wnd, WindowFunc(func_square_drawing_helper_wnd), Localization.square_drawing_helper_wnd);
                draw2Dlines();
                break;

            case 2:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    elswitcher_toppanel_wnd = false;
                    resetFrameCodeOnce = true;
                }
                // Scroll view as wide as the screen and 316 tall, over content of 141.95x173.85.
                // func_element57 must draw between Begin and EndScrollView.
                creagui_scrollpos_element57 = GUI.BeginScrollView(new Rect(0, 0, screen_width, 316), creagui_scrollpos_element57, new Rect(0, 0, 141.95f, 173.85f));
                func_element57();
                GUI.EndScrollView();
                rect_element129 = GUI.Window(47, rect_element129, WindowFunc(func_element129), Localization.element129);
                break;

            case 3:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    elswitcher_toppanel_wnd = false;
                    resetFrameCodeOnce = true;
                }
                rect_element90 = GUI.Window(27, rect_element90, WindowFunc(func_element90), Localization.element90);
                break;

            // Only a back button and a centred 260x85 label; its y offset of 42 is about half the
            // label height.
            case 4:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    elswitcher_toppanel_wnd = false;
                    resetFrameCodeOnce = true;
                }
                if (GUI.Button(new Rect(0, 0, 105, 40), Localization.element58_copy96709))
                    gotoAndStop(0);
                GUI.Label(new Rect(screen_width / 2 - 130, screen_height / 2 - 42, 260, 85), Localization.element100);
                break;

            case 5:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    elswitcher_toppanel_wnd = false;
                    resetFrameCodeOnce = true;
                }
                // Leaving this frame first calls gotoAndStop(0). It then calls
                // toggleWallsTransparency only when commonVars.lastWallsTransparency is false.
                rect_window_create_cubes = GUI.Window(52, rect_window_create_cubes, WindowFunc(func_window_create_cubes), Localization.window_create_cubes);
                if (GUI.Button(new Rect(0, 0, 105, 40), Localization.element58_copy96709_copy22145))
                {
                    gotoAndStop(0);
                    if (!commonVars.lastWallsTransparency)
                        toggleWallsTransparency();
                }
                break;

            case 6:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    // setTilingSliders runs before this frame's window is first drawn.
                    setTilingSliders();
                    elswitcher_toppanel_wnd = false;
                    resetFrameCodeOnce = true;
                }
                rect_element129_copy88606 = GUI.Window(69, rect_element129_copy88606, WindowFunc(func_element129_copy88606), Localization.element129_copy88606);
                if (GUI.Button(new Rect(0, 0, 105, 40), Localization.element58_c655743))
                {
                    // The webcam is stopped before leaving, but only if it is playing.
                    if (WebCamHelper.camIsPlaying)
                        WebCamHelper.stopCamera();
                    gotoAndStop(0);
                }
                break;

            // No one-time setup here. Going back also turns off
            // commonVars.camera_auto_rotation_mode.
            case 7:
                if (GUI.Button(new Rect(0, 0, 105, 40), Localization.element58_copy96709_copy62191))
                {
                    commonVars.camera_auto_rotation_mode = false;
                    gotoAndStop(0);
                }
                break;

            case 8:
                if (GUI.Button(new Rect(0, 0, 105, 40), Localization.element58_copy96709_copy62191_c76656))
                    gotoAndStop(0);
                rect_support_feedback_wnd = GUI.Window(166, rect_support_feedback_wnd, WindowFunc(func_support_feedback_wnd), Localization.support_feedback_wnd);
                break;

            // Only the window is drawn; this case has no back button.
            case 9:
                rect_element302 = GUI.Window(174, rect_element302, WindowFunc(func_element302), Localization.element302);
                break;

            case 10:
                if (!RuntimeServices.ToBool(resetFrameCodeOnce))
                {
                    // One-time setup assigns the icons of icongrid_templates_grid to the second
                    // grid and loads the project list, before this frame's window is first drawn.
                    icongrid_templates_grid_c97004_icons = icongrid_templates_grid_icons;
                    load_my_projects_to_list();
                    resetFrameCodeOnce = true;
                }
                rect_element316 = GUI.Window(185, rect_element316, WindowFunc(func_element316), Localization.element316);
                // Drawn only while elswitcher_back_button_in_projmenu is set; when clicked it
                // returns to frame 0.
                if (elswitcher_back_button_in_projmenu && GUI.Button(new Rect(0, 0, 110, 35), Localization.back_button_in_projmenu))
                    gotoAndStop(0);
                break;

            case 11:
                if (elswitcher_floor_drawing_helper_wnd)
                    rect_floor_drawing_helper_wnd = GUI.Window(195, rect_floor_drawing_helper_wnd, WindowFunc(func_floor_drawing_helper_wnd), Localization.floor_drawing_helper_wnd);
                break;

            case 12:
                rect_element333 = GUI.Window(199, rect_element333, WindowFunc(func_element333), Localization.element333);
                break;

            case 13:
                rect_element129_copy88606_c93990 = GUI.Window(219, rect_element129_copy88606_c93990, WindowFunc(func_element129_copy88606_c93990), Localization.element129_copy88606_c93990);
                if (GUI.Button(new Rect(0, 0, 105, 40), Localization.element58_c655743_c54718))
                {
                    if (WebCamHelper.camIsPlaying)
                        WebCamHelper.stopCamera();
                    gotoAndStop(0);
                }
                break;

            case 14:
            {
                if (GUI.Button(new Rect(0, 0, 110, 35), Localization.back_button_c554326))
                    gotoAndStop(0);
                // Box and scroll view share a centred 595x335 area. Content height is 25 per
                // entry: 8 entries give 200, and an empty array gives 0.
                Rect sessionListRect = new Rect(screen_width / 2 - 297, screen_height / 2 - 167, 595, 335);
                GUI.Box(sessionListRect, string.Empty);
                creagui_list_online_session_list_scrollpos = GUI.BeginScrollView(sessionListRect, creagui_list_online_session_list_scrollpos, new Rect(0, 0, 560, creagui_list_online_session_list_array.Length * 25));
                Color savedTextColor = GUI.skin.button.normal.textColor;
                listIndex = 0;
                while (listIndex < creagui_list_online_session_list_array.Length)
                {
                    // The chosen entry is shown in italics. fontStyle is changed on the shared
                    // skin, so it is reset to Normal after the loop; otherwise later buttons in
                    // this call would keep the last entry's style.
                    GUI.skin.button.fontStyle = listIndex != creagui_list_online_session_list_chosen_id ? FontStyle.Normal : FontStyle.Italic;
                    if (GUI.Button(new Rect(0, 25 * listIndex, 575, 25), creagui_list_online_session_list_array[listIndex]))
                    {
                        creagui_list_online_session_list_chosen_id = listIndex;
                        creagui_list_online_session_list_chosen_item = creagui_list_online_session_list_array[listIndex];
                        // Clicking stores the index and text of the entry, then passes that text
                        // to downloadSession with false. The mail list passes true.
                        downloadSession(creagui_list_online_session_list_chosen_item, false);
                    }
                    listIndex++;
                }
                // Puts back the text color read before the loop.
                GUI.skin.button.normal.textColor = savedTextColor;
                GUI.skin.button.fontStyle = FontStyle.Normal;
                GUI.EndScrollView();
                break;
            }

            case 15:
            {
                // Same layout as the session list but 575x290 with 555-wide rows. Clicks pass true
                // to downloadSession.
                Rect mailListRect = new Rect(screen_width / 2 - 287, screen_height / 2 - 145, 575, 290);
                GUI.Box(mailListRect, string.Empty);
                creagui_list_online_mail_list_scrollpos = GUI.BeginScrollView(mailListRect, creagui_list_online_mail_list_scrollpos, new Rect(0, 0, 540, creagui_list_online_mail_list_array.Length * 25));
                Color savedTextColor = GUI.skin.button.normal.textColor;
                listIndex = 0;
                while (listIndex < creagui_list_online_mail_list_array.Length)
                {
                    GUI.skin.button.fontStyle = listIndex != creagui_list_online_mail_list_chosen_id ? FontStyle.Normal : FontStyle.Italic;
                    if (GUI.Button(new Rect(0, 25 * listIndex, 555, 25), creagui_list_online_mail_list_array[listIndex]))
                    {
                        creagui_list_online_mail_list_chosen_id = listIndex;
                        creagui_list_online_mail_list_chosen_item = creagui_list_online_mail_list_array[listIndex];
                        downloadSession(creagui_list_online_mail_list_chosen_item, true);
                    }
                    listIndex++;
                }
                GUI.skin.button.normal.textColor = savedTextColor;
                GUI.skin.button.fontStyle = FontStyle.Normal;
                GUI.EndScrollView();
                // Drawn after EndScrollView, so the back button uses screen coordinates and
                // doesn't scroll with the list.
                if (GUI.Button(new Rect(0, 0, 110, 35), Localization.back_button_c6877806))
                    gotoAndStop(0);
                break;
            }

            case 16:
            {
                GUI.Box(icongrid_startup_instrictions_Rect, string.Empty);
                // Number of grid lines, rounded up. With 10 icons and 4 per row that is ceil(2.5)
                // = 3, and since icons are square the content height is 3 icon widths.
                float rowCount = Mathf.Ceil(icongrid_startup_instrictions_icons.Length * 1f / (icongrid_startup_instrictions_icons_in_row * 1f));
                icongrid_startup_instrictions_scrollPosition = GUI.BeginScrollView(icongrid_startup_instrictions_Rect, icongrid_startup_instrictions_scrollPosition, new Rect(0, 0, screen_width - 35, icongrid_startup_instrictions_icons_width * rowCount));
                // Sets alignment on the shared skin; this case doesn't restore it.
                GUI.skin.button.alignment = TextAnchor.MiddleCenter;
                GridIconIndex = 0;
                // ig_row is the horizontal position within a line and ig_col the line number.
                ig_row = 0;
                ig_col = 0;
                while (GridIconIndex < icongrid_startup_instrictions_icons.Length)
                {
                    // Wraps to the next line when a line is full. With 4 per row, icon 4 lands at
                    // ig_row 0, ig_col 1.
                    if (ig_row == icongrid_startup_instrictions_icons_in_row)
                    {
                        ig_col++;
                        ig_row = 0;
                    }
                    Rect iconRect = new Rect(icongrid_startup_instrictions_icons_width * ig_row, icongrid_startup_instrictions_icons_width * ig_col, icongrid_startup_instrictions_icons_width, icongrid_startup_instrictions_icons_width);
                    // RepeatButton returns true on every call while held, so the tracking flag and
                    // press trigger make only the first call of a press start tracking. After a
                    // release, the trigger of 2 drops by one on each call that isn't tracking. A
                    // new press is accepted only once it is below 1, which is two calls later.
                    if (GUI.RepeatButton(iconRect, icongrid_startup_instrictions_icons[GridIconIndex]) && !creagui_iconGrid_track_mouse_startup_instrictions && crea_iconGrid_press_trigger < 1)
                    {
                        // Two start values are kept: old_y moves with the drag for scrolling, and
                        // old_mouse2_y stays fixed to measure total travel for the tap test.
                        crea_iconGrid_old_y = (int)Input.mousePosition.y;
                        crea_iconGrid_screenPos_y = crea_iconGrid_old_y;
                        creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
                        creagui_iconGrid_track_mouse_startup_instrictions = true;
                        crea_iconGrid_press_trigger = 2;
                        icongrid_current_index = GridIconIndex;
                    }
                    ig_row++;
                    GridIconIndex++;
                }
                GUI.EndScrollView();

                if (creagui_iconGrid_track_mouse_startup_instrictions)
                {
                    // Drag-to-scroll: each change in the pointer's y is multiplied by 2.5 and
                    // added to the scroll position. Moving from 300 to 310 adds 25.
                    crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
                    if (crea_iconGrid_screenPos_y != crea_iconGrid_old_y)
                    {
                        crea_iconGrid_delta_y = crea_iconGrid_screenPos_y - crea_iconGrid_old_y;
                        icongrid_startup_instrictions_scrollPosition.y = icongrid_startup_instrictions_scrollPosition.y + crea_iconGrid_delta_y * 2.5f;
                        crea_iconGrid_old_y = crea_iconGrid_screenPos_y;
                    }
                    // Tracking ends when the left button is released.
                    if (!Input.GetMouseButton(0))
                    {
                        // Travel under 3 pixels counts as a tap and calls
                        // icongrid_startup_instrictions_ok_function with the pressed icon's index.
                        // Pressed at 300 and released at 302, that's a selection; released at 310,
                        // it was only a scroll.
                        float mouseTravel = Mathf.Abs(creagui_iconGrid_old_mouse2_y - Input.mousePosition.y);
                        if (mouseTravel < 3 && icongrid_startup_instrictions_ok_function != null)
                            icongrid_startup_instrictions_ok_function.Call(new object[] { icongrid_current_index });
                        // Moves the stored start far off, then stops tracking; from the next call
                        // the press trigger starts counting down.
                        creagui_iconGrid_old_mouse2_y = -1000;
                        creagui_iconGrid_track_mouse_startup_instrictions = false;
                    }
                }
                else if (crea_iconGrid_press_trigger > -1)
                {
                    crea_iconGrid_press_trigger--;
                }
                break;
            }

            case 17:
                // Frame 17 shows only a 140x50 button centred at the bottom edge, which calls
                // finishStartupCinematic.
                if (GUI.Button(new Rect(screen_width / 2 - 70, screen_height - 50, 140, 50), Localization.element434))
                    finishStartupCinematic();
                break;

            case 18:
                // This back button goes to frame 10 instead of 0.
                if (GUI.Button(new Rect(0, 0, 110, 35), Localization.element441))
                    gotoAndStop(10);
                rect_element443 = GUI.Window(284, rect_element443, WindowFunc(func_element443), Localization.element443);
                break;

            case 19:
                rect_element446 = GUI.Window(287, rect_element446, WindowFunc(func_element446), Localization.element446);
                if (GUI.Button(new Rect(0, 0, 110, 35), Localization.element441_c43353))
                    gotoAndStop(0);
                break;
        }

        // Everything from here on is drawn whatever the current frame, controlled only by its own
        // flags. Frames 0 to 6 clear elswitcher_toppanel_wnd in their one-time setup, so the top
        // panel is hidden when those frames are entered.
        if (elswitcher_object_properties_wnd)
            rect_object_properties_wnd = GUI.Window(16, rect_object_properties_wnd, WindowFunc(func_object_properties_wnd), Localization.object_properties_wnd);
        if (elswitcher_toppanel_wnd)
            rect_toppanel_wnd = GUI.Window(20, rect_toppanel_wnd, WindowFunc(func_toppanel_wnd), Localization.toppanel_wnd);
        if (elswitcher_please_wait_wnd)
            rect_please_wait_wnd = GUI.Window(49, rect_please_wait_wnd, WindowFunc(func_please_wait_wnd), Localization.please_wait_wnd);
        if (elswitcher_walls_properties_wnd)
            rect_walls_properties_wnd = GUI.Window(62, rect_walls_properties_wnd, WindowFunc(func_walls_properties_wnd), Localization.walls_properties_wnd);
        if (elswitcher_some_properties_wnd)
            rect_some_properties_wnd = GUI.Window(79, rect_some_properties_wnd, WindowFunc(func_some_properties_wnd), Localization.some_properties_wnd);
        // The && short-circuits, so this button exists only while walk mode's close switch is on.
        if (elswitcher_close_walk_mode_btn && GUI.Button(new Rect(screen_width / 2 - 97, 0, 195, 35), Localization.close_walk_mode_btn))
            walkmode_btn_CLICK();
        if (elswitcher_log_wnd)
            rect_log_wnd = GUI.Window(253, rect_log_wnd, WindowFunc(func_log_wnd), Localization.log_wnd);
        if (elswitcher_what_to_open_session_wnd)
            rect_what_to_open_session_wnd = GUI.Window(247, rect_what_to_open_session_wnd, WindowFunc(func_what_to_open_session_wnd), Localization.what_to_open_session_wnd);
        if (creafb_showFileOpenDialog)
            rect_creafb = GUI.Window(291, rect_creafb, WindowFunc(func_creafb), Localization.chose_file + creafb_filter_text);

        // Takes the current event's mouse position and multiplies it by screen_scaling: with
        // scaling 2, (100, 50) becomes (200, 100).
        crea_cb_screenPos = Event.current.mousePosition;
        crea_cb_screenPos.x = crea_cb_screenPos.x * screen_scaling;
        crea_cb_screenPos.y = crea_cb_screenPos.y * screen_scaling;

        if (show_gui_colorBox)
        {
            // Title shows RGBA as 0-255 values rounded down: a channel of 0.5 becomes floor(127.5)
            // = 127.
            string paletteTitle = Localization.palette
                + Mathf.Floor(colorBox_currentColor.r * 255) + ","
                + Mathf.Floor(colorBox_currentColor.g * 255) + ","
                + Mathf.Floor(colorBox_currentColor.b * 255) + " | "
                + Mathf.Floor(colorBox_currentColor.a * 255);
            rect_palette = GUI.Window(996, rect_palette, WindowFunc(func_palette), paletteTitle);
        }
        if (show_creagui_alert)
            rect_ccreagui_alert = GUI.Window(998, rect_ccreagui_alert, WindowFunc(func_ccreagui_alert), string.Empty);
        if (show_creagui_yesNoDialog)
            rect_ccreagui_yesNoDialog = GUI.Window(993, rect_ccreagui_yesNoDialog, WindowFunc(func_ccreagui_yesNoDialog), string.Empty);
        // These two flags are converted with the Boo runtime's ToBool before testing.
        if (RuntimeServices.ToBool(show_creagui_enternumdialog))
            rect_enternumdialog = GUI.Window(992, rect_enternumdialog, WindowFunc(func_enternumdialog), string.Empty);
        if (RuntimeServices.ToBool(show_creagui_entertextdialog))
            rect_entertextdialog = GUI.Window(991, rect_entertextdialog, WindowFunc(func_entertextdialog), string.Empty);
        // The tips dialog uses window id 0.
        if (show_creagui_tips_dialog)
            creagui_tips_wnd = GUI.Window(0, creagui_tips_wnd, WindowFunc(func_creagui_tips_wnd), Localization.dialog_tip);
        if (cropgui_switcher)
            rect_cropgui = GUI.Window(997, rect_cropgui, WindowFunc(func_cropgui), Localization.dopdialogs_crop);
        if (crea_listbox_showListBox)
            GUI.Window(951, crea_listbox_rect, WindowFunc(crea_listbox_window_func), string.Empty);
        if (creagui_show_texture_chooser)
            rect_texture_chooser_wnd = GUI.Window(955, rect_texture_chooser_wnd, WindowFunc(func_crea_texture_chooser_wnd), Localization.dopdialogs_choosetexture);
        // The window title comes from creadyn_window_title, not from Localization.
        if (creadyn_showDynamicList)
            creadyn_rect = GUI.Window(950, creadyn_rect, WindowFunc(creadyn_dynamicList), creadyn_window_title);
    }

    /// <summary>
    /// Turns a parameterless callback into the GUI.WindowFunction that GUI.Window needs, by
    /// wrapping it in CancelCallback and passing that to WindowFuncAdapter.Adapt. The window id
    /// that Unity supplies is not passed on to the callback. A new wrapper is built for every
    /// window drawn, on every call.
    /// </summary>
    private static GUI.WindowFunction WindowFunc(System.Action callback)
    {
        return CompilerGenerated.WindowFuncAdapter.Adapt(new CompilerGenerated.CancelCallback(callback));
    }
}
