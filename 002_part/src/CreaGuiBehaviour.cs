/*
 * Draws a set of immediate-mode popup windows from one MonoBehaviour: a colour picker, a numeric
 * keypad dialog, a free-text dialog, a scrolling list box, a texture chooser grid and a generated
 * settings editor. Calls such as settingBox, enterNumDialog, listBox and textureChooser store a
 * callback and set a show flag. OnGUI reads those flags on each GUI event and draws each shown
 * popup under its own fixed window id, and the window functions run the stored callbacks when the
 * user commits, changes or cancels. The settings editor turns each entry of creadyn_items_arr into
 * a widget chosen by the entry's runtime type name. Edits made in the other popups are routed back
 * to the row recorded in creadyn_current_changing_item_num. Start must run first, because it
 * caches the screen size and builds the picker textures and window rects that the draw code reads.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CreaGuiBehaviour : MonoBehaviour
{
	/// <summary>
	/// Holds a boxed bool; gotoAndStop and initCreaGUI reset it to false.
	/// </summary>
	public object resetFrameCodeOnce;

	public int guinity_old_font_size_label;

	public TextAnchor guinity_old_font_align_label;

	public Color guinity_old_font_color_label;

	public Color guinity_new_font_color_label;

	public int guinity_old_font_size_button;

	public TextAnchor guinity_old_font_align_button;

	public Color guinity_old_font_color_button;

	public Color guinity_new_font_color_button;

	public int guinity_old_font_size_box;

	public TextAnchor guinity_old_font_align_box;

	public Color guinity_old_font_color_box;

	public Color guinity_new_font_color_box;

	public int guinity_old_font_size_toggle;

	public TextAnchor guinity_old_font_align_toggle;

	public Color guinity_old_font_color_toggle;

	public Color guinity_new_font_color_toggle;

	public int guinity_old_font_size_textField;

	public TextAnchor guinity_old_font_align_textField;

	public Color guinity_old_font_color_textField;

	public Color guinity_new_font_color_textField;

	public int guinity_old_font_size_textArea;

	public TextAnchor guinity_old_font_align_textArea;

	public Color guinity_old_font_color_textArea;

	public Color guinity_new_font_color_textArea;

	public int guinity_old_font_size_window;

	public TextAnchor guinity_old_font_align_window;

	public Color guinity_old_font_color_window;

	public Color guinity_new_font_color_window;

	/// <summary>
	/// Screen size cached once in Start. OnGUI, initCreaGUI and the list box compute their window
	/// rects and sizes from these values rather than from Screen.
	/// </summary>
	public int screen_width;

	public int screen_height;

	/// <summary>
	/// Factor applied to the mouse position captured in OnGUI before the colour picker converts it
	/// into window coordinates; Start sets it to 1.
	/// </summary>
	public float screen_scaling;

	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI call, so all popups draw with it and share
	/// its label and button settings.
	/// </summary>
	public GUISkin CUSTOM_GUI_SKIN;

	/// <summary>
	/// Called with the picked Color when the picker's OK button is pressed, after the picker has
	/// been hidden; a null value skips the call.
	/// </summary>
	public ICallable colorBox_ok_btn_function;

	/// <summary>
	/// Called with no arguments by the picker's cancel button. The settings editor sets it so that
	/// cancel restores the colour the row had before the picker opened.
	/// </summary>
	public ICallable colorBox_cancel_btn_function;

	/// <summary>
	/// Called with the current Color on every palette drag frame, every hue change and every slider
	/// change, so a listener sees the colour live before OK.
	/// </summary>
	public ICallable colorBox_onColorChange_function;

	public bool colorBox_show_alpha_slider;

	public Texture2D colorBox_alphaBgRect;

	/// <summary>
	/// Where the marker glyph is drawn over the palette. Its negative starting position keeps it
	/// out of view until the first pick, and slider mode moves it away again.
	/// </summary>
	public Rect creacb_current_color_point_rect;

	/// <summary>
	/// While true, OnGUI draws the picker as window 996; OK, cancel and creadyn_closeDialogs clear
	/// it.
	/// </summary>
	public bool show_gui_colorBox;

	/// <summary>
	/// Palette square position inside the picker window. The constructor defaults are overwritten
	/// by creacp_prepareColorBox, which places it at (5, 50) and fixes the size at 200 by 200.
	/// </summary>
	public int creacp_x;

	public int creacp_y;

	public int creacp_width;

	public int creacp_height;

	/// <summary>
	/// Brightness/saturation square for the current hue, rebuilt by creacp_makeLeftColorBox
	/// whenever a hue is picked and read back with GetPixel to get the colour.
	/// </summary>
	public Texture2D creacp_texture;

	/// <summary>
	/// 25-pixel-wide vertical hue strip filled once by creacp_prepareColorBox and read back with
	/// GetPixel to pick a hue.
	/// </summary>
	public Texture2D creacp_texture2;

	/// <summary>
	/// Colour being edited, alpha included. In mode 1 it follows the palette position, and in mode
	/// 2 it follows the four sliders.
	/// </summary>
	public Color colorBox_currentColor;

	/// <summary>
	/// 55x35 swatch filled with colorBox_currentColor by creacp_makeColorSample and drawn over the
	/// checkerboard.
	/// </summary>
	public Texture2D colorBox_currentColorRect;

	/// <summary>
	/// Offsets of the last palette pick, stored as creacp_x or creacp_y minus the mouse coordinate,
	/// so they are zero or negative inside the palette. A hue change re-reads the colour at this
	/// spot.
	/// </summary>
	public int creacp_lastMouseColorPosX;

	public int creacp_lastMouseColorPosY;

	/// <summary>
	/// 1 shows the palette and hue strip and 2 shows the RGBA sliders; the two tab buttons at the
	/// top of the picker set it.
	/// </summary>
	public int creacb_mode;

	/// <summary>
	/// Slider values on a 0 to 255 scale for red, green, blue and alpha. element3 also supplies the
	/// alpha for colours picked from the palette, whose pixels are opaque.
	/// </summary>
	public float creacb_slider_element0;

	public float creacb_slider_element1;

	public float creacb_slider_element2;

	public float creacb_slider_element3;

	/// <summary>
	/// Values seen at the last slider change. Only a difference from the live value fires the
	/// colour update, so the callback does not run on frames with no movement.
	/// </summary>
	public float creacb_slider_element0_old;

	public float creacb_slider_element1_old;

	public float creacb_slider_element2_old;

	public float creacb_slider_element3_old;

	public int creacp_mouseOffset1X;

	public int creacp_mouseOffset1Y;

	public int creacp_mouseOffset2X;

	public int creacp_mouseOffset2Y;

	public Rect rect_palette;

	/// <summary>
	/// Mouse position taken from Event.current in OnGUI, outside any window, then scaled by
	/// screen_scaling; creaGuiColorBox turns it into window-local coordinates.
	/// </summary>
	public Vector2 crea_cb_screenPos;

	public Rect rect_enternumdialog;

	/// <summary>
	/// Boxed bool read through RuntimeServices.ToBool in OnGUI; while it is true, window 992 draws
	/// the keypad dialog.
	/// </summary>
	public object show_creagui_enternumdialog;

	public string creagui_textfield_enternumdialog;

	/// <summary>
	/// Receives the parsed float when the keypad dialog's OK succeeds.
	/// </summary>
	public ICallable okfunc_enternumdialog;

	public string creagui_enternumdialog_message;

	public Rect rect_entertextdialog;

	public object show_creagui_entertextdialog;

	public string creagui_textfield_entertextdialog;

	public ICallable okfunc_entertextdialog;

	public string creagui_entertextdialog_message;

	public Vector2 crea_listbox_scrollPosition;

	/// <summary>
	/// The list box works on this array by reference, so the swap done on a pick is visible to
	/// whoever passed the array in.
	/// </summary>
	public string[] crea_listbox_array;

	public bool crea_listbox_showListBox;

	/// <summary>
	/// Receives the reordered array and the index that was clicked.
	/// </summary>
	public ICallable crea_listbox_return_function;

	public string crea_listbox_array_current_text;

	public Rect rect_texture_chooser_wnd;

	public bool creagui_show_texture_chooser;

	/// <summary>
	/// True from the press on an icon until the mouse button is released; while it is set, vertical
	/// mouse movement scrolls the grid.
	/// </summary>
	public bool creagui_iconGrid_track_mouse_texture_chooser_cre;

	/// <summary>
	/// Area of the icon grid inside the chooser window; the scroll view uses it as its viewport and
	/// a plain box is drawn behind it.
	/// </summary>
	public Rect icongrid_texture_chooser_cre_Rect;

	public Texture2D[] icongrid_texture_chooser_cre_icons;

	public Vector2 icongrid_texture_chooser_cre_scrollPosition;

	/// <summary>
	/// Computed in initCreaGUI as 300 / 80 = 3 icons per row.
	/// </summary>
	public int icongrid_texture_chooser_cre_icons_in_row;

	public int icongrid_texture_chooser_cre_icons_width;

	public ICallable crea_texture_chooser_ok_btn_function;

	public ICallable crea_texture_chooser_cancel_btn_function;

	public ICallable crea_texture_chooser_onChange_btn_function;

	/// <summary>
	/// Index highlighted in yellow and passed to the OK callback. textureChooser does not reset it,
	/// so a previous choice stays marked when the chooser opens again.
	/// </summary>
	public int crea_texture_chooser_last_selected_item;

	/// <summary>
	/// Icon under the press that started tracking; it becomes the selection if the release turns
	/// out to be a tap.
	/// </summary>
	public int icongrid_current_index;

	public int crea_iconGrid_old_y;

	public int crea_iconGrid_delta_y;

	/// <summary>
	/// Countdown that stops a held press from re-arming tracking. A press sets it to 2, and each
	/// chooser window call without tracking lowers it; a new press is accepted only once it is
	/// below 1.
	/// </summary>
	public int crea_iconGrid_press_trigger;

	public int crea_iconGrid_screenPos_y;

	public int iconGridIndex;

	public int ig_row;

	public int ig_col;

	/// <summary>
	/// Mouse y at the moment of the press, compared on release to tell a tap from a drag; it is set
	/// to -1000 when tracking stops.
	/// </summary>
	public int creagui_iconGrid_old_mouse2_y;

	/// <summary>
	/// Settings editor window rect. It is full screen by default and after a resize, unless
	/// creadyn_useOwnSizeRect has fixed it. Its width also drives every column width inside the
	/// editor.
	/// </summary>
	public Rect creadyn_rect;

	public string creadyn_window_title;

	public bool creadyn_useOwnSizeRect_bool;

	public ICallable creadyn_save_btn_function;

	public ICallable creadyn_cancel_btn_function;

	public ICallable creadyn_choose_texture_btn_function;

	public ICallable creadyn_onChange_function;

	public Texture2D[] creadyn_choosable_textures;

	public Vector2 creadyn_scrollPosition;

	/// <summary>
	/// While true, OnGUI draws the settings editor as window 950; save and cancel clear it.
	/// </summary>
	public bool creadyn_showDynamicList;

	/// <summary>
	/// Row values of the settings editor. The runtime type of each entry picks its widget, and
	/// edits are written back into the same slot, so the value's type can change with an edit.
	/// </summary>
	public ArrayList creadyn_items_arr;

	/// <summary>
	/// Row labels, index-aligned with creadyn_items_arr. A label may carry a "^min^max" suffix that
	/// turns a number row into a slider, or a "#TEXTAREA#" prefix that turns a text row into a
	/// multi-line area.
	/// </summary>
	public ArrayList creadyn_item_names_arr;

	/// <summary>
	/// Values restored by the reset button: a shallow clone of the caller's list in realtime mode,
	/// and the caller's own list otherwise. Save and cancel set it to null when the editor closes.
	/// </summary>
	public ArrayList creadyn_items_arr_bkp;

	/// <summary>
	/// Shader property names, index-aligned with the rows, which dynlist_setShaderProperty uses to
	/// address the material.
	/// </summary>
	public ArrayList creadyn_item_shader_prop_names_arr;

	/// <summary>
	/// One Vector3 per list-box pick: x and y are the swapped element indices and z is the row
	/// number, so that creadyn_reset_replaces can undo the swaps.
	/// </summary>
	public ArrayList creadyn_items_replaces_arr;

	public Texture2D creadyn_white_btn_img;

	public Texture2D creadyn_white_transp_btn_img;

	/// <summary>
	/// Row that the currently open popup edits. The colour, texture, number and list callbacks all
	/// write to this index, so a popup's result lands on the row that opened it.
	/// </summary>
	public int creadyn_current_changing_item_num;

	/// <summary>
	/// Array of the row that opened the list box, kept so that creadyn_changeListItem reorders that
	/// same object.
	/// </summary>
	public object creadyn_current_changing_item;

	/// <summary>
	/// Colour and texture from before the picker or chooser opened, written back by the cancel
	/// callbacks.
	/// </summary>
	public Color creadyn_current_item_last_color;

	public Texture2D creadyn_current_item_last_texture;

	public Material creadyn_currentChangingMaterial;

	/// <summary>
	/// When true, edits go straight into the caller's list and no cancel button is drawn. When
	/// false, edits go to a copy until save, and cancel is offered.
	/// </summary>
	public bool creadyn_realtime_changes;

	/// <summary>
	/// When true, reset calls the change callback once per row so that listeners reapply the
	/// restored values.
	/// </summary>
	public bool creadyn_run_onchange_func_for_each_element_on_reset;

	public int gui_current_frame;

	/// <summary>
	/// Loop counter for the list box, kept as a field; the return callback receives its value at
	/// the moment of the click.
	/// </summary>
	public int listIndex;

	/// <summary>
	/// Screen size recorded when the window rects were last laid out; OnGUI compares Screen against
	/// these values.
	/// </summary>
	public int creagui_lastScreenW;

	public int creagui_lastScreenH;

	/// <summary>
	/// Textures and material used by the mtl test button in OnGUI.
	/// </summary>
	public Texture2D[] test_textures_array;

	public Material myMaterial;

	/// <summary>
	/// 800x442 texture created by prepareimg and re-uploaded by the img reload button.
	/// </summary>
	public Texture2D cTexture;

	/// <summary>
	/// Sets defaults before Start. The sliders and their _old copies all start at 255, so the
	/// colour begins opaque and the first slider frame sees no change. creacp_x, creacp_y and the
	/// icon width are replaced later by creacp_prepareColorBox and initCreaGUI.
	/// </summary>
	public CreaGuiBehaviour()
	{
		this.colorBox_show_alpha_slider = true;
		this.creacp_x = 100;
		this.creacp_y = 100;
		this.creacp_width = 200;
		this.creacp_height = 200;
		this.creacb_mode = 1;
		this.creacb_slider_element0 = 255f;
		this.creacb_slider_element1 = 255f;
		this.creacb_slider_element2 = 255f;
		this.creacb_slider_element3 = 255f;
		this.creacb_slider_element0_old = 255f;
		this.creacb_slider_element1_old = 255f;
		this.creacb_slider_element2_old = 255f;
		this.creacb_slider_element3_old = 255f;
		this.crea_listbox_array_current_text = string.Empty;
		this.icongrid_texture_chooser_cre_icons_width = 70;
		this.creadyn_window_title = "Настройки";
		this.creadyn_realtime_changes = true;
		this.creadyn_run_onchange_func_for_each_element_on_reset = true;
	}

	/// <summary>
	/// Caches the screen size before initCreaGUI runs, because the rects it builds are computed
	/// from screen_width and screen_height; screen_scaling is reset to 1 here.
	/// </summary>
	public void Start()
	{
		this.screen_scaling = 1f;
		this.screen_width = Screen.width;
		this.screen_height = Screen.height;
		this.initCreaGUI();
	}

	/// <summary>
	/// Maps a hue position to a fully saturated colour across six linear bands of 166 units: red to
	/// magenta, magenta to blue, blue to cyan, cyan to green, green to yellow, and yellow back to
	/// red. For example, hue 250 falls in the second band and gives r = 1 - 84/166 ≈ 0.49, g = 0, b
	/// = 1. creacp_prepareColorBox passes 5 times the row number for rows 0 to 199, so hues run up
	/// to 995.
	/// </summary>
	public virtual Color creacp_gethue(float hue)
	{
		Color result = new Color(0f, 0f, 0f);
		if (hue < 166f)
		{
			result.r = 1f;
			result.g = 0f;
			result.b = hue / 166f;
		}
		else if (hue > 166f && hue < 333f)
		{
			result.r = 1f - (hue - 166f) / 166f;
			result.g = 0f;
			result.b = 1f;
		}
		else if (hue > 332f && hue < 499f)
		{
			result.r = 0;
			result.g = (hue - 332f) / 166f;
			result.b = 1;
		}
		else if (hue > 498f && hue < 665f)
		{
			result.r = 0;
			result.g = 1f;
			result.b = 1f - (hue - 498f) / 166f;
		}
		else if (hue > 664f && hue < 831f)
		{
			result.r = (hue - 664f) / 166f;
			result.g = 1f;
			result.b = 0;
		}
		else if (hue > 830f)
		{
			result.r = 1f;
			result.g = 1f - (hue - 830f) / 166f;
			result.b = 0;
		}
		return result;
	}

	/// <summary>
	/// Fills the palette square for hue colour hc. Row i sets brightness and column j blends from
	/// grey toward hc. For example, with 200x200 the divisor is 200/100 = 2 (integer division), so
	/// i = 100 gives brightness = 50. At j = 0 that is a 0.5 grey, and at j = 199 each channel drops by
	/// about (1 - hc) x 0.995.
	/// </summary>
	public virtual void creacp_makeLeftColorBox(Color hc)
	{
		for (float i = 0f; i < this.creacp_height; i += 1f)
		{
			for (float j = 0f; j < this.creacp_width; j += 1f)
			{
				float brightness = i / (this.creacp_height / 100);
				float saturation = j / (this.creacp_width / 100);
				Color color = new Color(brightness / 100f - saturation / 100f * (1f - hc.r), brightness / 100f - saturation / 100f * (1f - hc.g), brightness / 100f - saturation / 100f * (1f - hc.b));
				this.creacp_texture.SetPixel((int)j, (int)i, color);
			}
		}
		this.creacp_texture.Apply();
		// The hue strip's pixels are set in creacp_prepareColorBox just before it calls this
		// method, and this Apply is what uploads them.
		this.creacp_texture2.Apply();
	}

	/// <summary>
	/// Builds the picker's textures and fixes its position and size. It must run before the picker
	/// is drawn, because creaGuiColorBox reads every texture made here. The palette starts on pure
	/// blue.
	/// </summary>
	public virtual void creacp_prepareColorBox()
	{
		this.creacp_x = 5;
		this.creacp_y = 50;
		this.creacp_width = 200;
		this.creacp_height = 200;
		this.creacp_texture = new Texture2D(this.creacp_width, this.creacp_height);
		this.creacp_texture2 = new Texture2D(25, this.creacp_height);
		this.colorBox_currentColorRect = new Texture2D(55, 35);
		this.colorBox_currentColor = Color.white;
		// Fills the strip one column at a time. Row j gets hue (1000 / 200) * j = 5j, with the
		// integer division done first, so row 199 gets hue 995.
		for (float i = 0f; i < 25f; i += 1f)
		{
			for (float j = 0f; j < this.creacp_height; j += 1f)
			{
				Color color = this.creacp_gethue((1000 / this.creacp_height) * j);
				this.creacp_texture2.SetPixel((int)i, (int)j, color);
			}
		}
		// A 6x4 grey-and-white checkerboard is drawn under the colour sample so that alpha below
		// 255 shows through. Point filtering keeps the squares sharp when the texture is stretched
		// to 50x34.
		this.colorBox_alphaBgRect = new Texture2D(6, 4);
		Color[] checkerPixels = new Color[]
		{
			Color.grey,
			Color.white,
			Color.grey,
			Color.white,
			Color.grey,
			Color.white,
			Color.white,
			Color.grey,
			Color.white,
			Color.grey,
			Color.white,
			Color.grey,
			Color.grey,
			Color.white,
			Color.grey,
			Color.white,
			Color.grey,
			Color.white,
			Color.white,
			Color.grey,
			Color.white,
			Color.grey,
			Color.white,
			Color.grey,
			Color.white
		};
		this.colorBox_alphaBgRect.SetPixels(checkerPixels);
		this.colorBox_alphaBgRect.filterMode = FilterMode.Point;
		this.colorBox_alphaBgRect.Apply();
		// Starts the marker far outside the window, so no pick point shows until the user clicks
		// the palette.
		this.creacb_current_color_point_rect = new Rect(-900f, -900f, 20f, 20f);
		Color hc = new Color(0f, 0f, 1f);
		this.creacp_makeLeftColorBox(hc);
	}

	/// <summary>
	/// Paints the whole 55x35 sample with the current colour, alpha included, and uploads it. It
	/// runs after every colour change so that the swatch matches.
	/// </summary>
	public virtual void creacp_makeColorSample()
	{
		for (int i = 0; i < 55; i++)
		{
			for (int j = 0; j < 35; j++)
			{
				this.colorBox_currentColorRect.SetPixel(i, j, this.colorBox_currentColor);
			}
		}
		this.colorBox_currentColorRect.Apply();
	}

	/// <summary>
	/// Draws the picker contents inside window 996: two mode tabs above the palette, the sample
	/// over the checkerboard, OK and cancel, and then either the palette with its hue strip or the
	/// RGBA sliders. Every colour change rebuilds the sample and calls
	/// colorBox_onColorChange_function, so the settings editor sees the colour while the picker is
	/// still open.
	/// </summary>
	public virtual void creaGuiColorBox()
	{
		if (GUI.Button(new Rect(this.creacp_x, this.creacp_y - 27, 90f, 26f), "Палитра"))
		{
			this.creacb_mode = 1;
		}
		// Entering slider mode loads the sliders from the current colour, so the sliders start
		// where the palette left off.
		if (GUI.Button(new Rect(this.creacp_x + 90f, this.creacp_y - 27, 145f, 26f), "Ползунки RGBA"))
		{
			this.creacb_mode = 2;
			this.creacb_slider_element0 = this.colorBox_currentColor.r * 255f;
			this.creacb_slider_element1 = this.colorBox_currentColor.g * 255f;
			this.creacb_slider_element2 = this.colorBox_currentColor.b * 255f;
			this.creacb_slider_element3 = this.colorBox_currentColor.a * 255f;
		}
		// The checkerboard is drawn first and the sample second, over the same rect, so a
		// translucent colour blends over the checks.
		GUI.DrawTexture(new Rect(this.creacp_x + 5, this.creacp_y + this.creacp_height, 50f, 34f), this.colorBox_alphaBgRect);
		GUI.DrawTexture(new Rect(this.creacp_x + 5, this.creacp_y + this.creacp_height, 50f, 34f), this.colorBox_currentColorRect);
		if (GUI.Button(new Rect(this.creacp_x + 56, this.creacp_y + this.creacp_height, 55f, 35f), "OK"))
		{
			this.show_gui_colorBox = false;
			if (!RuntimeServices.EqualityOperator(this.colorBox_ok_btn_function, null))
			{
				this.colorBox_ok_btn_function.Call(new object[] { this.colorBox_currentColor });
			}
		}
		if (GUI.Button(new Rect(111f + this.creacp_x, this.creacp_y + this.creacp_height, 85f, 35f), "Отмена"))
		{
			this.show_gui_colorBox = false;
			if (!RuntimeServices.EqualityOperator(this.colorBox_cancel_btn_function, null))
			{
				this.colorBox_cancel_btn_function.Call(new object[0]);
			}
		}
		if (this.creacb_mode == 1)
		{
			// crea_cb_screenPos was taken in OnGUI outside the window. ScreenToGUIPoint makes it
			// relative to this window so that it can be compared with creacp_x and creacp_y.
			Vector2 guiMousePos = GUIUtility.ScreenToGUIPoint(this.crea_cb_screenPos);
			// RepeatButton returns true on every frame the mouse is held, so dragging over the
			// palette updates the colour continuously.
			if (GUI.RepeatButton(new Rect(this.creacp_x, this.creacp_y, this.creacp_width, this.creacp_height), this.creacp_texture))
			{
				this.creacp_lastMouseColorPosX = (int)(this.creacp_x - guiMousePos.x);
				this.creacp_lastMouseColorPosY = (int)(this.creacp_y - guiMousePos.y);
				// Both stored offsets are zero or negative here. GetPixel wraps out-of-range
				// coordinates by the texture's wrap mode, which is Repeat for a new Texture2D. As
				// a result x = width - dx lands on column -dx, and y = dy wraps to height + dy,
				// which turns GUI's downward y into the texture's upward rows. For example, with
				// creacp_x = 5, creacp_y = 50 and the mouse at (55, 70), dx = -50 gives column
				// 250, which wraps to 50, and dy = -20 gives row -20, which wraps to 180.
				this.colorBox_currentColor = this.creacp_texture.GetPixel(this.creacp_width - this.creacp_lastMouseColorPosX, this.creacp_lastMouseColorPosY);
				// Palette pixels are opaque, so the alpha comes from the alpha slider, which keeps
				// the chosen transparency.
				this.colorBox_currentColor.a = this.creacb_slider_element3 / 255f;
				this.creacp_makeColorSample();
				// The marker glyph is shifted up and left a few pixels so that it sits over the
				// pointer.
				this.creacb_current_color_point_rect.x = guiMousePos.x - 4f;
				this.creacb_current_color_point_rect.y = guiMousePos.y - 8f;
				if (!RuntimeServices.EqualityOperator(this.colorBox_onColorChange_function, null))
				{
					this.colorBox_onColorChange_function.Call(new object[] { this.colorBox_currentColor });
				}
			}
			// The hue strip button is 35 wide while its texture is 25 wide. Only the y position is
			// read, with the same wrapping as the palette, so any x inside the button picks the
			// row.
			if (GUI.RepeatButton(new Rect(this.creacp_x + this.creacp_width, this.creacp_y, 35f, this.creacp_height), this.creacp_texture2))
			{
				// After the square is rebuilt for the new hue, the colour is re-read at the last
				// palette offsets. The picked brightness and saturation therefore stay put and
				// only the hue changes.
				this.creacp_makeLeftColorBox(this.creacp_texture2.GetPixel(0, (int)(this.creacp_y - guiMousePos.y)));
				this.colorBox_currentColor = this.creacp_texture.GetPixel(this.creacp_width - this.creacp_lastMouseColorPosX, this.creacp_lastMouseColorPosY);
				this.colorBox_currentColor.a = this.creacb_slider_element3 / 255f;
				this.creacp_makeColorSample();
				if (!RuntimeServices.EqualityOperator(this.colorBox_onColorChange_function, null))
				{
					this.colorBox_onColorChange_function.Call(new object[] { this.colorBox_currentColor });
				}
			}
			// The marker is drawn black over light colours, where red and green are both above
			// 0.5, and white otherwise. The label colour is put back afterwards because the skin
			// is shared by every popup.
			Color textColor = GUI.skin.label.normal.textColor;
			if (this.colorBox_currentColor.r > 0.5f && this.colorBox_currentColor.g > 0.5f)
			{
				GUI.skin.label.normal.textColor = Color.black;
			}
			else
			{
				GUI.skin.label.normal.textColor = Color.white;
			}
			GUI.Label(this.creacb_current_color_point_rect, "Ѻ");
			GUI.skin.label.normal.textColor = textColor;
		}
		else
		{
			// Moves the marker out of view while the sliders are shown.
			this.creacb_current_color_point_rect.x = -500f;
			this.creacb_slider_element0 = GUI.HorizontalSlider(new Rect(this.creacp_x + 8f, this.creacp_y + 28f, 148f, 20f), this.creacb_slider_element0, 0f, 255f);
			GUI.Label(new Rect(this.creacp_x + 168f, this.creacp_y + 25f, 51f, 22f), "R: " + Mathf.Floor(this.creacb_slider_element0));
			this.creacb_slider_element1 = GUI.HorizontalSlider(new Rect(this.creacp_x + 8f, this.creacp_y + 68f, 148f, 20f), this.creacb_slider_element1, 0f, 255f);
			GUI.Label(new Rect(this.creacp_x + 168f, this.creacp_y + 65f, 51f, 22f), "G: " + Mathf.Floor(this.creacb_slider_element1));
			this.creacb_slider_element2 = GUI.HorizontalSlider(new Rect(this.creacp_x + 8f, this.creacp_y + 108f, 148f, 20f), this.creacb_slider_element2, 0f, 255f);
			GUI.Label(new Rect(this.creacp_x + 168f, this.creacp_y + 105f, 51f, 22f), "B: " + Mathf.Floor(this.creacb_slider_element2));
			// With the alpha slider hidden, element3 keeps its value and still supplies the
			// colour's alpha below.
			if (this.colorBox_show_alpha_slider)
			{
				this.creacb_slider_element3 = GUI.HorizontalSlider(new Rect(this.creacp_x + 8f, this.creacp_y + 148f, 148f, 20f), this.creacb_slider_element3, 0f, 255f);
				GUI.Label(new Rect(this.creacp_x + 168f, this.creacp_y + 145f, 51f, 22f), "A: " + Mathf.Floor(this.creacb_slider_element3));
			}
			// Only a change against the _old copies rebuilds the sample and fires the callback.
			// The copies are then updated, so the next frame compares against these values.
			if (this.creacb_slider_element0 != this.creacb_slider_element0_old || this.creacb_slider_element1 != this.creacb_slider_element1_old || this.creacb_slider_element2 != this.creacb_slider_element2_old || this.creacb_slider_element3 != this.creacb_slider_element3_old)
			{
				this.colorBox_currentColor.r = this.creacb_slider_element0 / 255f;
				this.colorBox_currentColor.g = this.creacb_slider_element1 / 255f;
				this.colorBox_currentColor.b = this.creacb_slider_element2 / 255f;
				this.colorBox_currentColor.a = this.creacb_slider_element3 / 255f;
				this.creacb_slider_element0_old = this.creacb_slider_element0;
				this.creacb_slider_element1_old = this.creacb_slider_element1;
				this.creacb_slider_element2_old = this.creacb_slider_element2;
				this.creacb_slider_element3_old = this.creacb_slider_element3;
				this.creacp_makeColorSample();
				if (!RuntimeServices.EqualityOperator(this.colorBox_onColorChange_function, null))
				{
					this.colorBox_onColorChange_function.Call(new object[] { this.colorBox_currentColor });
				}
			}
		}
	}

	/// <summary>
	/// Window function for the picker. It draws the picker and then makes the whole window a drag
	/// handle; DragWindow comes last so that the controls drawn before it get their clicks first.
	/// </summary>
	public virtual void func_palette()
	{
		this.creaGuiColorBox();
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Window function for the keypad dialog, window 992. Each key appends one character to the
	/// field text, the back key removes the last character, and OK parses the text with the
	/// invariant culture. The label and button alignment are saved at the start and restored at the
	/// end because they belong to the shared skin.
	/// </summary>
	public virtual void func_enternumdialog()
	{
		TextAnchor labelAlignment = GUI.skin.label.alignment;
		TextAnchor buttonAlignment = GUI.skin.button.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		if (GUI.Button(new Rect(155f, 105f, 50f, 35f), "<"))
		{
			// The back key does nothing on an empty field, which keeps Substring from being asked
			// for a length of -1.
			if (this.creagui_textfield_enternumdialog.Length > 0)
			{
				this.creagui_textfield_enternumdialog = this.creagui_textfield_enternumdialog.Substring(0, this.creagui_textfield_enternumdialog.Length - 1);
			}
		}
		if (GUI.Button(new Rect(155f, 140f, 50f, 70f), "OK"))
		{
			try
			{
				// The number is parsed before the dialog closes, so bad input keeps it open for
				// correction and no callback runs. The parse error is only logged.
				float number = float.Parse(this.creagui_textfield_enternumdialog, System.Globalization.CultureInfo.InvariantCulture);
				this.show_creagui_enternumdialog = false;
				this.okfunc_enternumdialog.Call(new object[] { number });
			}
			catch (Exception)
			{
				Debug.Log("enternumdialog: bad number");
			}
		}
		// Keyboard input can add any character to the field; only the parse on OK filters what was
		// typed.
		this.creagui_textfield_enternumdialog = GUI.TextField(new Rect(5f, 70f, 200f, 30f), this.creagui_textfield_enternumdialog);
		GUI.Label(new Rect(5f, 5f, 200f, 65f), this.creagui_enternumdialog_message);
		if (GUI.Button(new Rect(5f, 105f, 35f, 35f), "1"))
		{
			// The keys append without any check. For example, pressing 1, '.' and 5 on an empty
			// field gives "1.5", while a '-' added after digits gives text that the OK parse
			// rejects.
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "1";
		}
		if (GUI.Button(new Rect(40f, 105f, 35f, 35f), "2"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "2";
		}
		if (GUI.Button(new Rect(75f, 105f, 35f, 35f), "3"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "3";
		}
		if (GUI.Button(new Rect(5f, 140f, 35f, 35f), "4"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "4";
		}
		if (GUI.Button(new Rect(40f, 140f, 35f, 35f), "5"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "5";
		}
		if (GUI.Button(new Rect(75f, 140f, 35f, 35f), "6"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "6";
		}
		if (GUI.Button(new Rect(5f, 175f, 35f, 35f), "7"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "7";
		}
		if (GUI.Button(new Rect(40f, 175f, 35f, 35f), "8"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "8";
		}
		if (GUI.Button(new Rect(75f, 175f, 35f, 35f), "9"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "9";
		}
		if (GUI.Button(new Rect(115f, 105f, 35f, 35f), "0"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "0";
		}
		if (GUI.Button(new Rect(115f, 140f, 35f, 35f), "."))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + ".";
		}
		if (GUI.Button(new Rect(115f, 175f, 35f, 35f), "-"))
		{
			this.creagui_textfield_enternumdialog = RuntimeServices.Coerce(this.creagui_textfield_enternumdialog, typeof(string)) + "-";
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
		GUI.skin.label.alignment = labelAlignment;
		GUI.skin.button.alignment = buttonAlignment;
	}

	/// <summary>
	/// Opens the keypad dialog with the ToString() text of the default, a message and the OK
	/// callback. default_field_num must not be null, because ToString is called on it. OnGUI draws
	/// the dialog from its next call on.
	/// </summary>
	public virtual void enterNumDialog(string msg, object default_field_num, ICallable func)
	{
		this.creagui_textfield_enternumdialog = default_field_num.ToString();
		this.show_creagui_enternumdialog = true;
		this.creagui_enternumdialog_message = msg;
		this.okfunc_enternumdialog = func;
	}

	/// <summary>
	/// Window function for the free-text dialog. OK passes the field text to okfunc_entertextdialog
	/// before the show flag is cleared, so a callback that throws leaves the dialog open.
	/// </summary>
	public virtual void func_entertextdialog()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		if (GUI.Button(new Rect(90f, 105f, 90f, 30f), "OK"))
		{
			this.okfunc_entertextdialog.Call(new object[] { this.creagui_textfield_entertextdialog });
			this.show_creagui_entertextdialog = false;
		}
		this.creagui_textfield_entertextdialog = GUI.TextField(new Rect(5f, 70f, 260f, 30f), this.creagui_textfield_entertextdialog);
		GUI.Label(new Rect(5f, 5f, 260f, 65f), this.creagui_entertextdialog_message);
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Sets up the text dialog in the same way as enterNumDialog; default_field_text must not be
	/// null, because ToString is called on it.
	/// </summary>
	public virtual void enterTextDialog(string msg, object default_field_text, ICallable func)
	{
		this.creagui_textfield_entertextdialog = default_field_text.ToString();
		this.show_creagui_entertextdialog = true;
		this.creagui_entertextdialog_message = msg;
		this.okfunc_entertextdialog = func;
	}

	/// <summary>
	/// Window function for the list box, window 951. Each entry is a full-width button. Entry 0 is
	/// tinted light blue because a pick always swaps the chosen entry into slot 0, so the current
	/// choice is listed first. For example, with {"a","b","c"} a click on "c" leaves {"c","b","a"}
	/// and calls back with index 2.
	/// </summary>
	public virtual void crea_listbox_window_func()
	{
		this.crea_listbox_scrollPosition = GUILayout.BeginScrollView(this.crea_listbox_scrollPosition, new GUILayoutOption[]
		{
			GUILayout.Width(this.screen_width - 140),
			GUILayout.Height(this.screen_height - 80)
		});
		Color color = GUI.color;
		this.listIndex = 0;
		while (this.listIndex < this.crea_listbox_array.Length)
		{
			// The tint is replaced by plain white after row 0, and the colour saved before the
			// loop is restored after it.
			if (this.listIndex == 0)
			{
				GUI.color = new Color(0.7f, 0.8f, 1f);
			}
			if (GUILayout.Button(this.crea_listbox_array[this.listIndex]))
			{
				this.crea_listbox_array_current_text = this.crea_listbox_array[this.listIndex];
				// The swap goes through crea_listbox_array_current_text: the clicked entry moves
				// to slot 0 and the old first entry takes its place.
				this.crea_listbox_array[this.listIndex] = this.crea_listbox_array[0];
				this.crea_listbox_array[0] = this.crea_listbox_array_current_text;
				this.crea_listbox_showListBox = false;
				if (!RuntimeServices.EqualityOperator(this.crea_listbox_return_function, null))
				{
					// The loop keeps running after the pick, so the remaining buttons still draw
					// this frame before the window disappears.
					this.crea_listbox_return_function.Call(new object[] { this.crea_listbox_array, this.listIndex });
				}
			}
			if (this.listIndex == 0)
			{
				GUI.color = Color.white;
			}
			this.listIndex++;
		}
		GUI.color = color;
		GUILayout.EndScrollView();
		// Keeps the list box above the other popups while it is open.
		GUI.BringWindowToFront(951);
	}

	/// <summary>
	/// Opens the list box on the given array without copying it and scrolls back to the top. The
	/// callback receives the reordered array and the clicked index.
	/// </summary>
	public virtual void listBox(string[] list_array, ICallable function_for_returning_array)
	{
		this.crea_listbox_array = list_array;
		this.crea_listbox_showListBox = true;
		this.crea_listbox_scrollPosition = Vector2.zero;
		this.crea_listbox_return_function = function_for_returning_array;
	}

	/// <summary>
	/// Window function for the settings editor, window 950. For each row it reads the label and the
	/// value and picks a widget from the value's runtime type name. It writes the edited value back
	/// into creadyn_items_arr at the same index and calls creadyn_onChange_function with the list
	/// and the index when the value changed. Number, colour, texture and array rows hand editing
	/// off to the keypad, picker, texture chooser or list box, recording the row in
	/// creadyn_current_changing_item_num first. Reset, save and, in non-realtime mode, cancel are
	/// drawn below the rows.
	/// </summary>
	public virtual void creadyn_dynamicList()
	{
		TextAnchor alignment = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		this.creadyn_scrollPosition = GUILayout.BeginScrollView(this.creadyn_scrollPosition, new GUILayoutOption[]
		{
			GUILayout.Width(this.creadyn_rect.width - 15f),
			GUILayout.Height(this.creadyn_rect.height - 80f)
		});
		// Column widths and row height.
		int labelWidth = (int)(this.creadyn_rect.width / 2f);
		// With an 800-wide window the label column is 400 and the editor column is 800 / 2 - 65 =
		// 335; a 360-wide window gives 180 and 115.
		int editorWidth = (int)(this.creadyn_rect.width / 2f - 65f);
		int rowHeight = 40;
		int controlsWidth = 215;
		int valueButtonWidth = 150;
		int valueLabelWidth = 80;
		// Narrow windows under 400 px shrink the widgets. valueLabelWidth = 0 also hides the value label
		// beside sliders.
		if (this.creadyn_rect.width < 400f)
		{
			controlsWidth = 140;
			valueButtonWidth = 80;
			valueLabelWidth = 0;
		}
		for (int i = 0; i < this.creadyn_items_arr.Count; i++)
		{
			// A label that is not a string is coerced to one, so any object can serve as a label.
			object nameEntry = this.creadyn_item_names_arr[i];
			if (!(nameEntry is string))
			{
				nameEntry = RuntimeServices.Coerce(nameEntry, typeof(string));
			}
			string label = (string)nameEntry;
			object item = this.creadyn_items_arr[i];
			string itemType;
			// A null value gets the type name "null", which matches no branch below, so that row
			// draws only its separator.
			if (!RuntimeServices.EqualityOperator(item, null))
			{
				itemType = UnityRuntimeServices.GetTypeOf(item).ToString();
			}
			else
			{
				itemType = "null";
			}
			// The string sentinel is checked before the string branch, so an empty texture slot
			// draws as a texture button rather than as a text field.
			if (item as string == "type-nullTexture")
			{
				itemType = "type-nullTexture";
			}
			Texture2D savedBackground = null;
			Color savedColor;
			if (itemType == "System.String")
			{
				// A "#LABEL#" value makes the row a heading: the label is drawn centred at font
				// size 18, and the font size and alignment are put back afterwards.
				if (item as string == "#LABEL#")
				{
					GUILayout.Space(10f);
					int fontSize = GUI.skin.label.fontSize;
					GUI.skin.label.fontSize = 18;
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUILayout.Label(label, new GUILayoutOption[]
					{
						GUILayout.Width(this.creadyn_rect.width - 55f),
						GUILayout.Height(rowHeight)
					});
					GUI.skin.label.alignment = TextAnchor.MiddleLeft;
					GUI.skin.label.fontSize = fontSize;
					GUILayout.Space(5f);
				}
				else
				{
					GUILayout.BeginHorizontal();
					if (label.StartsWith("#TEXTAREA#"))
					{
						// The "#TEXTAREA#" prefix is stripped from the shown label.
						GUILayout.Label(label.Substring("#TEXTAREA#".Length), new GUILayoutOption[]
						{
							GUILayout.Width(labelWidth),
							GUILayout.Height(rowHeight * 2)
						});
						string editedText = GUILayout.TextArea(item.ToString(), new GUILayoutOption[]
						{
							GUILayout.Width(editorWidth),
							GUILayout.Height(rowHeight * 2)
						});
						this.creadyn_items_arr[i] = editedText;
						// The edited string is compared with the old value, so the callback fires
						// only after a real edit.
						if (editedText != item.ToString() && !RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
						{
							this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
						}
					}
					else
					{
						GUILayout.Label(label, new GUILayoutOption[]
						{
							GUILayout.Width(labelWidth),
							GUILayout.Height(rowHeight)
						});
						string editedText = GUILayout.TextField(item.ToString(), new GUILayoutOption[]
						{
							GUILayout.Width(editorWidth),
							GUILayout.Height(rowHeight)
						});
						this.creadyn_items_arr[i] = editedText;
						if (editedText != item.ToString() && !RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
						{
							this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
						}
					}
					GUILayout.EndHorizontal();
				}
			}
			else if (itemType == "System.Int32" || itemType == "System.Single")
			{
				GUILayout.BeginHorizontal();
				// Splitting the label on '^' tells a slider row from a stepper row. For example,
				// "Speed^0^5" gives three parts: a slider from 0 to 5 with the shown label
				// "Speed".
				string[] labelParts = label.Split("^"[0]);
				if (labelParts.Length > 2)
				{
					label = labelParts[0];
					string minText = labelParts[1];
					string maxText = labelParts[2];
					GUILayout.Label(label, new GUILayoutOption[]
					{
						GUILayout.Width(labelWidth),
						GUILayout.Height(rowHeight)
					});
					if (itemType == "System.Int32")
					{
						// Int sliders floor the float result, so the stored value stays an Int32;
						// a slider position of 7.8 stores 7.
						int oldValue = RuntimeServices.UnboxInt32(item);
						int newValue = Mathf.FloorToInt(GUILayout.HorizontalSlider(oldValue, int.Parse(minText), int.Parse(maxText), new GUILayoutOption[]
						{
							GUILayout.Width(editorWidth - valueLabelWidth),
							GUILayout.Height(rowHeight)
						}));
						this.creadyn_items_arr[i] = newValue;
						if (newValue != oldValue && !RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
						{
							this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
						}
					}
					else
					{
						float oldValue = RuntimeServices.UnboxSingle(item);
						float newValue = GUILayout.HorizontalSlider(oldValue, float.Parse(minText), float.Parse(maxText), new GUILayoutOption[]
						{
							GUILayout.Width(editorWidth - valueLabelWidth),
							GUILayout.Height(rowHeight)
						});
						this.creadyn_items_arr[i] = newValue;
						if (newValue != oldValue && !RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
						{
							this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
						}
					}
					GUILayout.Space(5f);
					// The value label is drawn only when valueLabelWidth is nonzero, which holds
					// for windows at least 400 wide.
					if (valueLabelWidth != 0)
					{
						GUILayout.Label(item.ToString(), new GUILayoutOption[]
						{
							GUILayout.Width(75f),
							GUILayout.Height(rowHeight)
						});
					}
				}
				else
				{
					GUILayout.Label(label, new GUILayoutOption[]
					{
						GUILayout.Width(this.creadyn_rect.width - controlsWidth - 80f),
						GUILayout.Height(rowHeight)
					});
					// Stepper row: ◄ and ► subtract or add 1 and store the result as the row's own
					// type, with Convert.ToInt32 rounding to the nearest integer for Int32 rows.
					float number = RuntimeServices.UnboxSingle(item);
					if (GUILayout.Button("◄", new GUILayoutOption[]
					{
						GUILayout.Width(40f),
						GUILayout.Height(rowHeight)
					}))
					{
						if (itemType == "System.Int32")
						{
							this.creadyn_items_arr[i] = Convert.ToInt32(number - 1f);
						}
						else
						{
							this.creadyn_items_arr[i] = Convert.ToSingle(number - 1f);
						}
						if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
						{
							this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
						}
					}
					GUILayout.Space(-4f);
					// The value button opens the keypad prefilled with the value as
					// invariant-culture text. The other popups are closed first so that only one
					// popup edits the row.
					if (GUILayout.Button(item.ToString(), new GUILayoutOption[]
					{
						GUILayout.Width(valueButtonWidth),
						GUILayout.Height(rowHeight)
					}))
					{
						this.show_gui_colorBox = false;
						this.show_creagui_enternumdialog = false;
						this.creagui_show_texture_chooser = false;
						this.crea_listbox_showListBox = false;
						this.creadyn_current_changing_item_num = i;
						this.enterNumDialog("Новое число:", Convert.ToString(item, System.Globalization.CultureInfo.InvariantCulture), new NumberItemCallback(this.creadyn_changeNumberItem));
						// The last window brought to the front ends on top, so the keypad (992)
						// sits above the picker (996), which sits above the texture chooser (955).
						GUI.BringWindowToFront(955);
						GUI.BringWindowToFront(996);
						GUI.BringWindowToFront(992);
					}
					GUILayout.Space(-4f);
					if (GUILayout.Button("►", new GUILayoutOption[]
					{
						GUILayout.Width(40f),
						GUILayout.Height(rowHeight)
					}))
					{
						if (itemType == "System.Int32")
						{
							this.creadyn_items_arr[i] = Convert.ToInt32(number + 1f);
						}
						else
						{
							this.creadyn_items_arr[i] = Convert.ToSingle(number + 1f);
						}
						if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
						{
							this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
						}
					}
				}
				GUILayout.EndHorizontal();
			}
			else if (itemType == "UnityEngine.Color")
			{
				GUILayout.BeginHorizontal();
				GUILayout.Label(label, new GUILayoutOption[]
				{
					GUILayout.Width(this.creadyn_rect.width - controlsWidth),
					GUILayout.Height(rowHeight)
				});
				// A white 1x1 background tinted by GUI.color turns the empty button into a swatch
				// of the row's colour. The skin background and GUI.color are restored after the
				// button.
				Color itemColor = (Color)item;
				savedBackground = GUI.skin.button.normal.background;
				savedColor = GUI.color;
				GUI.color = itemColor;
				GUI.skin.button.normal.background = this.creadyn_white_btn_img;
				if (GUILayout.Button(string.Empty, new GUILayoutOption[]
				{
					GUILayout.Width(valueButtonWidth),
					GUILayout.Height(rowHeight)
				}))
				{
					this.show_gui_colorBox = false;
					this.show_creagui_enternumdialog = false;
					this.creagui_show_texture_chooser = false;
					this.crea_listbox_showListBox = false;
					this.creadyn_current_changing_item_num = i;
					// The colour from before editing is kept for cancel, and the picker and its
					// sliders start from the row's colour.
					this.creadyn_current_item_last_color = itemColor;
					this.colorBox_currentColor = itemColor;
					this.creacb_slider_element0 = itemColor.r * 255f;
					this.creacb_slider_element1 = itemColor.g * 255f;
					this.creacb_slider_element2 = itemColor.b * 255f;
					this.creacb_slider_element3 = itemColor.a * 255f;
					this.show_gui_colorBox = true;
					// The picker writes each change straight into the row through
					// creadyn_changeItemColor, so the listener sees the colour live; cancel puts
					// back the saved colour.
					this.colorBox_onColorChange_function = new ColorAction(this.creadyn_changeItemColor);
					this.colorBox_cancel_btn_function = new CancelCallback(this.creadyn_cancelItemColor);
					GUI.BringWindowToFront(955);
					GUI.BringWindowToFront(996);
					GUI.BringWindowToFront(992);
				}
				GUI.color = savedColor;
				GUI.skin.button.normal.background = savedBackground;
				GUILayout.EndHorizontal();
			}
			else if (itemType == "UnityEngine.Texture2D" || itemType == "type-nullTexture")
			{
				GUILayout.BeginHorizontal();
				Texture2D texture = null;
				if (itemType != "type-nullTexture")
				{
					object textureValue = item;
					if (!(item is Texture2D))
					{
						textureValue = RuntimeServices.Coerce(textureValue, typeof(Texture2D));
					}
					texture = (Texture2D)textureValue;
				}
				// Texture buttons are square and half the value-button width: 75 pixels normally
				// and 40 in narrow windows.
				int textureButtonSize = valueButtonWidth / 2;
				GUILayout.Label(label, new GUILayoutOption[]
				{
					GUILayout.Width(this.creadyn_rect.width - textureButtonSize - 60f),
					GUILayout.Height(rowHeight)
				});
				if (GUILayout.Button(texture, new GUILayoutOption[]
				{
					GUILayout.Width(textureButtonSize),
					GUILayout.Height(textureButtonSize)
				}))
				{
					this.show_gui_colorBox = false;
					this.show_creagui_enternumdialog = false;
					this.creagui_show_texture_chooser = false;
					this.crea_listbox_showListBox = false;
					this.creadyn_current_changing_item_num = i;
					// A caller-supplied chooser takes over when one is set. Otherwise the built-in
					// texture chooser opens on creadyn_choosable_textures, with null replaced by
					// an empty array.
					if (!RuntimeServices.EqualityOperator(this.creadyn_choose_texture_btn_function, null))
					{
						this.creadyn_choose_texture_btn_function.Call(new object[] { texture });
					}
					else
					{
						if (this.creadyn_choosable_textures == null)
						{
							this.creadyn_choosable_textures = new Texture2D[0];
						}
						this.creadyn_current_item_last_texture = texture;
						// The chooser gets no OK callback: each tap already writes the chosen
						// texture into the row through creadyn_changeItemTexture, and cancel
						// restores the texture saved just above.
						this.textureChooser(this.creadyn_choosable_textures, null, new CancelCallback(this.creadyn_cancelItemTexture), new IntAction(this.creadyn_changeItemTexture));
						GUI.BringWindowToFront(955);
						GUI.BringWindowToFront(996);
						GUI.BringWindowToFront(992);
					}
				}
				GUILayout.EndHorizontal();
			}
			else if (itemType == "System.Boolean")
			{
				GUILayout.BeginHorizontal();
				GUILayout.Label(label, new GUILayoutOption[]
				{
					GUILayout.Width(this.creadyn_rect.width - 105f),
					GUILayout.Height(rowHeight)
				});
				bool isOn = GUILayout.Toggle(RuntimeServices.UnboxBoolean(item), string.Empty, new GUILayoutOption[]
				{
					GUILayout.Width(40f),
					GUILayout.Height(rowHeight)
				});
				this.creadyn_items_arr[i] = isOn;
				// The old and new values are compared as boxed objects, so the callback fires only
				// when the toggle flips.
				if (!RuntimeServices.EqualityOperator(item, isOn) && !RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
				{
					this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
				}
				GUILayout.EndHorizontal();
			}
			else if (itemType.EndsWith("[]"))
			{
				GUILayout.BeginHorizontal();
				GUILayout.Label(label, new GUILayoutOption[]
				{
					GUILayout.Width(labelWidth),
					GUILayout.Height(rowHeight)
				});
				// Array rows show element 0 as the button caption. A length of 0, or -1 for an
				// array type that is not recognised, draws inert buttons instead.
				string unknownTypeArrayItemAsString = this.getUnknownTypeArrayItemAsString(item, 0);
				int unknownTypeArrayLength = this.getUnknownTypeArrayLength(item);
				if (unknownTypeArrayLength > 0)
				{
					bool valuePressed = GUILayout.Button(unknownTypeArrayItemAsString, new GUILayoutOption[]
					{
						GUILayout.Width(editorWidth - 40),
						GUILayout.Height(rowHeight)
					});
					GUILayout.Space(-4f);
					if (valuePressed || GUILayout.Button("▼", new GUILayoutOption[]
					{
						GUILayout.Width(40f),
						GUILayout.Height(rowHeight)
					}))
					{
						this.show_gui_colorBox = false;
						this.show_creagui_enternumdialog = false;
						this.creadyn_current_changing_item_num = i;
						this.creadyn_current_changing_item = item;
						// The list box receives a fresh string array from
						// convertUnknownTypeArrayToStringArray, so its own swap touches only that
						// copy. The row's array itself is reordered by creadyn_changeListItem,
						// which also logs the swap.
						this.listBox(this.convertUnknownTypeArrayToStringArray(item), new ListItemCallback(this.creadyn_changeListItem));
					}
				}
				else
				{
					GUILayout.Button(string.Empty, new GUILayoutOption[]
					{
						GUILayout.Width(editorWidth - 40),
						GUILayout.Height(rowHeight)
					});
					GUILayout.Space(-4f);
					GUILayout.Button("▼", new GUILayoutOption[]
					{
						GUILayout.Width(40f),
						GUILayout.Height(rowHeight)
					});
				}
				GUILayout.EndHorizontal();
			}
			// Each row ends with a 2-pixel separator drawn with the white texture at 10% opacity;
			// the box background and GUI.color are restored after it.
			savedBackground = GUI.skin.box.normal.background;
			savedColor = GUI.color;
			GUI.skin.box.normal.background = this.creadyn_white_btn_img;
			GUI.color = new Color(1f, 1f, 1f, 0.1f);
			GUILayout.Box(string.Empty, new GUILayoutOption[]
			{
				GUILayout.Width(this.creadyn_rect.width - 55f),
				GUILayout.Height(2f)
			});
			GUI.skin.box.normal.background = savedBackground;
			GUI.color = savedColor;
		}
		GUILayout.EndScrollView();
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// In non-realtime mode, Cancel discards the working copy by closing, after undoing the list
		// box swaps that reached the caller's arrays through the shallow clone.
		if (!this.creadyn_realtime_changes)
		{
			if (GUI.Button(new Rect(5f, this.creadyn_rect.height - 50f, 100f, 45f), "Отмена"))
			{
				this.creadyn_reset_replaces();
				if (!RuntimeServices.EqualityOperator(this.creadyn_cancel_btn_function, null))
				{
					this.creadyn_cancel_btn_function.Call(new object[0]);
				}
				this.creadyn_showDynamicList = false;
				this.creadyn_items_arr_bkp = null;
				this.creadyn_closeDialogs();
			}
			if (GUI.Button(new Rect(this.creadyn_rect.width / 2f - 50f, this.creadyn_rect.height - 50f, 100f, 45f), "Сбросить"))
			{
				// Reset replaces the working list with a new clone of the backup, so later edits
				// never touch the backup itself.
				if (!RuntimeServices.EqualityOperator(this.creadyn_items_arr_bkp, null))
				{
					object backupClone = this.creadyn_items_arr_bkp.Clone();
					if (!(backupClone is ArrayList))
					{
						backupClone = RuntimeServices.Coerce(backupClone, typeof(ArrayList));
					}
					this.creadyn_items_arr = (ArrayList)backupClone;
				}
				// The swaps are undone after the list is replaced. They act on the same array
				// objects the backup holds, because a shallow clone copies only references.
				this.creadyn_reset_replaces();
				if (this.creadyn_run_onchange_func_for_each_element_on_reset)
				{
					this.dynlist_runOnchangeForAll();
				}
				this.creadyn_closeDialogs();
			}
		}
		else if (GUI.Button(new Rect(5f, this.creadyn_rect.height - 50f, 100f, 45f), "Сбросить"))
		{
			// In realtime mode the backup is the clone taken when the editor opened. Reset puts a
			// new list into creadyn_items_arr, and later callbacks receive that list rather than
			// the one passed to settingBox.
			if (!RuntimeServices.EqualityOperator(this.creadyn_items_arr_bkp, null))
			{
				object backupClone = this.creadyn_items_arr_bkp.Clone();
				if (!(backupClone is ArrayList))
				{
					backupClone = RuntimeServices.Coerce(backupClone, typeof(ArrayList));
				}
				this.creadyn_items_arr = (ArrayList)backupClone;
			}
			this.creadyn_reset_replaces();
			if (this.creadyn_run_onchange_func_for_each_element_on_reset)
			{
				this.dynlist_runOnchangeForAll();
			}
			this.creadyn_closeDialogs();
		}
		// Save hands the working list to the save callback, then closes the editor and drops the
		// backup and any open popup.
		if (GUI.Button(new Rect(this.creadyn_rect.width - 105f, this.creadyn_rect.height - 50f, 100f, 45f), "Сохранить"))
		{
			if (!RuntimeServices.EqualityOperator(this.creadyn_save_btn_function, null))
			{
				this.creadyn_save_btn_function.Call(new object[] { this.creadyn_items_arr });
			}
			this.creadyn_showDynamicList = false;
			this.creadyn_items_arr_bkp = null;
			this.creadyn_closeDialogs();
		}
		GUI.skin.label.alignment = alignment;
		// A mouse-down while a control whose name contains "creadyn_dynamicList" has focus closes
		// the popups.
		if (Event.current.type == EventType.MouseDown)
		{
			if (GUI.GetNameOfFocusedControl().Contains("creadyn_dynamicList"))
			{
				this.creadyn_closeDialogs();
			}
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Hides the picker, the keypad, the texture chooser and the list box. The flags are cleared
	/// without calling any cancel callback.
	/// </summary>
	public virtual void creadyn_closeDialogs()
	{
		this.show_gui_colorBox = false;
		this.show_creagui_enternumdialog = false;
		this.creagui_show_texture_chooser = false;
		this.crea_listbox_showListBox = false;
	}

	/// <summary>
	/// Undoes list-box swaps, newest first. Each swap is its own inverse, so reversing the order
	/// restores the original. For example, swaps (0,2) then (0,1) turn {a,b,c} into {c,b,a} and
	/// then {b,c,a}; undoing (0,1) gives {c,b,a} and undoing (0,2) gives {a,b,c}. The log is
	/// cleared afterwards so that a second reset does not swap again.
	/// </summary>
	public virtual void creadyn_reset_replaces()
	{
		if (!RuntimeServices.EqualityOperator(this.creadyn_items_replaces_arr, null))
		{
			int count = this.creadyn_items_replaces_arr.Count;
			for (int i = 0; i < count; i++)
			{
				Vector3 swap = (Vector3)this.creadyn_items_replaces_arr[count - i - 1];
				this.creadyn_items_arr[(int)swap.z] = this.changePlaceOfUnknownTypeArrayItem(this.creadyn_items_arr[(int)swap.z], (int)swap.x, (int)swap.y);
			}
		}
		this.creadyn_items_replaces_arr.Clear();
	}

	/// <summary>
	/// Calls the change callback once per row in index order. For the material editor this pushes
	/// every restored value back into the material.
	/// </summary>
	public virtual void dynlist_runOnchangeForAll()
	{
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			for (int i = 0; i < this.creadyn_items_arr.Count; i++)
			{
				this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, i });
			}
		}
	}

	/// <summary>
	/// Picker change callback: stores the colour in the row recorded when the picker opened and
	/// forwards the change to the listener.
	/// </summary>
	public virtual void creadyn_changeItemColor(Color clr)
	{
		this.creadyn_items_arr[this.creadyn_current_changing_item_num] = clr;
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, this.creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// Picker cancel callback: puts back the colour saved when the picker opened and notifies the
	/// listener so that it undoes the live preview.
	/// </summary>
	public virtual void creadyn_cancelItemColor()
	{
		this.creadyn_items_arr[this.creadyn_current_changing_item_num] = this.creadyn_current_item_last_color;
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, this.creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// Texture chooser callback. id indexes creadyn_choosable_textures, the same array the chooser
	/// displayed, so the tapped icon becomes the row's value.
	/// </summary>
	public virtual void creadyn_changeItemTexture(int id)
	{
		this.creadyn_items_arr[this.creadyn_current_changing_item_num] = this.creadyn_choosable_textures[id];
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, this.creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// Chooser cancel callback: restores the texture saved when the chooser opened. For an empty
	/// slot that texture is null, which dynlist_setShaderProperty turns back into the sentinel.
	/// </summary>
	public virtual void creadyn_cancelItemTexture()
	{
		this.creadyn_items_arr[this.creadyn_current_changing_item_num] = this.creadyn_current_item_last_texture;
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, this.creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// Keypad OK callback. The keypad passes a float, so after an edit through it the row holds a
	/// Single whatever type it had before.
	/// </summary>
	public virtual void creadyn_changeNumberItem(object new_num)
	{
		this.creadyn_items_arr[this.creadyn_current_changing_item_num] = new_num;
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, this.creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// The list box has already swapped slot 0 with picked_index in the same array, and swapping the same
	/// pair again here exchanges them once more. The Vector3 logs the pair (0, picked_index) and the row for
	/// reset.
	/// </summary>
	public virtual void creadyn_changeListItem(object new_arr, int picked_index)
	{
		this.creadyn_items_arr[this.creadyn_current_changing_item_num] = this.changePlaceOfUnknownTypeArrayItem(this.creadyn_current_changing_item, 0, picked_index);
		this.creadyn_items_replaces_arr.Add(new Vector3(0f, picked_index, this.creadyn_current_changing_item_num));
		if (!RuntimeServices.EqualityOperator(this.creadyn_onChange_function, null))
		{
			this.creadyn_onChange_function.Call(new object[] { this.creadyn_items_arr, this.creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// Swaps elements index1 and index2 of an array of one of the listed types, in place, and returns
	/// the same array. Any other type is returned unchanged.
	/// </summary>
	public virtual object changePlaceOfUnknownTypeArrayItem(object itm, int index1, int index2)
	{
		// Numeric kinds are matched by prefix, for example "System.Int32[]" or "System.Single[]",
		// while object and struct arrays need their exact type name.
		string itemType = UnityRuntimeServices.GetTypeOf(itm).ToString();
		if (itemType == "System.String[]")
		{
			object coerced = itm;
			if (!(itm is string[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(string[]));
			}
			string[] elements = (string[])coerced;
			string first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType.StartsWith("System.Int"))
		{
			object coerced = itm;
			if (!(itm is int[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(int[]));
			}
			int[] elements = (int[])coerced;
			int first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType.StartsWith("System.UInt"))
		{
			object coerced = itm;
			if (!(itm is uint[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(uint[]));
			}
			uint[] elements = (uint[])coerced;
			uint first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType.StartsWith("System.Single"))
		{
			object coerced = itm;
			if (!(itm is float[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(float[]));
			}
			float[] elements = (float[])coerced;
			float first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType.StartsWith("System.Double"))
		{
			object coerced = itm;
			if (!(itm is double[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(double[]));
			}
			double[] elements = (double[])coerced;
			double first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Color[]")
		{
			object coerced = itm;
			if (!(itm is Color[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Color[]));
			}
			Color[] elements = (Color[])coerced;
			Color first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Texture2D[]")
		{
			object coerced = itm;
			if (!(itm is Texture2D[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Texture2D[]));
			}
			Texture2D[] elements = (Texture2D[])coerced;
			Texture2D first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.GameObject[]")
		{
			object coerced = itm;
			if (!(itm is GameObject[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(GameObject[]));
			}
			GameObject[] elements = (GameObject[])coerced;
			GameObject first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.TextAlignment[]")
		{
			object coerced = itm;
			if (!(itm is TextAlignment[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(TextAlignment[]));
			}
			TextAlignment[] elements = (TextAlignment[])coerced;
			TextAlignment first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.TextAnchor[]")
		{
			object coerced = itm;
			if (!(itm is TextAnchor[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(TextAnchor[]));
			}
			TextAnchor[] elements = (TextAnchor[])coerced;
			TextAnchor first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Collider[]")
		{
			object coerced = itm;
			if (!(itm is Collider[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Collider[]));
			}
			Collider[] elements = (Collider[])coerced;
			Collider first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Component[]")
		{
			object coerced = itm;
			if (!(itm is Component[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Component[]));
			}
			Component[] elements = (Component[])coerced;
			Component first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Texture[]")
		{
			object coerced = itm;
			if (!(itm is Texture[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Texture[]));
			}
			Texture[] elements = (Texture[])coerced;
			Texture first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Object[]")
		{
			// A UnityEngine.Object[] is handled as object[], which works through array covariance
			// for arrays of reference types.
			object coerced = itm;
			if (!(itm is object[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(object[]));
			}
			object[] elements = (object[])coerced;
			object first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Vector2[]")
		{
			object coerced = itm;
			if (!(itm is Vector2[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Vector2[]));
			}
			Vector2[] elements = (Vector2[])coerced;
			Vector2 first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Vector3[]")
		{
			object coerced = itm;
			if (!(itm is Vector3[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Vector3[]));
			}
			Vector3[] elements = (Vector3[])coerced;
			Vector3 first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Vector4[]")
		{
			object coerced = itm;
			if (!(itm is Vector4[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Vector4[]));
			}
			Vector4[] elements = (Vector4[])coerced;
			Vector4 first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Quaternion[]")
		{
			object coerced = itm;
			if (!(itm is Quaternion[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Quaternion[]));
			}
			Quaternion[] elements = (Quaternion[])coerced;
			Quaternion first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Transform[]")
		{
			object coerced = itm;
			if (!(itm is Transform[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Transform[]));
			}
			Transform[] elements = (Transform[])coerced;
			Transform first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Material[]")
		{
			object coerced = itm;
			if (!(itm is Material[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Material[]));
			}
			Material[] elements = (Material[])coerced;
			Material first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		else if (itemType == "UnityEngine.Shader[]")
		{
			object coerced = itm;
			if (!(itm is Shader[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Shader[]));
			}
			Shader[] elements = (Shader[])coerced;
			Shader first = elements[index1];
			elements[index1] = elements[index2];
			elements[index2] = first;
			itm = elements;
		}
		return itm;
	}

	/// <summary>
	/// Builds one display string per element for the list box, using the same type dispatch as the
	/// other array helpers. Texture2D, Texture, Material, Shader and GameObject elements show their
	/// name, Transform elements show position and rotation, and all others use ToString. The length
	/// comes from getUnknownTypeArrayLength, and the type test runs inside the loop, once per
	/// element.
	/// </summary>
	public virtual string[] convertUnknownTypeArrayToStringArray(object itm)
	{
		string itemType = UnityRuntimeServices.GetTypeOf(itm).ToString();
		int unknownTypeArrayLength = this.getUnknownTypeArrayLength(itm);
		string itemText = string.Empty;
		string[] itemTexts = new string[unknownTypeArrayLength];
		for (int i = 0; i < unknownTypeArrayLength; i++)
		{
			if (itemType == "System.String[]")
			{
				object coerced = itm;
				if (!(itm is string[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(string[]));
				}
				string[] elements = (string[])coerced;
				itemText = elements[i];
			}
			else if (itemType.StartsWith("System.Int"))
			{
				object coerced = itm;
				if (!(itm is int[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(int[]));
				}
				int[] elements = (int[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType.StartsWith("System.UInt"))
			{
				object coerced = itm;
				if (!(itm is uint[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(uint[]));
				}
				uint[] elements = (uint[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType.StartsWith("System.Single"))
			{
				object coerced = itm;
				if (!(itm is float[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(float[]));
				}
				float[] elements = (float[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType.StartsWith("System.Double"))
			{
				object coerced = itm;
				if (!(itm is double[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(double[]));
				}
				double[] elements = (double[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Color[]")
			{
				object coerced = itm;
				if (!(itm is Color[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Color[]));
				}
				Color[] elements = (Color[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Texture2D[]")
			{
				object coerced = itm;
				if (!(itm is Texture2D[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Texture2D[]));
				}
				Texture2D[] elements = (Texture2D[])coerced;
				itemText = elements[i].name;
			}
			else if (itemType == "UnityEngine.GameObject[]")
			{
				object coerced = itm;
				if (!(itm is GameObject[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(GameObject[]));
				}
				GameObject[] elements = (GameObject[])coerced;
				itemText = elements[i].name;
			}
			else if (itemType == "UnityEngine.TextAlignment[]")
			{
				object coerced = itm;
				if (!(itm is TextAlignment[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(TextAlignment[]));
				}
				TextAlignment[] elements = (TextAlignment[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.TextAnchor[]")
			{
				object coerced = itm;
				if (!(itm is TextAnchor[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(TextAnchor[]));
				}
				TextAnchor[] elements = (TextAnchor[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Collider[]")
			{
				object coerced = itm;
				if (!(itm is Collider[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Collider[]));
				}
				Collider[] elements = (Collider[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Component[]")
			{
				object coerced = itm;
				if (!(itm is Component[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Component[]));
				}
				Component[] elements = (Component[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Texture[]")
			{
				object coerced = itm;
				if (!(itm is Texture[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Texture[]));
				}
				Texture[] elements = (Texture[])coerced;
				itemText = elements[i].name;
			}
			else if (itemType == "UnityEngine.Object[]")
			{
				object coerced = itm;
				if (!(itm is object[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(object[]));
				}
				object[] elements = (object[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Vector2[]")
			{
				object coerced = itm;
				if (!(itm is Vector2[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Vector2[]));
				}
				Vector2[] elements = (Vector2[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Vector3[]")
			{
				object coerced = itm;
				if (!(itm is Vector3[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Vector3[]));
				}
				Vector3[] elements = (Vector3[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Vector4[]")
			{
				object coerced = itm;
				if (!(itm is Vector4[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Vector4[]));
				}
				Vector4[] elements = (Vector4[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Quaternion[]")
			{
				object coerced = itm;
				if (!(itm is Quaternion[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Quaternion[]));
				}
				Quaternion[] elements = (Quaternion[])coerced;
				itemText = elements[i].ToString();
			}
			else if (itemType == "UnityEngine.Transform[]")
			{
				object coerced = itm;
				if (!(itm is Transform[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Transform[]));
				}
				Transform[] elements = (Transform[])coerced;
				itemText = "Pos:" + elements[i].position + " Rot:" + elements[i].rotation;
			}
			else if (itemType == "UnityEngine.Material[]")
			{
				object coerced = itm;
				if (!(itm is Material[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Material[]));
				}
				Material[] elements = (Material[])coerced;
				itemText = elements[i].name;
			}
			else if (itemType == "UnityEngine.Shader[]")
			{
				object coerced = itm;
				if (!(itm is Shader[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Shader[]));
				}
				Shader[] elements = (Shader[])coerced;
				itemText = elements[i].name;
			}
			itemTexts[i] = itemText;
		}
		return itemTexts;
	}

	/// <summary>
	/// Returns the display string for element n, formatted as in
	/// convertUnknownTypeArrayToStringArray, with n unboxed as Int32. Any exception, such as
	/// reading index 0 of an empty array, is swallowed and the empty string is returned; a type
	/// that matches no branch also gives the empty string.
	/// </summary>
	public virtual string getUnknownTypeArrayItemAsString(object itm, object n)
	{
		string itemType = UnityRuntimeServices.GetTypeOf(itm).ToString();
		string itemText = string.Empty;
		try
		{
			if (itemType == "System.String[]")
			{
				object coerced = itm;
				if (!(itm is string[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(string[]));
				}
				string[] elements = (string[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)];
			}
			else if (itemType.StartsWith("System.Int"))
			{
				object coerced = itm;
				if (!(itm is int[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(int[]));
				}
				int[] elements = (int[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType.StartsWith("System.UInt"))
			{
				object coerced = itm;
				if (!(itm is uint[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(uint[]));
				}
				uint[] elements = (uint[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType.StartsWith("System.Single"))
			{
				object coerced = itm;
				if (!(itm is float[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(float[]));
				}
				float[] elements = (float[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType.StartsWith("System.Double"))
			{
				object coerced = itm;
				if (!(itm is double[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(double[]));
				}
				double[] elements = (double[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Color[]")
			{
				object coerced = itm;
				if (!(itm is Color[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Color[]));
				}
				Color[] elements = (Color[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Texture2D[]")
			{
				object coerced = itm;
				if (!(itm is Texture2D[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Texture2D[]));
				}
				Texture2D[] elements = (Texture2D[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].name;
			}
			else if (itemType == "UnityEngine.GameObject[]")
			{
				object coerced = itm;
				if (!(itm is GameObject[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(GameObject[]));
				}
				GameObject[] elements = (GameObject[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].name;
			}
			else if (itemType == "UnityEngine.TextAlignment[]")
			{
				object coerced = itm;
				if (!(itm is TextAlignment[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(TextAlignment[]));
				}
				TextAlignment[] elements = (TextAlignment[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.TextAnchor[]")
			{
				object coerced = itm;
				if (!(itm is TextAnchor[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(TextAnchor[]));
				}
				TextAnchor[] elements = (TextAnchor[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Collider[]")
			{
				object coerced = itm;
				if (!(itm is Collider[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Collider[]));
				}
				Collider[] elements = (Collider[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Component[]")
			{
				object coerced = itm;
				if (!(itm is Component[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Component[]));
				}
				Component[] elements = (Component[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Texture[]")
			{
				object coerced = itm;
				if (!(itm is Texture[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Texture[]));
				}
				Texture[] elements = (Texture[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].name;
			}
			else if (itemType == "UnityEngine.Object[]")
			{
				object coerced = itm;
				if (!(itm is object[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(object[]));
				}
				object[] elements = (object[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Vector2[]")
			{
				object coerced = itm;
				if (!(itm is Vector2[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Vector2[]));
				}
				Vector2[] elements = (Vector2[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Vector3[]")
			{
				object coerced = itm;
				if (!(itm is Vector3[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Vector3[]));
				}
				Vector3[] elements = (Vector3[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Vector4[]")
			{
				object coerced = itm;
				if (!(itm is Vector4[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Vector4[]));
				}
				Vector4[] elements = (Vector4[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Quaternion[]")
			{
				object coerced = itm;
				if (!(itm is Quaternion[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Quaternion[]));
				}
				Quaternion[] elements = (Quaternion[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].ToString();
			}
			else if (itemType == "UnityEngine.Transform[]")
			{
				object coerced = itm;
				if (!(itm is Transform[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Transform[]));
				}
				Transform[] elements = (Transform[])coerced;
				itemText = "Pos:" + elements[RuntimeServices.UnboxInt32(n)].position + " Rot:" + elements[RuntimeServices.UnboxInt32(n)].rotation;
			}
			else if (itemType == "UnityEngine.Material[]")
			{
				object coerced = itm;
				if (!(itm is Material[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Material[]));
				}
				Material[] elements = (Material[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].name;
			}
			else if (itemType == "UnityEngine.Shader[]")
			{
				object coerced = itm;
				if (!(itm is Shader[]))
				{
					coerced = RuntimeServices.Coerce(coerced, typeof(Shader[]));
				}
				Shader[] elements = (Shader[])coerced;
				itemText = elements[RuntimeServices.UnboxInt32(n)].name;
			}
		}
		catch (Exception)
		{
		}
		return itemText;
	}

	/// <summary>
	/// Returns the element count for the recognised array types and -1 otherwise. For any other
	/// type it tries a UnityScript Array: for a value that is not such an Array the as-cast gives
	/// null and the length read throws. That exception is swallowed and -1 stays.
	/// </summary>
	public virtual int getUnknownTypeArrayLength(object itm)
	{
		string itemType = UnityRuntimeServices.GetTypeOf(itm).ToString();
		int result = -1;
		if (itemType == "System.String[]")
		{
			object coerced = itm;
			if (!(itm is string[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(string[]));
			}
			string[] elements = (string[])coerced;
			result = elements.Length;
		}
		else if (itemType.StartsWith("System.Int"))
		{
			object coerced = itm;
			if (!(itm is int[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(int[]));
			}
			int[] elements = (int[])coerced;
			result = elements.Length;
		}
		else if (itemType.StartsWith("System.UInt"))
		{
			object coerced = itm;
			if (!(itm is uint[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(uint[]));
			}
			uint[] elements = (uint[])coerced;
			result = elements.Length;
		}
		else if (itemType.StartsWith("System.Single"))
		{
			object coerced = itm;
			if (!(itm is float[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(float[]));
			}
			float[] elements = (float[])coerced;
			result = elements.Length;
		}
		else if (itemType.StartsWith("System.Double"))
		{
			object coerced = itm;
			if (!(itm is double[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(double[]));
			}
			double[] elements = (double[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Color[]")
		{
			object coerced = itm;
			if (!(itm is Color[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Color[]));
			}
			Color[] elements = (Color[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Texture2D[]")
		{
			object coerced = itm;
			if (!(itm is Texture2D[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Texture2D[]));
			}
			Texture2D[] elements = (Texture2D[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.GameObject[]")
		{
			object coerced = itm;
			if (!(itm is GameObject[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(GameObject[]));
			}
			GameObject[] elements = (GameObject[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.TextAlignment[]")
		{
			object coerced = itm;
			if (!(itm is TextAlignment[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(TextAlignment[]));
			}
			TextAlignment[] elements = (TextAlignment[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.TextAnchor[]")
		{
			object coerced = itm;
			if (!(itm is TextAnchor[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(TextAnchor[]));
			}
			TextAnchor[] elements = (TextAnchor[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Collider[]")
		{
			object coerced = itm;
			if (!(itm is Collider[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Collider[]));
			}
			Collider[] elements = (Collider[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Component[]")
		{
			object coerced = itm;
			if (!(itm is Component[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Component[]));
			}
			Component[] elements = (Component[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Texture[]")
		{
			object coerced = itm;
			if (!(itm is Texture[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Texture[]));
			}
			Texture[] elements = (Texture[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Object[]")
		{
			object coerced = itm;
			if (!(itm is object[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(object[]));
			}
			object[] elements = (object[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Vector2[]")
		{
			object coerced = itm;
			if (!(itm is Vector2[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Vector2[]));
			}
			Vector2[] elements = (Vector2[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Vector3[]")
		{
			object coerced = itm;
			if (!(itm is Vector3[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Vector3[]));
			}
			Vector3[] elements = (Vector3[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Vector4[]")
		{
			object coerced = itm;
			if (!(itm is Vector4[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Vector4[]));
			}
			Vector4[] elements = (Vector4[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Quaternion[]")
		{
			object coerced = itm;
			if (!(itm is Quaternion[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Quaternion[]));
			}
			Quaternion[] elements = (Quaternion[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Transform[]")
		{
			object coerced = itm;
			if (!(itm is Transform[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Transform[]));
			}
			Transform[] elements = (Transform[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Material[]")
		{
			object coerced = itm;
			if (!(itm is Material[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Material[]));
			}
			Material[] elements = (Material[])coerced;
			result = elements.Length;
		}
		else if (itemType == "UnityEngine.Shader[]")
		{
			object coerced = itm;
			if (!(itm is Shader[]))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Shader[]));
			}
			Shader[] elements = (Shader[])coerced;
			result = elements.Length;
		}
		else
		{
			try
			{
				result = (itm as UnityScript.Lang.Array).length;
			}
			catch (Exception)
			{
			}
		}
		return result;
	}

	/// <summary>
	/// Change callback used by settingBoxMaterialProperties. It pushes row index into the material
	/// under the shader property name at the same index.
	/// </summary>
	public virtual void dynlist_setShaderProperty(ArrayList arr, int index)
	{
		// A null value, for example one put back by the chooser's cancel on an empty slot, becomes
		// the empty-texture sentinel again so that the row keeps drawing as a texture button, and
		// the material's texture is cleared.
		if (RuntimeServices.EqualityOperator(arr[index], null))
		{
			arr[index] = "type-nullTexture";
			this.creadyn_currentChangingMaterial.SetTexture(this.creadyn_item_shader_prop_names_arr[index] as string, null);
			return;
		}
		// The value's runtime type picks the Material setter. Rows built by
		// settingBoxMaterialProperties map Single to SetFloat, Int32 to SetInt and Vector4 to
		// SetVector.
		string itemType = UnityRuntimeServices.GetTypeOf(arr[index]).ToString();
		if (itemType == "UnityEngine.Color")
		{
			this.creadyn_currentChangingMaterial.SetColor(this.creadyn_item_shader_prop_names_arr[index] as string, (Color)arr[index]);
		}
		else if (itemType == "UnityEngine.Texture2D" || itemType == "UnityEngine.Texture")
		{
			object coerced = arr[index];
			if (!(coerced is Texture))
			{
				coerced = RuntimeServices.Coerce(coerced, typeof(Texture));
			}
			this.creadyn_currentChangingMaterial.SetTexture(this.creadyn_item_shader_prop_names_arr[index] as string, (Texture)coerced);
		}
		else if (itemType == "System.Single")
		{
			this.creadyn_currentChangingMaterial.SetFloat(this.creadyn_item_shader_prop_names_arr[index] as string, RuntimeServices.UnboxSingle(arr[index]));
		}
		else if (itemType.StartsWith("System.Int"))
		{
			this.creadyn_currentChangingMaterial.SetInt(this.creadyn_item_shader_prop_names_arr[index] as string, RuntimeServices.UnboxInt32(arr[index]));
		}
		else if (itemType.Contains("Vector"))
		{
			this.creadyn_currentChangingMaterial.SetVector(this.creadyn_item_shader_prop_names_arr[index] as string, (Vector4)arr[index]);
		}
	}

	/// <summary>
	/// Fills the settings editor from a material. It finds the TextAsset under Resources/shaders
	/// whose Shader name matches mtl.shader.name, reads each property line of its Properties block
	/// and adds one row per supported property, keeping the property name in a third parallel list.
	/// The editor then runs in realtime mode with dynlist_setShaderProperty as the change callback,
	/// so every edit goes straight into mtl. Any exception while parsing is logged, and the rows
	/// read up to that point are still shown.
	/// </summary>
	public virtual void settingBoxMaterialProperties(Material mtl, Texture2D[] choosable_textures)
	{
		this.creadyn_choosable_textures = choosable_textures;
		Shader shader = mtl.shader;
		this.creadyn_items_arr = new ArrayList();
		this.creadyn_item_names_arr = new ArrayList();
		this.creadyn_item_shader_prop_names_arr = new ArrayList();
		string shaderName = shader.name;
		try
		{
			object[] shaderAssets = Resources.LoadAll("shaders", typeof(TextAsset));
			if (shaderAssets.Length < 1)
			{
				Debug.Log("ОШИБКА dynlist(settingBox) material shader. Нет ни одного шейдера! Убедитесь что в папке Resources/shaders лежат шейдеры в формате txt.");
			}
			for (int i = 0; i < shaderAssets.Length; i++)
			{
				string source = (shaderAssets[i] as TextAsset).text;
				// For example, `Shader "Custom/Foo" {` yields the name Custom/Foo.
				int start = source.IndexOf("Shader \"") + "Shader \"".Length;
				int nameLength = source.IndexOf("\"", start + 1) - start;
				if (!(source.Substring(start, nameLength) == shaderName))
				{
					continue;
				}
				// The Properties block runs up to the first "SubShader", so only property
				// declarations are scanned; lines without '=', such as braces, are skipped.
				start = source.IndexOf("Properties");
				string propertiesBlock = source.Substring(start, source.IndexOf("SubShader") - start);
				string[] propertyLines = propertiesBlock.Split("\n"[0]);
				for (int j = 0; j < propertyLines.Length; j++)
				{
					string line = propertyLines[j];
					if (!line.Contains("="))
					{
						continue;
					}
					// Leading spaces and tabs are counted and cut off so that the property name
					// starts at index 0.
					int indent = 0;
					while (line.Substring(indent, 1) == " " || line.Substring(indent, 1) == "\t")
					{
						indent++;
					}
					line = line.Substring(indent);
					// For the line _Glossiness ("Smoothness", Range(0,1)) = 0.5, the name is the
					// text before '(' trimmed to _Glossiness, the label is the first quoted text,
					// Smoothness, and the type is the text between the first comma and the next
					// ')', here " Range(0,1".
					string propName = line.Substring(0, line.IndexOf("("));
					int labelQuote = line.IndexOf("\"");
					string label = line.Substring(labelQuote + 1, line.IndexOf("\"", labelQuote + 1) - labelQuote - 1);
					int typeComma = line.IndexOf(",");
					string propType = line.Substring(typeComma + 1, line.IndexOf(")", typeComma + 1) - typeComma - 1);
					Debug.Log("proptype:" + propType);
					propName = propName.TrimEnd(" "[0]);
					propName = propName.TrimEnd("\t"[0]);
					// The name is added before its type is known and is removed again below for
					// unsupported types, which keeps the three lists index-aligned.
					this.creadyn_item_shader_prop_names_arr.Add(propName);
					// Range is tested first. From " Range(0,1" the minimum is the text between '('
					// and ',' and the maximum is the rest, so the label becomes Smoothness^0^1 and
					// the row draws as a float slider from 0 to 1.
					if (propType.Contains("Range"))
					{
						int rangeOpen = propType.IndexOf("(");
						int rangeComma = propType.IndexOf(",", rangeOpen + 1);
						float rangeMin = float.Parse(propType.Substring(rangeOpen + 1, rangeComma - rangeOpen - 1), System.Globalization.CultureInfo.InvariantCulture);
						float rangeMax = float.Parse(propType.Substring(rangeComma + 1), System.Globalization.CultureInfo.InvariantCulture);
						label = label + "^" + rangeMin + "^" + rangeMax;
						this.creadyn_items_arr.Add(mtl.GetFloat(propName));
					}
					else if (propType.Contains("Color"))
					{
						this.creadyn_items_arr.Add(mtl.GetColor(propName));
					}
					else if (propType.Contains("Float"))
					{
						this.creadyn_items_arr.Add(mtl.GetFloat(propName));
					}
					else if (propType.Contains("Int"))
					{
						this.creadyn_items_arr.Add(mtl.GetInt(propName));
					}
					else if (propType.Contains("Vector"))
					{
						this.creadyn_items_arr.Add(mtl.GetVector(propName));
					}
					else if (propType.Contains("2D"))
					{
						// A missing texture is stored as the string sentinel, which the editor
						// draws as an empty texture button.
						Texture texture = mtl.GetTexture(propName);
						if (texture == null)
						{
							this.creadyn_items_arr.Add("type-nullTexture");
						}
						else
						{
							this.creadyn_items_arr.Add(texture);
						}
					}
					else
					{
						// Other property types, such as Cube or 3D, have their name removed and
						// get no row.
						this.creadyn_item_shader_prop_names_arr.RemoveAt(this.creadyn_item_shader_prop_names_arr.Count - 1);
						continue;
					}
					this.creadyn_item_names_arr.Add(label);
				}
			}
		}
		catch (Exception ex)
		{
			Debug.Log("ОШИБКА dynlist(settingBox) material shader. Убедитесь что в папке Resources/shaders лежат шейдеры в формате txt. Exception:" + ex);
		}
		// The editor is set up after parsing. The backup clone lets reset restore the values read
		// from the material, and because reset runs the change callback on every row, it also
		// writes those values back into mtl.
		this.creadyn_onChange_function = new ArrayListIndexAction(this.dynlist_setShaderProperty);
		this.creadyn_showDynamicList = true;
		this.creadyn_realtime_changes = true;
		object backupClone = this.creadyn_items_arr.Clone();
		if (!(backupClone is ArrayList))
		{
			backupClone = RuntimeServices.Coerce(backupClone, typeof(ArrayList));
		}
		this.creadyn_items_arr_bkp = (ArrayList)backupClone;
		this.creadyn_items_replaces_arr = new ArrayList();
		this.creadyn_run_onchange_func_for_each_element_on_reset = true;
		this.creadyn_currentChangingMaterial = mtl;
	}

	/// <summary>
	/// Opens the settings editor on caller-supplied rows and labels. In realtime mode the caller's
	/// list is edited directly and a shallow clone is kept for reset. Otherwise a shallow clone is
	/// edited, the caller's list serves as the backup, and save hands the clone back. In both
	/// modes, arrays and other reference values are shared between the two lists. A non-null
	/// choose-texture callback replaces the built-in texture chooser.
	/// </summary>
	public virtual void settingBox(ArrayList dyn_settings_array, ArrayList dyn_names_array, bool dyn_realtime_changes, ICallable dyn_save_btn_function, ICallable dyn_cancel_btn_function, ICallable dyn_onChange_btn_function, ICallable dyn_choose_texture_btn_function, Texture2D[] choosable_textures)
	{
		this.creadyn_realtime_changes = dyn_realtime_changes;
		this.creadyn_choosable_textures = choosable_textures;
		if (dyn_realtime_changes)
		{
			this.creadyn_items_arr = dyn_settings_array;
			object clone = dyn_settings_array.Clone();
			if (!(clone is ArrayList))
			{
				clone = RuntimeServices.Coerce(clone, typeof(ArrayList));
			}
			this.creadyn_items_arr_bkp = (ArrayList)clone;
			this.creadyn_item_names_arr = dyn_names_array;
		}
		else
		{
			object clone = dyn_settings_array.Clone();
			if (!(clone is ArrayList))
			{
				clone = RuntimeServices.Coerce(clone, typeof(ArrayList));
			}
			this.creadyn_items_arr = (ArrayList)clone;
			this.creadyn_items_arr_bkp = dyn_settings_array;
			this.creadyn_item_names_arr = dyn_names_array;
		}
		this.creadyn_save_btn_function = dyn_save_btn_function;
		this.creadyn_cancel_btn_function = dyn_cancel_btn_function;
		this.creadyn_choose_texture_btn_function = dyn_choose_texture_btn_function;
		this.creadyn_onChange_function = dyn_onChange_btn_function;
		this.creadyn_items_replaces_arr = new ArrayList();
		this.creadyn_showDynamicList = true;
	}

	/// <summary>
	/// Fixes the editor's rect and stops OnGUI from replacing it with a full-screen rect after a
	/// resize.
	/// </summary>
	public virtual void creadyn_useOwnSizeRect(Rect rect)
	{
		this.creadyn_rect = rect;
		this.creadyn_useOwnSizeRect_bool = true;
	}

	/// <summary>
	/// Runs for every GUI event. It sets the skin, lays out the window rects again after a resize,
	/// and then draws each popup whose show flag is set under its fixed id: 992 keypad, 996 picker,
	/// 951 list box, 955 texture chooser and 950 settings editor. Draggable windows store the
	/// returned rect so that moves persist, while the list box is given a fixed rect each time. The
	/// buttons along the top and the Escape key test the popups and quit.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = this.CUSTOM_GUI_SKIN;
		if (Screen.width != this.creagui_lastScreenW)
		{
			if (Screen.height != this.creagui_lastScreenH)
			{
				this.creagui_lastScreenW = Screen.width;
				this.creagui_lastScreenH = Screen.height;
				// The keypad, text dialog and chooser subtract half their size from the screen
				// centre, so on 1280x720 the keypad lands at (535, 253). The palette subtracts
				// creacp_width and creacp_height instead, giving (440, 160).
				this.rect_enternumdialog = new Rect(this.screen_width / 2 - 105, this.screen_height / 2 - 107, 210f, 215f);
				this.rect_entertextdialog = new Rect(this.screen_width / 2 - 135, this.screen_height / 2 - 70, 270f, 140f);
				this.rect_palette = new Rect(this.screen_width / 2 - this.creacp_width, this.screen_height / 2 - this.creacp_height, 246f, 294f);
				if (!this.creadyn_useOwnSizeRect_bool)
				{
					this.creadyn_rect = new Rect(0f, 0f, this.screen_width, this.screen_height);
				}
				this.rect_texture_chooser_wnd = new Rect(this.screen_width / 2 - 155, this.screen_height / 2 - 165, 310f, 330f);
			}
		}
		if (RuntimeServices.ToBool(this.show_creagui_enternumdialog))
		{
			this.rect_enternumdialog = GUI.Window(992, this.rect_enternumdialog, WindowFuncAdapter.Adapt(new CancelCallback(this.func_enternumdialog)), string.Empty);
		}
		// The mouse position is read here, outside any window, and scaled; the picker converts it
		// into its own coordinates when its window function runs.
		this.crea_cb_screenPos = Event.current.mousePosition;
		this.crea_cb_screenPos.x *= this.screen_scaling;
		this.crea_cb_screenPos.y *= this.screen_scaling;
		if (this.show_gui_colorBox)
		{
			this.rect_palette = GUI.Window(996, this.rect_palette, WindowFuncAdapter.Adapt(new CancelCallback(this.func_palette)), "Ваш цвет: " + Mathf.Floor(this.colorBox_currentColor.r * 255f) + "," + Mathf.Floor(this.colorBox_currentColor.g * 255f) + "," + Mathf.Floor(this.colorBox_currentColor.b * 255f) + " | " + Mathf.Floor(this.colorBox_currentColor.a * 255f));
		}
		if (this.crea_listbox_showListBox)
		{
			GUI.Window(951, new Rect(60f, 25f, this.screen_width - 120, this.screen_height - 50), WindowFuncAdapter.Adapt(new CancelCallback(this.crea_listbox_window_func)), string.Empty);
		}
		if (this.creagui_show_texture_chooser)
		{
			this.rect_texture_chooser_wnd = GUI.Window(955, this.rect_texture_chooser_wnd, WindowFuncAdapter.Adapt(new CancelCallback(this.func_crea_texture_chooser_wnd)), "Выберите текстуру");
		}
		if (this.creadyn_showDynamicList)
		{
			this.creadyn_rect = GUI.Window(950, this.creadyn_rect, WindowFuncAdapter.Adapt(new CancelCallback(this.creadyn_dynamicList)), this.creadyn_window_title);
		}
		// Test buttons: mtl opens the material editor on myMaterial, cstm opens a non-realtime
		// editor with an Int32 slider from 1 to 10000 and a string-array row, and the two image
		// buttons call testimg or re-upload cTexture.
		if (GUI.Button(new Rect(0f, 0f, 50f, 50f), "mtl"))
		{
			this.settingBoxMaterialProperties(this.myMaterial, this.test_textures_array);
		}
		if (GUI.Button(new Rect(50f, 0f, 50f, 50f), "cstm"))
		{
			ArrayList items = new ArrayList();
			ArrayList names = new ArrayList();
			items.Add(1);
			names.Add("Число Integer^1^10000");
			items.Add(new string[]
			{
				"qqq",
				"www",
				"eee"
			});
			names.Add("Массив строк");
			// With realtime off, edits stay in a copy until save. The test callbacks print the
			// list on save, a message on cancel and the changed row on each edit.
			this.settingBox(items, names, false, new ArrayListAction(this.test1ok), new CancelCallback(this.test1cancel), new ArrayListIndexAction(this.test1), null, null);
		}
		if (GUI.Button(new Rect(150f, 0f, 100f, 50f), "img test"))
		{
			this.testimg();
		}
		if (GUI.Button(new Rect(250f, 0f, 100f, 50f), "img reload"))
		{
			// Apply re-uploads the pixels of cTexture, and GL.InvalidateState drops the cached
			// graphics state before the next draw.
			this.cTexture.Apply();
			GL.InvalidateState();
		}
		// Escape quits the application; Application.Quit has no effect inside the editor.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	/// <summary>
	/// Stores the frame number, unboxed as Int32, and clears resetFrameCodeOnce.
	/// </summary>
	public virtual void gotoAndStop(object frame_num)
	{
		this.gui_current_frame = RuntimeServices.UnboxInt32(frame_num);
		this.resetFrameCodeOnce = false;
	}

	/// <summary>
	/// Builds the popup state once from Start. It makes the picker textures first, then the window
	/// rects from the cached screen size, the texture chooser grid settings, the settings editor
	/// defaults and the test texture. All popups start hidden.
	/// </summary>
	public virtual void initCreaGUI()
	{
		this.resetFrameCodeOnce = false;
		this.creagui_lastScreenW = Screen.width;
		this.creagui_lastScreenH = Screen.height;
		this.creagui_lastScreenW = Screen.width;
		this.creagui_lastScreenH = Screen.height;
		this.creacp_prepareColorBox();
		this.show_gui_colorBox = false;
		this.rect_palette = new Rect(this.screen_width / 2 - this.creacp_width, this.screen_height / 2 - this.creacp_height, 246f, 294f);
		this.show_creagui_enternumdialog = false;
		this.creagui_textfield_enternumdialog = string.Empty;
		this.rect_enternumdialog = new Rect(this.screen_width / 2 - 105, this.screen_height / 2 - 107, 210f, 215f);
		this.rect_texture_chooser_wnd = new Rect(this.screen_width / 2 - 155, this.screen_height / 2 - 165, 310f, 330f);
		this.creagui_show_texture_chooser = false;
		this.icongrid_texture_chooser_cre_Rect = new Rect(5f, 25f, 300f, 260f);
		this.creagui_iconGrid_track_mouse_texture_chooser_cre = false;
		this.icongrid_texture_chooser_cre_icons_width = 80;
		// 300 / 80 is integer division, so three icons fit in each row; the 80-pixel width
		// replaces the constructor's 70.
		this.icongrid_texture_chooser_cre_icons_in_row = (int)Mathf.Floor(300 / this.icongrid_texture_chooser_cre_icons_width);
		this.crea_iconGrid_press_trigger = 0;
		this.initCreadyn();
		this.prepareimg();
	}

	/// <summary>
	/// Starts the editor with empty lists, a full-screen rect and the 1x1 white texture used for
	/// colour swatches and row separators.
	/// </summary>
	public virtual void initCreadyn()
	{
		this.creadyn_items_arr = new ArrayList();
		this.creadyn_item_names_arr = new ArrayList();
		this.creadyn_white_btn_img = new Texture2D(1, 1);
		this.creadyn_white_btn_img.SetPixel(0, 0, Color.white);
		this.creadyn_white_btn_img.Apply();
		this.creadyn_rect = new Rect(0f, 0f, this.screen_width, this.screen_height);
	}

	/// <summary>
	/// Window function for the texture chooser, window 955: a scrollable grid of icon buttons where
	/// a short tap selects an icon and a press-and-drag scrolls. A tap calls the change callback
	/// with the icon index at once. OK passes the last selected index and cancel calls its own
	/// callback, and both close the window.
	/// </summary>
	public virtual void func_crea_texture_chooser_wnd()
	{
		GUI.Box(this.icongrid_texture_chooser_cre_Rect, string.Empty);
		// The content height is one icon width per row plus one spare row: 7 icons at 3 per row
		// give 80 * (7 / 3 + 1) = 240, with the integer division done first.
		this.icongrid_texture_chooser_cre_scrollPosition = GUI.BeginScrollView(this.icongrid_texture_chooser_cre_Rect, this.icongrid_texture_chooser_cre_scrollPosition, new Rect(0f, 0f, 265f, this.icongrid_texture_chooser_cre_icons_width * (Mathf.Floor(this.icongrid_texture_chooser_cre_icons.Length / this.icongrid_texture_chooser_cre_icons_in_row) + 1f)));
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		this.iconGridIndex = 0;
		this.ig_row = 0;
		this.ig_col = 0;
		while (this.iconGridIndex < this.icongrid_texture_chooser_cre_icons.Length)
		{
			// ig_row counts icons across and wraps to 0 at icons_in_row, moving ig_col down one
			// line, so with 3 per row index 4 draws at (80, 80).
			if (this.ig_row == this.icongrid_texture_chooser_cre_icons_in_row)
			{
				this.ig_col++;
				this.ig_row = 0;
			}
			Color color = GUI.color;
			if (this.iconGridIndex == this.crea_texture_chooser_last_selected_item)
			{
				GUI.color = Color.yellow;
			}
			if (GUI.RepeatButton(new Rect(this.icongrid_texture_chooser_cre_icons_width * this.ig_row, this.icongrid_texture_chooser_cre_icons_width * this.ig_col, this.icongrid_texture_chooser_cre_icons_width, this.icongrid_texture_chooser_cre_icons_width), this.icongrid_texture_chooser_cre_icons[this.iconGridIndex]))
			{
				// Tracking starts only when it is not already running and the press countdown has
				// dropped below 1, so a held press starts it once even though RepeatButton fires
				// on every frame.
				if (!this.creagui_iconGrid_track_mouse_texture_chooser_cre && this.crea_iconGrid_press_trigger < 1)
				{
					this.crea_iconGrid_old_y = (int)Input.mousePosition.y;
					this.crea_iconGrid_screenPos_y = this.crea_iconGrid_old_y;
					this.creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
					this.creagui_iconGrid_track_mouse_texture_chooser_cre = true;
					this.crea_iconGrid_press_trigger = 2;
					this.icongrid_current_index = this.iconGridIndex;
				}
			}
			GUI.color = color;
			this.ig_row++;
			this.iconGridIndex++;
		}
		GUI.EndScrollView();
		if (this.creagui_iconGrid_track_mouse_texture_chooser_cre)
		{
			this.crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if (this.crea_iconGrid_screenPos_y != this.crea_iconGrid_old_y)
			{
				this.crea_iconGrid_delta_y = this.crea_iconGrid_screenPos_y - this.crea_iconGrid_old_y;
				// Input.mousePosition counts y upwards, so moving the mouse up by 10 pixels adds
				// 30 to the scroll position.
				this.icongrid_texture_chooser_cre_scrollPosition.y = this.icongrid_texture_chooser_cre_scrollPosition.y + this.crea_iconGrid_delta_y * 3f;
				this.crea_iconGrid_old_y = this.crea_iconGrid_screenPos_y;
			}
			if (!Input.GetMouseButton(0))
			{
				// On release, movement of under 3 pixels from the press point counts as a tap and
				// selects the pressed icon; a longer drag only scrolls.
				float releaseDistance = Mathf.Abs(this.creagui_iconGrid_old_mouse2_y - Input.mousePosition.y);
				if (releaseDistance < 3f)
				{
					if (!RuntimeServices.EqualityOperator(this.crea_texture_chooser_onChange_btn_function, null))
					{
						this.crea_texture_chooser_onChange_btn_function.Call(new object[] { this.icongrid_current_index });
					}
					this.crea_texture_chooser_last_selected_item = this.icongrid_current_index;
				}
				this.creagui_iconGrid_old_mouse2_y = -1000;
				this.creagui_iconGrid_track_mouse_texture_chooser_cre = false;
			}
		}
		else if (this.crea_iconGrid_press_trigger > -1)
		{
			// Counts down to -1 while not tracking, which lets a new press start tracking once the
			// count falls below 1.
			this.crea_iconGrid_press_trigger--;
		}
		if (GUI.Button(new Rect(40f, 290f, 115f, 35f), "Отмена"))
		{
			if (!RuntimeServices.EqualityOperator(this.crea_texture_chooser_cancel_btn_function, null))
			{
				this.crea_texture_chooser_cancel_btn_function.Call(new object[0]);
			}
			this.creagui_show_texture_chooser = false;
		}
		if (GUI.Button(new Rect(160f, 290f, 110f, 35f), "Ок"))
		{
			if (!RuntimeServices.EqualityOperator(this.crea_texture_chooser_ok_btn_function, null))
			{
				this.crea_texture_chooser_ok_btn_function.Call(new object[] { this.crea_texture_chooser_last_selected_item });
			}
			this.creagui_show_texture_chooser = false;
		}
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	/// <summary>
	/// Opens the chooser on the given icons with three callbacks: OK receives the selected index,
	/// cancel receives no arguments and onChange receives the tapped index. Each callback may be
	/// null.
	/// </summary>
	public virtual void textureChooser(Texture2D[] tex_array, ICallable texture_chooser_ok_btn_function, ICallable texture_chooser_cancel_btn_function, ICallable texture_chooser_onChange_btn_function)
	{
		this.icongrid_texture_chooser_cre_icons = tex_array;
		this.crea_texture_chooser_ok_btn_function = texture_chooser_ok_btn_function;
		this.crea_texture_chooser_cancel_btn_function = texture_chooser_cancel_btn_function;
		this.crea_texture_chooser_onChange_btn_function = texture_chooser_onChange_btn_function;
		this.creagui_show_texture_chooser = true;
	}

	public virtual void OnPreRender()
	{
	}

	public virtual void OnPostRender()
	{
	}

	/// <summary>
	/// Creates an 800x442 RGBA32 texture without mipmaps, fills it green and puts it on the
	/// material of the GameObject found by the name Cube. The scene must contain an active object
	/// with that name, because GameObject.Find returns null otherwise.
	/// </summary>
	public virtual void prepareimg()
	{
		this.cTexture = new Texture2D(800, 442, TextureFormat.RGBA32, false);
		for (int i = 0; i < this.cTexture.width; i++)
		{
			for (int j = 0; j < this.cTexture.height; j++)
			{
				this.cTexture.SetPixel(i, j, Color.green);
			}
		}
		this.cTexture.Apply();
		GameObject.Find("Cube").renderer.material.mainTexture = this.cTexture;
	}

	public virtual void testimg()
	{
	}

	/// <summary>
	/// Logs the result and shows it in the text dialog, whose OK passes the typed text to print.
	/// </summary>
	public virtual void testimg_result(string res)
	{
		Debug.Log("testimg_result res:" + res);
		this.enterTextDialog("testimg_result res:" + res, string.Empty, new NumberItemCallback(MonoBehaviour.print));
	}

	/// <summary>
	/// Calls imgLoad.releaseVideo when the application quits.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		imgLoad.releaseVideo();
	}

	/// <summary>
	/// Test change callback for the cstm editor: prints the list, the changed index and that row's
	/// value.
	/// </summary>
	public virtual void test1(ArrayList items, int index)
	{
		MonoBehaviour.print("array:" + items + " i:" + index + " value:" + items[index].ToString());
	}

	/// <summary>
	/// Test save callback for the cstm editor: prints the list handed over by save.
	/// </summary>
	public virtual void test1ok(ArrayList items)
	{
		MonoBehaviour.print("ok:" + items);
	}

	public virtual void test1cancel()
	{
		MonoBehaviour.print("cancel");
	}
}
