/*
 * Draws an editable settings list inside a Unity immediate-mode GUI window and keeps the values in
 * creadyn_items_arr, with one display name per index in creadyn_item_names_arr. Each item's
 * runtime type picks its widget, and flags inside the name or the value change the layout. Edits
 * are written back into the list at once and, when creadyn_onChange_function is set, reported with
 * the list and the index. Popup editors (number entry, color box, texture chooser, list box) first
 * store the row index in creadyn_current_changing_item_num, and the creadyn_change/cancel
 * callbacks below later write their result to that index. The footer holds cancel/reset/save
 * buttons, a resize handle and optional window dragging.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class Main_Interface : MonoBehaviour
{
	public virtual void  creadyn_dynamicList ()
	{
		
		// The label alignment is saved here and put back near the end of the method, because the
		// rows and the footer change it several times.
		creadyn_tempAlign = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		
		// The scroll view stops 80 pixels above the window bottom, which keeps it clear of the
		// footer buttons placed at creadyn_rect.height - 50.
		creadyn_scrollPosition = GUILayout.BeginScrollView (creadyn_scrollPosition, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - 15), GUILayout.Height (creadyn_rect.height - 80)});
		
		float label_width = creadyn_rect.width;
		
		// Row widths never drop below 400, even in a narrower window. For a 300-wide window:
		// label_width 400, label_width2 200, txt_width 135.
		if (label_width < 400)
			label_width = 400;
		
		float label_width2 = label_width / 2;
		float txt_width = (label_width / 2) - 65;
		float txt_height = 40;
		//For single numbers
		float B_width1_last = 215;
		float B_width2_last = 150;
		
		float button_of_text_minus_width = 80;

		// A narrow window shrinks the number buttons and stops sliders from giving up width. For a
		// 350-wide window, a plain number row label is 350 - 140 - 80 = 130 wide.
		if (creadyn_rect.width < 400)
		{
			B_width1_last = 140;
			B_width2_last = 80;
			button_of_text_minus_width = 0;
		}
		
		// Both arrays are read at index i, so the names list needs at least as many entries as the
		// items list.
		for (int i = 0; i < creadyn_items_arr.Count; i++)
		{		
			object dynlist_name_obj = creadyn_item_names_arr[i];
			// Names that are not strings are converted through the Boo runtime, so the name checks
			// below always run on a string.
			if (! (dynlist_name_obj is string))
				dynlist_name_obj = RuntimeServices.Coerce (dynlist_name_obj, typeof(string));
			string dynlist_name = (string) dynlist_name_obj;
			
			object dynlist_item = creadyn_items_arr[i];
			string item_type = null;
			// item_type holds the full runtime type name that picks the branch. A null item
			// becomes "null", matches no branch, and gets only the separator line.
			if (!RuntimeServices.EqualityOperator(dynlist_item, null))
				item_type = UnityRuntimeServices.GetTypeOf(dynlist_item).ToString();
			else
				item_type = "null";
			
			// A string value equal to this marker is shown as an empty texture slot, not as text.
			// Overriding item_type keeps it out of the string branch.
			if (dynlist_item as string == "type-nullTexture")
				item_type = "type-nullTexture";
			
			#region backup item colors and textures
			// These backups are shared by the color branch and the separator, and each saves and
			// restores the GUI state around its own drawing.
			Texture2D backup_item_color2d = null;
			Color backup_item_color;
			backup_item_color = new Color();
			#endregion
			
			#region if string
			if (item_type == "System.String")
			{
				// A "#LABEL#" value turns the row into a centred heading at font size 18 that
				// shows the name. Font size and alignment are restored right after so later rows
				// are unchanged.
				if (dynlist_item as string == "#LABEL#")
				{
					GUILayout.Space (10);
					int prev_fontsize = GUI.skin.label.fontSize;
					GUI.skin.label.fontSize = 18;
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - 55), GUILayout.Height (txt_height)});
					GUI.skin.label.alignment = TextAnchor.MiddleLeft;
					GUI.skin.label.fontSize = prev_fontsize;
					GUILayout.Space (5);
				}
				else
				{
					GUILayout.BeginHorizontal ();
					// A name starting with "#TEXTAREA#" gives a multi-line field twice the usual
					// height. The prefix is cut off before the name is shown.
					if (dynlist_name.StartsWith ("#TEXTAREA#"))
					{
						GUILayout.Label (dynlist_name.Substring ("#TEXTAREA#".Length), new GUILayoutOption[]{GUILayout.Width (label_width2), GUILayout.Height (txt_height * 2)});
		
						string new_text = GUILayout.TextArea (dynlist_item.ToString (), new GUILayoutOption[]{GUILayout.Width (txt_width), GUILayout.Height (txt_height * 2)});
						// The field's text is stored every frame. The change callback runs only
						// when it differs from the value the item had when this frame began.
						creadyn_items_arr[i] = new_text;
		
		
						if (new_text != dynlist_item.ToString () && !RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
							creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
					}
					else
					{
						GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (label_width2), GUILayout.Height (txt_height)});
						
						string new_text = GUILayout.TextField (dynlist_item.ToString (), new GUILayoutOption[]{GUILayout.Width (txt_width), GUILayout.Height (txt_height)});
						creadyn_items_arr[i] = new_text;
						if (new_text != dynlist_item.ToString () && !RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
							creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
					}
					GUILayout.EndHorizontal ();
				}
			}
			#endregion
			else if (item_type == "System.Int32" || item_type == "System.Single")
			{
				#region if number
				GUILayout.BeginHorizontal ();
				
				// A name like "Speed^0^10" splits on '^' into label "Speed", minimum 0 and maximum
				// 10 and draws a slider. A name with fewer than three parts gets arrow buttons.
				string[] dynitem_minmaxvalue_arr = dynlist_name.Split ("^"[0]);
				if (dynitem_minmaxvalue_arr.Length > 2)
				{
					dynlist_name = dynitem_minmaxvalue_arr[0];
					string str_minval = dynitem_minmaxvalue_arr[1];
					string str_maxval = dynitem_minmaxvalue_arr[2];

					GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (label_width2), GUILayout.Height (txt_height)});
					if (item_type == "System.Int32")
					{
						// The bounds are parsed every frame, and int.Parse throws on text that is
						// not a whole number. The slider's float result is floored so the item
						// stays an Int32.
						int i_dynamicvardisplay = (int) dynlist_item;
						//Slider
						int slider_int = Mathf.FloorToInt (GUILayout.HorizontalSlider (i_dynamicvardisplay, int.Parse (str_minval), int.Parse (str_maxval), new GUILayoutOption[]{GUILayout.Width (txt_width - button_of_text_minus_width), GUILayout.Height (txt_height)}));
						creadyn_items_arr[i] = slider_int;
						if (slider_int != i_dynamicvardisplay && !RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
							creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
					}
					else
					{
						float fl_dynamicvardisplay = (float) dynlist_item;
						//Slider
						float slider_float = GUILayout.HorizontalSlider (fl_dynamicvardisplay, float.Parse (str_minval), float.Parse (str_maxval), new GUILayoutOption[]{GUILayout.Width (txt_width - button_of_text_minus_width), GUILayout.Height (txt_height)});
						creadyn_items_arr[i] = slider_float;
						if (slider_float != fl_dynamicvardisplay && !RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
							creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
					}
					
					GUILayout.Space (5);
					// This label shows the value from the start of the frame, so it lags one frame
					// behind a slider drag.
					GUILayout.Label (dynlist_item.ToString (), new GUILayoutOption[]{GUILayout.Width (65), GUILayout.Height (txt_height)});
				}
				else
				{
					GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - B_width1_last - 80), GUILayout.Height (txt_height)});
					
					// UnboxSingle reads either int or float as a float. The arrows add or subtract
					// 1 and convert back to the item's own type: 5 becomes 4 or 6 and stays Int32.
					float item_number = RuntimeServices.UnboxSingle (dynlist_item);
					if (GUILayout.Button ("◄", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
					{
						if (item_type == "System.Int32")
							creadyn_items_arr[i] = System.Convert.ToInt32 (item_number - 1);
						else
							creadyn_items_arr[i] = System.Convert.ToSingle (item_number - 1);
						
						if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
							creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
					}
					
					// The negative spacing butts the arrow buttons against the value button.
					GUILayout.Space (- 4);
					// Clicking the value closes any other popup, remembers the row, and opens the
					// number dialog with creadyn_changeNumberItem as its callback. It then brings
					// the listed window ids to the front in this order.
					if (GUILayout.Button (dynlist_item.ToString (), new GUILayoutOption[]{GUILayout.Width (B_width2_last), GUILayout.Height (txt_height)}))
					{
						show_gui_colorBox = false;
						show_creagui_enternumdialog = false;
						creagui_show_texture_chooser = false;
						crea_listbox_showListBox = false;
		
						creadyn_current_changing_item_num = i;
						enterNumDialog (Localization.dopdialogs_newnumber, dynlist_item.ToString (), new NumberItemCallback (creadyn_changeNumberItem));
		
						GUI.BringWindowToFront (955);
						GUI.BringWindowToFront (996);
						GUI.BringWindowToFront (992);
					}
					
					GUILayout.Space (- 4);
					if (GUILayout.Button ("►", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
					{
						if (item_type == "System.Int32")
							creadyn_items_arr[i] = System.Convert.ToInt32 (item_number + 1);
						else
							creadyn_items_arr[i] = System.Convert.ToSingle (item_number + 1);
						
						if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
							creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
					}
				}
				GUILayout.EndHorizontal ();
				#endregion
			}
			else if (item_type == "UnityEngine.Vector2")
			{
				GUILayout.BeginHorizontal ();
				GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - B_width1_last * 2 - 100), GUILayout.Height (txt_height)});
				
				// Unboxing copies the Vector2, so every button edits the local copy and must store
				// it back into the list for the change to stay.
				Vector2 item_vector = (Vector2) dynlist_item;
				if (GUILayout.Button ("◄", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
				{
					item_vector.x = item_vector.x - 1;
					creadyn_items_arr[i] = item_vector;
					if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
						creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
				}
				
				GUILayout.Space (- 4);
				
				if (GUILayout.Button (item_vector.x.ToString (), new GUILayoutOption[]{GUILayout.Width (B_width2_last), GUILayout.Height (txt_height)}))
				{
					show_gui_colorBox = false;
					show_creagui_enternumdialog = false;
					creagui_show_texture_chooser = false;
					crea_listbox_showListBox = false;
		
					creadyn_current_changing_item_num = i;
					// The X and Y value buttons share the same row index but use different
					// callbacks, one for each component.
					enterNumDialog (Localization.dopdialogs_newnumber, item_vector.x, new NumberItemCallback (creadyn_changeVectorItemX));
		
					GUI.BringWindowToFront (955);
					GUI.BringWindowToFront (996);
					GUI.BringWindowToFront (992);
				}
				
				GUILayout.Space (- 4);
				if (GUILayout.Button ("►", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
				{
					item_vector.x = item_vector.x + 1;
					creadyn_items_arr[i] = item_vector;
					if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
						creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
				}
				
				if (GUILayout.Button ("◄", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
				{
					item_vector.y = item_vector.y - 1;
					creadyn_items_arr[i] = item_vector;
					if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
						creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
				}
				
				GUILayout.Space (- 4);
				
				if (GUILayout.Button (item_vector.y.ToString (), new GUILayoutOption[]{GUILayout.Width (B_width2_last), GUILayout.Height (txt_height)}))
				{
					show_gui_colorBox = false;
					show_creagui_enternumdialog = false;
					creagui_show_texture_chooser = false;
					crea_listbox_showListBox = false;
		
					creadyn_current_changing_item_num = i;
					enterNumDialog (Localization.dopdialogs_newnumber, item_vector.y, new NumberItemCallback (creadyn_changeVectorItemY));
		
					GUI.BringWindowToFront (955);
					GUI.BringWindowToFront (996);
					GUI.BringWindowToFront (992);
				}
				
				GUILayout.Space (- 4);
				if (GUILayout.Button ("►", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
				{
					item_vector.y = item_vector.y + 1;
					creadyn_items_arr[i] = item_vector;
					if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
						creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
				}
				
				GUILayout.EndHorizontal ();
			}
			else if (item_type == "UnityEngine.Color")
			{
				GUILayout.BeginHorizontal ();
				GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - B_width1_last), GUILayout.Height (txt_height)});
				
				// The empty button is tinted with the item's colour by swapping in a white
				// background and setting GUI.color. Both are restored after the button so later
				// widgets draw normally.
				Color item_color = (Color) dynlist_item;
				backup_item_color2d = GUI.skin.button.normal.background;
				backup_item_color = GUI.color;
				GUI.color = item_color;
				GUI.skin.button.normal.background = creadyn_white_btn_img;
				if (GUILayout.Button (string.Empty, new GUILayoutOption[]{GUILayout.Width (B_width2_last), GUILayout.Height (txt_height)}))
				{
					show_gui_colorBox = false;
					show_creagui_enternumdialog = false;
					creagui_show_texture_chooser = false;
					crea_listbox_showListBox = false;
		
					creadyn_current_changing_item_num = i;
		
					// The colour is kept so creadyn_cancelItemColor can restore it if the colour
					// box is cancelled.
					creadyn_current_item_last_color = item_color;
		
					colorBox_currentColor = item_color;
					show_gui_colorBox = true;
					// The colour box reports every change through creadyn_changeItemColor and a
					// cancel through creadyn_cancelItemColor.
					colorBox_onColorChange_function = new ColorAction (creadyn_changeItemColor);
					colorBox_cancel_btn_function = new CancelCallback (creadyn_cancelItemColor);
		
					GUI.BringWindowToFront (955);
					GUI.BringWindowToFront (996);
					GUI.BringWindowToFront (992);
				}
				GUI.color = backup_item_color;
				GUI.skin.button.normal.background = backup_item_color2d;
				
				GUILayout.EndHorizontal ();
			}
			#region if Texture
			else if (item_type == "UnityEngine.Texture2D" || item_type == "type-nullTexture")
			{
					GUILayout.BeginHorizontal ();
					
					// For the empty-texture marker, item_texture stays null and the button is
					// drawn without an image.
					Texture2D item_texture = null;
					object item_texture_or_string = null;
					
					if (item_type == "type-nullTexture")
						item_texture_or_string = string.Empty;  
					else
					{
						item_texture_or_string = dynlist_item;
						if (! (dynlist_item is Texture2D))
							item_texture_or_string = RuntimeServices.Coerce (item_texture_or_string, typeof(Texture2D));
						item_texture = (Texture2D) item_texture_or_string;
						item_texture_or_string = item_texture;
					}
		
					// Texture buttons are square with half the value-button width: 75 in a normal
					// window, 40 in a narrow one.
					float texture_size = B_width2_last / 2;
					
					GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - texture_size - 60), GUILayout.Height (txt_height)});
					if (GUILayout.Button (item_texture, new GUILayoutOption[]{GUILayout.Width (texture_size), GUILayout.Height (texture_size)}))
					{
						show_gui_colorBox = false;
						show_creagui_enternumdialog = false;
						creagui_show_texture_chooser = false;
						crea_listbox_showListBox = false;
		
						creadyn_current_changing_item_num = i;
		
						// A custom chooser, when set, gets the current texture and a callback that
						// takes a Texture2D. Otherwise the built-in chooser lists
						// creadyn_choosable_textures and returns an index into it.
						if (!RuntimeServices.EqualityOperator(creadyn_choose_texture_btn_function, null))
							creadyn_choose_texture_btn_function.Call (new object[]{item_texture, new TextureItemCallback (creadyn_changeItemTextureWithCustomFunc)});
						else
						{
							// An empty array stands in for a missing texture list, so the built-in
							// chooser and creadyn_changeItemTexture always get an array.
							if (RuntimeServices.op_Equality (creadyn_choosable_textures, null))
								creadyn_choosable_textures = new Texture2D[0];
							// The current texture is kept so creadyn_cancelItemTexture can put it
							// back.
							creadyn_current_item_last_texture = item_texture;
							textureChooser (creadyn_choosable_textures, null, new CancelCallback (creadyn_cancelItemTexture), new IntAction (creadyn_changeItemTexture));
		
							GUI.BringWindowToFront (955);
							GUI.BringWindowToFront (996);
							GUI.BringWindowToFront (992);
						}
					}
					
					GUILayout.EndHorizontal ();
				}
			#endregion
			#region if boolean
			else if (item_type == "System.Boolean")
			{
				GUILayout.BeginHorizontal ();
				GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (creadyn_rect.width - 105), GUILayout.Height (txt_height)});
				
				// The change check compares the boxed old value with the new bool through Boo
				// runtime equality.
				bool new_bool_value = GUILayout.Toggle ( (bool) dynlist_item, string.Empty, new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)});
				creadyn_items_arr[i] = new_bool_value;
				if (!RuntimeServices.EqualityOperator(dynlist_item, new_bool_value) && !RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
					creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
				
				GUILayout.EndHorizontal ();
			}
			#endregion
			#region if callable
			else if (dynlist_item is ICallable || dynlist_item is ICallable[])
			{
				// An array of callables draws one button per entry, labelled by the name split on
				// backticks. There must be at least as many names as callables.
				if (item_type.EndsWith ("[]"))
				{
					object callable_obj = dynlist_item;
					if (! (dynlist_item is ICallable[]))
						callable_obj = RuntimeServices.Coerce (callable_obj, typeof(ICallable[]));
		
					ICallable[] dynamicvar_array = (ICallable[])callable_obj;
					
					bool callablearray_buttonsbeside = true;
					int buttons_per_row = dynamicvar_array.Length;
					
					// The suffix "^vertical" is 9 characters long, and it is removed before the
					// names are split. Each button then gets the full width because
					// buttons_per_row becomes 1, and no horizontal group is opened.
					if (dynlist_name.EndsWith ("^vertical"))
					{
						callablearray_buttonsbeside = false;
						dynlist_name = dynlist_name.Substring (0, dynlist_name.Length - "^vertical".Length);
						buttons_per_row = 1;
					}
					else
						GUILayout.BeginHorizontal ();
					
					// For example, "Load`Save" with two callables gives buttons "Load" and "Save",
					// run in array order.
					string[] callablearray_btnnames_arr = dynlist_name.Split (char.Parse ("`"));
					
					for (int k = 0; k < dynamicvar_array.Length; k++)
						creadyn_extra_buttons (callablearray_btnnames_arr[k], dynamicvar_array[k], (label_width2 + txt_width) / buttons_per_row - buttons_per_row / 2.5f, txt_height);
					
					if (callablearray_buttonsbeside)
						GUILayout.EndHorizontal ();
				}
				else
				{
					object callable_obj = dynlist_item;
					if (! (dynlist_item is ICallable))
						callable_obj = RuntimeServices.Coerce (callable_obj, typeof(ICallable));
		
					ICallable dynamicvar_fnc = (ICallable)callable_obj;
					
					// A single callable spans the label and field columns plus 4 pixels: 200 + 135
					// + 4 = 339 at the minimum width.
					float button_width = label_width2 + txt_width + 4;
					creadyn_extra_buttons (dynlist_name, dynamicvar_fnc, button_width, txt_height);
				}
			}
			#endregion
			#region list
			else if (item_type.EndsWith ("[]"))
			{
				GUILayout.BeginHorizontal ();
								
				GUILayout.Label (dynlist_name, new GUILayoutOption[]{GUILayout.Width (label_width2), GUILayout.Height (txt_height)});
				
				// Any other array is shown as its first element and a drop-down arrow. The helpers
				// read the array without knowing its element type.
				string item_string_sample = getUnknownTypeArrayItemAsString (dynlist_item, 0);
				int itemlen = getUnknownTypeArrayLength (dynlist_item);
				
				if (itemlen > 0)
				{
					// With ||, the arrow button is not evaluated on a frame when the first button
					// was clicked. Either click opens the list box with the array's elements as
					// strings.
					bool butt_first_isdown = GUILayout.Button (item_string_sample, new GUILayoutOption[]{GUILayout.Width (txt_width - 40), GUILayout.Height (txt_height)});
		
					GUILayout.Space (- 4);
					if (butt_first_isdown || GUILayout.Button ("▼", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)}))
					{
						show_gui_colorBox = false;
						show_creagui_enternumdialog = false;
						creagui_show_texture_chooser = false;
		
						creadyn_current_changing_item_num = i;
						// The array itself is kept with its index so creadyn_changeListItem can
						// work on it after the list box closes.
						creadyn_current_changing_item = dynlist_item;
		
						listBox (convertUnknownTypeArrayToStringArray (dynlist_item), new ListItemCallback (creadyn_changeListItem));
					}
				}
				else
				{
					// Empty arrays get placeholder buttons of the same size, and their clicks are
					// ignored.
					GUILayout.Button (string.Empty, new GUILayoutOption[]{GUILayout.Width (txt_width - 40), GUILayout.Height (txt_height)});
					GUILayout.Space (- 4);
					GUILayout.Button ("▼", new GUILayoutOption[]{GUILayout.Width (40), GUILayout.Height (txt_height)});
				}
				
				GUILayout.EndHorizontal ();
			}
			#endregion
			
			#region Spliter
			// Every row, null items included, ends with a 2-pixel separator drawn in white at 10%
			// opacity. The box background and GUI colour are restored afterwards.
			backup_item_color2d = GUI.skin.box.normal.background;
			backup_item_color = GUI.color;
			GUI.skin.box.normal.background = creadyn_white_btn_img;
			GUI.color = new Color (1.0f, 1.0f, 1.0f, 0.1f);
			GUILayout.Box (string.Empty, new GUILayoutOption[]{GUILayout.Width (label_width - 55), GUILayout.Height (2)});
			
			GUI.skin.box.normal.background = backup_item_color2d;
			GUI.color = backup_item_color;
			#endregion
		}
		GUILayout.EndScrollView ();
		
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		// Without real-time changes the footer has Cancel and a centred Reset. With real-time
		// changes there is only Reset, on the left. Save is drawn in both cases.
		if (! creadyn_realtime_changes)
		{
			if (GUI.Button (new Rect (5, creadyn_rect.height - 50, 100, 45), Localization.dialog_cancel))
			{
				// Cancel runs the recorded-move handling and the cancel callback, then closes the
				// window. It does not copy creadyn_items_arr_bkp back into the list.
				creadyn_reset_replaces ();
				if (!RuntimeServices.EqualityOperator(creadyn_cancel_btn_function, null))
					creadyn_cancel_btn_function.Call (new object[]{});
				closeSettingBox ();
			}
			
			if (GUI.Button (new Rect(creadyn_rect.width / 2 -50, creadyn_rect.height - 50, 100, 45), Localization.dialog_reset))
			{
				// Reset replaces the list with a shallow clone of the backup, so the backup stays
				// unchanged for later resets. It then handles recorded moves and, if enabled,
				// reports every index as changed. Popups close but the window stays open.
				if (!RuntimeServices.EqualityOperator(creadyn_items_arr_bkp, null))
					creadyn_items_arr = (ArrayList) creadyn_items_arr_bkp.Clone ();
				creadyn_reset_replaces ();
				if (creadyn_run_onchange_func_for_each_element_on_reset)
					dynlist_runOnchangeForAll ();
				creadyn_closeDialogs ();
			}
		}
		else
		{
			if (GUI.Button (new Rect (5, creadyn_rect.height - 50, 100, 45), Localization.dialog_reset))
			{
				if (!RuntimeServices.EqualityOperator(creadyn_items_arr_bkp, null))
					creadyn_items_arr = (ArrayList) creadyn_items_arr_bkp.Clone ();
				creadyn_reset_replaces ();
				if (creadyn_run_onchange_func_for_each_element_on_reset)
					dynlist_runOnchangeForAll ();
				creadyn_closeDialogs ();
			}
		}
		
		//save
		if (GUI.Button (new Rect (creadyn_rect.width - 140, creadyn_rect.height - 50, 100, 45), Localization.dialog_save))
		{
			// Save hands the whole list to the save callback before closeSettingBox drops the
			// backup.
			if (!RuntimeServices.EqualityOperator(creadyn_save_btn_function, null))
				creadyn_save_btn_function.Call (new object[]{creadyn_items_arr});
			closeSettingBox ();
		}
		
		
		
		
		
		//  Resizer Button
		
		if (GUI.RepeatButton (new Rect (creadyn_rect.width - 35, creadyn_rect.height - 35, 30, 30), "↔"))
			creadyn_changing_window_size = true;
		
		// Releasing the mouse ends resizing and zeroes the last position. Zero means "no previous
		// sample", so the first frame of the next drag applies no jump.
		if (Input.GetMouseButtonUp (0))
		{
			creadyn_changing_window_size = false;
			creadyn_old_mouse_x = 0;
			creadyn_old_mouse_y = 0;
		}
		
		
		// Width changes by the horizontal mouse movement and height by the vertical movement with
		// its sign flipped, because Input.mousePosition y grows upward. Moving 20 pixels right and
		// 10 down adds 20 to both.
		if (creadyn_changing_window_size)
		{
			// When a dimension is outside its range it snaps just inside, for example width 240 to
			// 251, and no movement is applied that frame.
			if (creadyn_rect.width > 250 && creadyn_rect.width < screen_width)
			{
				if (creadyn_old_mouse_x != 0)
					creadyn_rect.width = creadyn_rect.width - (creadyn_old_mouse_x - Input.mousePosition.x);
			}
			else if (creadyn_rect.width <= 250)
				creadyn_rect.width = 251;
			else if (creadyn_rect.width >= screen_width)
				creadyn_rect.width = screen_width - 1;
			
			if (creadyn_rect.height > 100 && creadyn_rect.height < screen_height)
			{
				if (creadyn_old_mouse_y != 0)
					creadyn_rect.height = creadyn_rect.height + (creadyn_old_mouse_y - Input.mousePosition.y);
			}
			else if (creadyn_rect.height <= 100)
				creadyn_rect.height = 101;
			else if (creadyn_rect.height >= screen_height)
				creadyn_rect.height = screen_height - 1;
			
			// The position is truncated to whole pixels. A real coordinate of exactly 0 also
			// counts as "no sample" on the next frame.
			creadyn_old_mouse_x = (int)Input.mousePosition.x;
			creadyn_old_mouse_y = (int)Input.mousePosition.y;
		}
		
		
		// Restores the alignment saved at the top of the method.
		GUI.skin.label.alignment = creadyn_tempAlign;
		
		
		// DragWindow comes last so the controls above get mouse events first. The huge rectangle
		// makes any free area of the window a drag handle.
		if (creadyn_enable_window_drag)
			GUI.DragWindow (new Rect (0, 0, 10000, 10000));
	}
	
	/// <summary>
	/// A name containing "^repeated" makes a RepeatButton, which calls the function on every frame
	/// while it is held. The last nine characters are removed, so the marker is expected at the end
	/// of the name.
	/// </summary>
	public virtual void  creadyn_extra_buttons (string name, ICallable fnc, float width, float height)
	{
		
		if (name.Contains ("^repeated"))
		{
			if (GUILayout.RepeatButton (name.Substring(0, name.Length - "^repeated".Length), new GUILayoutOption[]{GUILayout.Width (width), GUILayout.Height (height)}))
				fnc.Call (new object[]{});
		}
		else
		{
			if (GUILayout.Button (name, new GUILayoutOption[]{GUILayout.Width (width), GUILayout.Height (height)}))
				fnc.Call (new object[]{});
		}
	}
	
	//Dynamic List Options
	public virtual void  closeSettingBox ()
	{
		// Hides the list, drops the backup, closes popups and restores the label alignment kept in
		// creadyn_tempAlignLast.
		creadyn_showDynamicList = false;
		creadyn_items_arr_bkp = null;
		
		creadyn_closeDialogs ();
		
		GUI.skin.label.alignment = creadyn_tempAlignLast;
	}
	/// <summary>
	/// Clears the visibility flags of all four popup editors the rows can open.
	/// </summary>
	public virtual void  creadyn_closeDialogs ()
	{
		show_gui_colorBox = false;
		show_creagui_enternumdialog = false;
		creagui_show_texture_chooser = false;
		crea_listbox_showListBox = false;
	}
	/// <summary>
	/// Each recorded entry is a Vector3: z is the item index, and x and y are positions passed to
	/// changePlaceOfUnknownTypeArrayItem. Entries run from last to first and the log is then
	/// emptied.
	/// </summary>
	public virtual void  creadyn_reset_replaces ()
	{
		if (!RuntimeServices.EqualityOperator(creadyn_items_replaces_arr, null))
		{
			int replaces_count = creadyn_items_replaces_arr.Count;
			for (int i = 0; i < replaces_count; i++)
			{
				// Entries run newest first, because counting i up from 0 reads from the end of the
				// log.
				Vector3 fromto_items_vector3 = (Vector3) creadyn_items_replaces_arr[replaces_count - i - 1];
				creadyn_items_arr[(int)fromto_items_vector3.z] = changePlaceOfUnknownTypeArrayItem (creadyn_items_arr[(int)fromto_items_vector3.z], (int)fromto_items_vector3.x, (int)fromto_items_vector3.y);
			}
		}
		
		creadyn_items_replaces_arr.Clear ();
	}
	/// <summary>
	/// Calls the change callback once for each index in list order. Nothing happens when no
	/// callback is set.
	/// </summary>
	public virtual void  dynlist_runOnchangeForAll ()
	{
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
		{
			for (int i = 0; i < creadyn_items_arr.Count; i++)
				creadyn_onChange_function.Call (new object[]{creadyn_items_arr, i});
		}
	}
	/// <summary>
	/// Colour box callback. It writes the colour into the row saved when the colour button was
	/// clicked.
	/// </summary>
	public virtual void  creadyn_changeItemColor (Color clr)
	{
		creadyn_items_arr[creadyn_current_changing_item_num] = clr;
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
			creadyn_onChange_function.Call (new object[]{creadyn_items_arr, creadyn_current_changing_item_num});
	}
	public virtual void  creadyn_cancelItemColor ()
	{
		// Puts back the colour kept before the colour box opened and reports it as a change.
		creadyn_items_arr[creadyn_current_changing_item_num] = creadyn_current_item_last_color;
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
			creadyn_onChange_function.Call (new object[]{creadyn_items_arr, creadyn_current_changing_item_num});
	}
	public virtual void  creadyn_changeItemTexture (int id)
	{
		// id is an index into creadyn_choosable_textures, the same array the built-in chooser
		// showed.
		creadyn_items_arr[creadyn_current_changing_item_num] = creadyn_choosable_textures[id];
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
			creadyn_onChange_function.Call (new object[]{creadyn_items_arr, creadyn_current_changing_item_num});
	}
	public virtual void  creadyn_changeItemTextureWithCustomFunc (Texture2D tex)
	{
		// Custom chooser callback. The texture is stored as given, null included.
		creadyn_items_arr[creadyn_current_changing_item_num] = tex;
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
			creadyn_onChange_function.Call (new object[]{creadyn_items_arr, creadyn_current_changing_item_num});
	}
	public virtual void  creadyn_cancelItemTexture ()
	{
		// Puts back the texture kept before the chooser opened.
		creadyn_items_arr[creadyn_current_changing_item_num] = creadyn_current_item_last_texture;
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
			creadyn_onChange_function.Call (new object[]{creadyn_items_arr, creadyn_current_changing_item_num});
	}
	public virtual void  creadyn_changeNumberItem (object new_num)
	{
		// The dialog's value is stored without conversion, so the item takes whatever type the
		// number dialog passes back.
		creadyn_items_arr[creadyn_current_changing_item_num] = new_num;
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
			creadyn_onChange_function.Call (new object[]{creadyn_items_arr, creadyn_current_changing_item_num});
	}
}
