/*
 * Modal dialogs and drawing helpers for Unity's immediate-mode GUI, all driven by shared fields on
 * this class. Each opener (enterNumDialog, enterTextDialog, tip, cropImageWithGuinity, listBox)
 * stores a message, a starting value and an ICallable callback, then raises a show flag. The
 * matching window function is drawn on every GUI pass; it reads and edits those fields, and on
 * confirmation it clears the flag and calls the stored callback. The DrawLine family rotates the
 * GUI matrix about the start point so that a horizontal texture, box or button lies along the
 * segment. The crop tool uses these lines and two draggable handles, then converts the chosen area
 * to texture pixels.
 */
using Boo.Lang;
using System;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{

	//  ОБЩИЙ ИНТЕРФЕЙС
	
	
	public virtual void func_enternumdialog()
	{
		// GUI.skin is shared by all GUI code, so the label and button alignments are saved here
		// and restored at the end; otherwise the centring would leak into windows drawn later.
		TextAnchor oldLabelAlg = GUI.skin.label.alignment;
		TextAnchor oldButtonAlg = GUI.skin.button.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		// The Length check stops Substring(0, -1) on an empty field. GUI.Button is called first,
		// so the button is still drawn when the field is empty.
		if ((GUI.Button(new Rect(155, 105, 50, 35), "<")) && creagui_textfield_enternumdialog.Length > 0)
		{
			creagui_textfield_enternumdialog = creagui_textfield_enternumdialog.Substring(0, creagui_textfield_enternumdialog.Length - 1);
		}
		if ((GUI.Button(new Rect(155, 140, 50, 70), Localization.dialog_ok)))
		{
			try
			{
				// The number is parsed before the dialog closes, so bad input keeps it open for
				// correction and the callback is not called. The parse error is only logged.
				float enterednum = float.Parse(creagui_textfield_enternumdialog);
				show_creagui_enternumdialog = false;
				okfunc_enternumdialog.Call(new object[] { enterednum });
			}
			catch (Exception  )
			{
				Debug.Log("enternumdialog: bad number");
			}
		}
		// The field is drawn after the keypad, so a digit clicked in this pass shows at once.
		// Typed text is not checked until OK is pressed.
		creagui_textfield_enternumdialog = GUI.TextField(new Rect(5, 70, 200, 30), creagui_textfield_enternumdialog);
		GUI.Label(new Rect(5, 5, 200, 65), creagui_enternumdialog_message);
		// The keypad only appends characters and never checks where "." or "-" go. For example,
		// "1-2" fails float.Parse on OK and leaves the dialog open.
		if ((GUI.Button(new Rect(5, 105, 35, 35), "1")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("1");
		}
		if ((GUI.Button(new Rect(40, 105, 35, 35), "2")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("2");
		}
		if ((GUI.Button(new Rect(75, 105, 35, 35), "3")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("3");
		}
		if ((GUI.Button(new Rect(5, 140, 35, 35), "4")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("4");
		}
		if ((GUI.Button(new Rect(40, 140, 35, 35), "5")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("5");
		}
		if ((GUI.Button(new Rect(75, 140, 35, 35), "6")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("6");
		}
		if ((GUI.Button(new Rect(5, 175, 35, 35), "7")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("7");
		}
		if ((GUI.Button(new Rect(40, 175, 35, 35), "8")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("8");
		}
		if ((GUI.Button(new Rect(75, 175, 35, 35), "9")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("9");
		}
		if ((GUI.Button(new Rect(115, 105, 35, 35), "0")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("0");
		}
		if ((GUI.Button(new Rect(115, 140, 35, 35), ".")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + (".");
		}
		if ((GUI.Button(new Rect(115, 175, 35, 35), "-")))
		{
			creagui_textfield_enternumdialog = (creagui_textfield_enternumdialog) + ("-");
		}
		// A rect far larger than the window makes the whole window a drag handle. Controls drawn
		// before it still get their clicks first.
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
		GUI.skin.label.alignment = oldLabelAlg;
		GUI.skin.button.alignment = oldButtonAlg;
	}
	/// <summary>
	/// default_field_num is turned into the starting text through ToString. The callback later
	/// receives the parsed float as its single argument.
	/// </summary>
	public virtual void enterNumDialog(string msg, object default_field_num, ICallable func)
	{
		creagui_textfield_enternumdialog = default_field_num.ToString();
		show_creagui_enternumdialog = true;
		creagui_enternumdialog_message = msg;
		okfunc_enternumdialog = func;
	}
	public virtual void func_entertextdialog()
	{
		TextAnchor oldLabelAlg = GUI.skin.label.alignment;
		TextAnchor oldButtonAlg = GUI.skin.button.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		// The callback runs before the flag is cleared. If it calls enterTextDialog again, the
		// next line hides that new dialog at once.
		if ((GUI.Button(new Rect(90, 105, 90, 30), Localization.dialog_ok)))
		{
			okfunc_entertextdialog.Call(new object[] { creagui_textfield_entertextdialog });
			show_creagui_entertextdialog = false;
		}
		creagui_textfield_entertextdialog = GUI.TextField(new Rect(5, 70, 260, 30), creagui_textfield_entertextdialog);
		GUI.Label(new Rect(5, 5, 260, 65), creagui_entertextdialog_message);
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
		GUI.skin.label.alignment = oldLabelAlg;
		GUI.skin.button.alignment = oldButtonAlg;
	}
	/// <summary>
	/// default_field_num supplies the starting text here, not a number. The callback receives the
	/// raw string with no parsing.
	/// </summary>
	public virtual void enterTextDialog(string msg, object default_field_num, ICallable func)
	{
		creagui_textfield_entertextdialog = default_field_num.ToString();
		show_creagui_entertextdialog = true;
		creagui_entertextdialog_message = msg;
		okfunc_entertextdialog = func;
	}
	
	/// <summary>
	/// Each tip overload raises the flag and sets the message and image fields. A field is set to
	/// null when its content is absent, and func_creagui_tips_wnd picks its layout from which of
	/// the two is null.
	/// </summary>
	public static void tip(string msg)
	{
		show_creagui_tips_dialog = true;
		creagui_tips_message = msg.ToString();
		creagui_tips_image = null;
	}
	public static void tip(Texture2D img)
	{
		show_creagui_tips_dialog = true;
		creagui_tips_image = img;
		creagui_tips_message = null;
	}
	public static void tip(string msg, Texture2D img)
	{
		show_creagui_tips_dialog = true;
		creagui_tips_message = msg.ToString();
		creagui_tips_image = img;
	}
	
	public virtual void func_creagui_tips_wnd()
	{
		// With show_yes_no_buttons set, Yes and No each run their own optional callback, then
		// turn_off_tips_function if "don't show" is ticked, then hide the window. Otherwise the
		// single OK button hides the window before calling okfunc_creagui_tipsDialog.
		if (show_yes_no_buttons)
		{
			if ((GUI.Button(new Rect(5, 145, 90, 40), Localization.dialog_yes)))
			{
				if (yesfunc_creagui_tipsDialog!=null)
				{
					yesfunc_creagui_tipsDialog.Call(new object[0]);
				}
				if ((turn_off_tips_function!=null) && creagui_tips_dontshow_cb)
				{
					turn_off_tips_function.Call(new object[0]);
				}
				show_creagui_tips_dialog = false;
			}
			if ((GUI.Button(new Rect(185, 145, 130, 40), Localization.dialog_no)))
			{
				if (nofunc_creagui_tipsDialog!=null)
				{
					nofunc_creagui_tipsDialog.Call(new object[0]);
				}
				if ((turn_off_tips_function!=null) && creagui_tips_dontshow_cb)
				{
					turn_off_tips_function.Call(new object[0]);
				}
				show_creagui_tips_dialog = false;
			}
		}
		else
		{
			if ((GUI.Button(new Rect(115, 145, 90, 40), Localization.dialog_ok)))
			{
				if ((turn_off_tips_function!=null) && creagui_tips_dontshow_cb)
				{
					turn_off_tips_function.Call(new object[0]);
				}
				show_creagui_tips_dialog = false;
				if (okfunc_creagui_tipsDialog!=null)
				{
					okfunc_creagui_tipsDialog.Call(new object[0]);
				}
			}
		}
		// When both an image and a message exist, the text sits to the right of a small image. A
		// message alone gets the full-width label, and otherwise the image is stretched across the
		// width.
		if ((creagui_tips_image != null) && creagui_tips_message != null)
		{
			GUI.Label(new Rect(120, 25, 190, 90), creagui_tips_message);
			GUI.DrawTexture(new Rect(10, 25, 100, 85), creagui_tips_image, ScaleMode.StretchToFill);
		}
		else
		{
			if (creagui_tips_message != null)
			{
				GUI.Label(new Rect(10, 25, 300, 90), creagui_tips_message);
			}
			else
			{
				GUI.DrawTexture(new Rect(10, 25, 260, 85), creagui_tips_image, ScaleMode.StretchToFill);
			}
		}
		// The checkbox is drawn after the buttons, so in a given pass the buttons read the value
		// it had from the previous pass.
		creagui_tips_dontshow_cb = GUI.Toggle(new Rect(10, 115, 300, 30), creagui_tips_dontshow_cb, Localization.dialog_dontshowtips);
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}
	
	//  ОБЩИЙ ИНТЕРФЕЙС
	
	
	//  ЭЛЕМЕНТЫ ИНТЕРФЕЙСА
	
	
	//////////////////////////////////////////// DrawLine //////////////////////////////////////////////
	//  аналогично GUI.Button, но просто линии
	public static void DrawLine(Vector2 start, Vector2 end, int width)
	{
		// The short overloads default to width 1 and white.
		DrawLine(start, end, width, Color.white);
	}
	public static void DrawLine(Vector2 start, Vector2 end)
	{
		DrawLine(start, end, 1, Color.white);
	}
	public static void DrawLine(Rect rect, int width, Color color)
	{
		// The rect's width and height are used as the end point, not as sizes. For example,
		// Rect(10, 10, 50, 20) draws from (10,10) to (50,20).
		DrawLine(new Vector2(rect.x, rect.y), new Vector2(rect.width, rect.height), width, color);
	}
	public static void DrawLine(Rect rect, int width)
	{
		DrawLine(new Vector2(rect.x, rect.y), new Vector2(rect.width, rect.height), width, Color.white);
	}
	public static void DrawLine(Rect rect)
	{
		DrawLine(new Vector2(rect.x, rect.y), new Vector2(rect.width, rect.height), 1, Color.white);
	}
	public static void DrawLine(Vector2 start, Vector2 end, int width, Color color)
	{
		// A zero-length segment draws nothing, which also avoids Atan(0/0).
		if (start.x != end.x || start.y != end.y)
		{
			// A single 1×1 white texture is created lazily and kept for all later calls. Because
			// it is white, GUI.color alone sets the line's colour.
			if (!creagui_lineTex)
			{
				creagui_lineTex = new Texture2D(1, 1);
				creagui_lineTex.SetPixel(0, 0, Color.white);
				creagui_lineTex.Apply();
			}
			Color saveColor = GUI.color;
			GUI.color = color;
			Vector2 delta = end - start;
			// Atan only covers -90..90 degrees, so 180 is added when the segment points left. For
			// example, delta (-10, 0) gives 0 + 180. A vertical segment divides by zero, and float
			// infinity makes Atan return ±90.
			float angle = (180 / 3.141593f) * Mathf.Atan(delta.y / delta.x);
			if (delta.x < 0) angle += 180;
			// width / 2 is integer division, so Ceil changes nothing. Width 3 gives halfWidth 1,
			// so the strip spans y-1 to y+2.
			int halfWidth = (int)Mathf.Ceil(width / 2);
			// The line is drawn as an unrotated strip of length delta.magnitude starting at start,
			// with the GUI matrix rotated about start. The rotation is undone right after; without
			// that, every later control would be drawn rotated.
			GUIUtility.RotateAroundPivot(angle, start);
			GUI.DrawTexture(new Rect(start.x, start.y - halfWidth, delta.magnitude, width), creagui_lineTex);
			GUIUtility.RotateAroundPivot(-angle, start);
			GUI.color = saveColor;
		}
	}
	/// <summary>
	/// Same geometry as DrawLine, but a GUI.Box with text is placed along the segment.
	/// </summary>
	public static void DrawLineBox(Vector2 start, Vector2 end, int width, Color color, string boxText)
	{
		if (start.x != end.x || start.y != end.y)
		{
			Color saveColor = GUI.color;
			GUI.color = color;
			Vector2 delta = end - start;
			float angle = (180 / 3.141593f) * Mathf.Atan(delta.y / delta.x);
			if (delta.x < 0) angle += 180;
			int halfWidth = (int)Mathf.Ceil(width / 2);
			GUIUtility.RotateAroundPivot(angle, start);
			GUI.Box(new Rect(start.x, start.y - halfWidth, delta.magnitude, width), boxText);
			GUIUtility.RotateAroundPivot(-angle, start);
			GUI.color = saveColor;
		}
	}
	public static bool DrawLineButton(Vector2 start, Vector2 end, int width, Color color, bool repeatedButton, string buttonText)
	{
		// new bool() is false, so a zero-length segment returns false without drawing a button.
		bool result = new bool();
		if (start.x != end.x || start.y != end.y)
		{
			Color saveColor = GUI.color;
			GUI.color = color;
			Vector2 delta = end - start;
			float angle = (180 / 3.141593f) * Mathf.Atan(delta.y / delta.x);
			if (delta.x < 0) angle += 180;
			int halfWidth = (int)Mathf.Ceil(width / 2);
			GUIUtility.RotateAroundPivot(angle, start);
			// RepeatButton returns true on every pass while it is held; Button returns true once
			// per click.
			if (repeatedButton)
			{
				result = GUI.RepeatButton(new Rect(start.x, start.y - halfWidth, delta.magnitude, width), buttonText);
			}
			else
			{
				result = GUI.Button(new Rect(start.x, start.y - halfWidth, delta.magnitude, width), buttonText);
			}
			GUIUtility.RotateAroundPivot(-angle, start);
			GUI.color = saveColor;
		}
		return result;
	}
	/// <summary>
	/// cropgui_image_bounds is not a plain rect. Its x and y are the smallest top-left corner a
	/// handle may take, and its width and height are the largest x and y a handle may take (see the
	/// clamps in func_cropgui). The image is drawn ScaleToFit inside cropgui_image_rect, so bounds
	/// are shrunk along the image's short side to match the drawn area.
	/// </summary>
	public virtual void init_cropgui()
	{
		rect_cropgui = new Rect(130, 70, 320, 375);
		cropgui_button_size = 35;
		cropgui_image_rect = new Rect(20, 30, (float)280.6, (float)280.65);
		cropgui_image_bounds = new Rect(20, 30, (float)280.6, (float)280.65);
		if (creagui_image_cropgui.width >= creagui_image_cropgui.height)
		{
			// The 1f factors force float division on the texture's int sizes. For a 400×200 image,
			// the height becomes 280.65 / 2 = 140.325.
			cropgui_image_bounds.height = cropgui_image_bounds.height * 1f / (creagui_image_cropgui.width * 1f / (creagui_image_cropgui.height * 1f));
			float drawnTop;
			drawnTop = cropgui_image_rect.y + (cropgui_image_rect.height - cropgui_image_bounds.height) / 2;
			cropgui_image_bounds.y = cropgui_image_bounds.y + (drawnTop - cropgui_button_size - cropgui_button_size / 2 + 6);
			cropgui_image_bounds.height = cropgui_image_bounds.height + (drawnTop - cropgui_button_size / 2);
		}
		else
		{
			// This test always holds inside the else branch.
			if (creagui_image_cropgui.width < creagui_image_cropgui.height)
			{
				cropgui_image_bounds.width = cropgui_image_bounds.width * 1f / (creagui_image_cropgui.height * 1f / (creagui_image_cropgui.width * 1f));
				float drawnLeft;
				drawnLeft = cropgui_image_rect.x + (cropgui_image_rect.width - cropgui_image_bounds.width) / 2;
				cropgui_image_bounds.x = cropgui_image_bounds.x + (drawnLeft - cropgui_button_size / 2 - 2);
				cropgui_image_bounds.width = cropgui_image_bounds.width + (drawnLeft - cropgui_button_size / 2 - 2);
				cropgui_image_bounds.y = cropgui_image_bounds.y - cropgui_button_size / 2;
				cropgui_image_bounds.height = cropgui_image_bounds.height + (cropgui_button_size / 2 - 6);
			}
		}
		cropgui_image_bounds.x = cropgui_image_bounds.x - cropgui_button_size / 2;
		cropgui_image_bounds.width = cropgui_image_bounds.width + 1;
		// Handle 1 starts at the top-left limit and handle 2 at the bottom-right limit.
		cropgui_btn1_rect = new Rect(cropgui_image_bounds.x, cropgui_image_bounds.y, cropgui_button_size, cropgui_button_size);
		cropgui_btn2_rect = new Rect(cropgui_image_bounds.width, cropgui_image_bounds.height, cropgui_button_size, cropgui_button_size);
		// The zoom scale is taken along the image's longer side and later converts GUI distances
		// into texture pixels.
		if (creagui_image_cropgui.width >= creagui_image_cropgui.height)
		{
			cropgui_zoomscale = creagui_image_cropgui.width / cropgui_image_bounds.width;
		}
		else
		{
			cropgui_zoomscale = creagui_image_cropgui.height / cropgui_image_bounds.height;
		}
	}
	public virtual void func_cropgui()
	{
		GUI.DrawTexture(cropgui_image_rect, creagui_image_cropgui, ScaleMode.ScaleToFit);
		// Only the top and bottom edges of the selection are drawn, between the two handle
		// centres.
		DrawLine(new Vector2(cropgui_btn1_rect.center.x, cropgui_btn1_rect.center.y), new Vector2(cropgui_btn2_rect.center.x, cropgui_btn1_rect.center.y), 2, Color.yellow);
		DrawLine(new Vector2(cropgui_btn1_rect.center.x, cropgui_btn2_rect.center.y), new Vector2(cropgui_btn2_rect.center.x, cropgui_btn2_rect.center.y), 2, Color.yellow);
		Vector2 mousePos;
		mousePos = Event.current.mousePosition;
		Vector2 screenGuiPos;
		screenGuiPos = GUIUtility.ScreenToGUIPoint(crea_cb_screenPos);
		Color savecol;
		savecol = GUI.color;
		GUI.color = Color.yellow;
		// RepeatButton only fires while the pointer is over the handle. The latched flag keeps the
		// handle following the cursor after it slips off, until the mouse is released.
		if ((GUI.RepeatButton(cropgui_btn1_rect, "■")))
		{
			cropgui_btn1_tr = true;
		}
		if (cropgui_btn1_tr)
		{
			// The handle is centred on the cursor and then clamped to the x range
			// bounds.x..bounds.width and the y range bounds.y..bounds.height.
			cropgui_btn1_rect.x = mousePos.x - cropgui_button_size / 2;
			cropgui_btn1_rect.y = mousePos.y - cropgui_button_size / 2;
			if (cropgui_btn1_rect.x < cropgui_image_bounds.x)
			{
				cropgui_btn1_rect.x = cropgui_image_bounds.x;
			}
			if (cropgui_btn1_rect.x > cropgui_image_bounds.width)
			{
				cropgui_btn1_rect.x = cropgui_image_bounds.width;
			}
			if (cropgui_btn1_rect.y < cropgui_image_bounds.y)
			{
				cropgui_btn1_rect.y = cropgui_image_bounds.y;
			}
			if (cropgui_btn1_rect.y > cropgui_image_bounds.height)
			{
				cropgui_btn1_rect.y = cropgui_image_bounds.height;
			}
		}
		if ((GUI.RepeatButton(cropgui_btn2_rect, "■")))
		{
			cropgui_btn2_tr = true;
		}
		if (cropgui_btn2_tr)
		{
			cropgui_btn2_rect.x = mousePos.x - cropgui_button_size / 2;
			cropgui_btn2_rect.y = mousePos.y - cropgui_button_size / 2;
			if (cropgui_btn2_rect.x < cropgui_image_bounds.x)
			{
				cropgui_btn2_rect.x = cropgui_image_bounds.x;
			}
			if (cropgui_btn2_rect.x > cropgui_image_bounds.width)
			{
				cropgui_btn2_rect.x = cropgui_image_bounds.width;
			}
			if (cropgui_btn2_rect.y < cropgui_image_bounds.y)
			{
				cropgui_btn2_rect.y = cropgui_image_bounds.y;
			}
			if (cropgui_btn2_rect.y > cropgui_image_bounds.height)
			{
				cropgui_btn2_rect.y = cropgui_image_bounds.height;
			}
		}
		// GetMouseButtonUp is true only in the frame the button is released, and it ends both
		// drags.
		if (Input.GetMouseButtonUp(0))
		{
			cropgui_btn1_tr = false;
			cropgui_btn2_tr = false;
		}
		GUI.color = savecol;
		if ((GUI.Button(new Rect(70, 330, 90, 40), Localization.dialog_ok)))
		{
			Rect aabb;
			aabb = new Rect(0, 0, 0, 0);
			// For now aabb holds the min corner in x and y and the max corner in width and height,
			// so the handles may be in either order.
			if (cropgui_btn1_rect.center.x < cropgui_btn2_rect.center.x)
			{
				aabb.x = cropgui_btn1_rect.center.x;
				aabb.width = cropgui_btn2_rect.center.x;
			}
			else
			{
				aabb.x = cropgui_btn2_rect.center.x;
				aabb.width = cropgui_btn1_rect.center.x;
			}
			if (cropgui_btn1_rect.center.y < cropgui_btn2_rect.center.y)
			{
				aabb.y = cropgui_btn1_rect.center.y;
				aabb.height = cropgui_btn2_rect.center.y;
			}
			else
			{
				aabb.y = cropgui_btn2_rect.center.y;
				aabb.height = cropgui_btn1_rect.center.y;
			}
			// Subtracting the handle-centre position at the top-left limit makes the coordinates
			// relative to the image's drawn corner.
			aabb.x = aabb.x - (cropgui_image_bounds.x + cropgui_button_size / 2);
			aabb.y = aabb.y - (cropgui_image_bounds.y + cropgui_button_size / 2);
			if (creagui_image_cropgui.width < creagui_image_cropgui.height)
			{
				aabb.width = aabb.width - (cropgui_image_bounds.x + cropgui_button_size / 2 - 11);
				aabb.height = aabb.height - (cropgui_image_bounds.y + cropgui_button_size / 2 - 11);
				aabb.y = aabb.y + 2;
			}
			else
			{
				aabb.width = aabb.width - (cropgui_image_bounds.x + cropgui_button_size / 2);
				aabb.height = aabb.height - (cropgui_image_bounds.y + cropgui_button_size / 2);
			}
			aabb.x = aabb.x * cropgui_zoomscale;
			aabb.y = aabb.y * cropgui_zoomscale;
			aabb.width = aabb.width * cropgui_zoomscale;
			aabb.height = aabb.height * cropgui_zoomscale;
			// Texture rows count upward while GUI y counts downward, so both edges are flipped
			// against lastCropTex.height.
			aabb.y = lastCropTex.height - aabb.y;
			aabb.height = lastCropTex.height - aabb.height;
			// After the flip the old top edge is the larger value, so the two are swapped and
			// turned into a size. For example, height 100 with top 20 and bottom 60 gives y 40 and
			// height 40.
			aabb = new Rect(aabb.x, aabb.height, aabb.width, aabb.y);
			aabb.width = aabb.width - aabb.x;
			aabb.height = aabb.height - aabb.y;
			// The window closes before the callback runs. An exception from the callback is only
			// logged, and the window stays closed.
			cropgui_switcher = false;
			try
			{
				cropgui_ok_function.Call(new object[] { aabb });
			}
			catch (Exception e)
			{
				Debug.Log((("Cropgui can't call your function: ") + (e)));
			}
		}
		if ((GUI.Button(new Rect(160, 330, 90, 40), Localization.dialog_cancel)))
		{
			cropgui_switcher = false;
		}
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}
	/// <summary>
	/// The image must be assigned before init_cropgui, which reads its width and height.
	/// </summary>
	public virtual void cropImageWithGuinity(Texture2D img, ICallable func)
	{
		creagui_image_cropgui = img;
		cropgui_ok_function = func;
		cropgui_switcher = true;
		init_cropgui();
	}
	
	
	public virtual void crea_listbox_window_func()
	{
		crea_listbox_scrollPosition = GUILayout.BeginScrollView(crea_listbox_scrollPosition, GUILayout.Width(crea_listbox_rect.width - 20), GUILayout.Height(crea_listbox_rect.height - 28));
		Color save_color;
		save_color = GUI.color;
		// listIndex is a field, not a local, and the click handler below passes it to the
		// callback.
		for(listIndex = 0; listIndex < crea_listbox_array.Length; listIndex++)
		{
			// The first entry is tinted to mark the current choice, and the tint is reset right
			// after its button.
			if (listIndex == 0)
			{
				GUI.color = new Color((float)0.7, (float)0.8, 1);
			}
			// The clicked entry is swapped with entry 0 in the stored array, which is the same
			// array object the caller passed in. For example, clicking "c" in ["a","b","c"] yields
			// ["c","b","a"] and index 2. The loop still draws the remaining buttons in this pass.
			if ((GUILayout.Button(crea_listbox_array[listIndex], GUILayout.MinHeight(40))))
			{
				crea_listbox_array_current_text = crea_listbox_array[listIndex];
				crea_listbox_array[listIndex] = crea_listbox_array[0];
				crea_listbox_array[0] = crea_listbox_array_current_text;
				crea_listbox_showListBox = false;
				if (crea_listbox_return_function!=null)
				{
					crea_listbox_return_function.Call(new object[] { crea_listbox_array, listIndex });
				}
			}
			if (listIndex == 0)
			{
				GUI.color = Color.white;
			}
		}
		GUI.color = save_color;
		GUILayout.EndScrollView();
		GUI.BringWindowToFront(951);
	}
	/// <summary>
	/// The window is 700×700 unless the screen is smaller, and it is centred. For example, a
	/// 600×800 screen gives w 480, h 700 and a rect at (60, 50).
	/// </summary>
	public virtual void listBox(string[] list_array, ICallable function_for_returning_array)
	{
		crea_listbox_array = list_array;
		crea_listbox_showListBox = true;
		crea_listbox_scrollPosition = Vector2.zero;
		crea_listbox_return_function = function_for_returning_array;
		int w;
		w = 700;
		int h;
		h = 700;
		if (screen_width < w)
		{
			w = screen_width - 120;
		}
		if (screen_height < h)
		{
			h = screen_height - 50;
		}
		crea_listbox_rect = new Rect(screen_width / 2 - w / 2, screen_height / 2 - h / 2, w, h);
	}
	
	//  ЭЛЕМЕНТЫ ИНТЕРФЕЙСА
}
