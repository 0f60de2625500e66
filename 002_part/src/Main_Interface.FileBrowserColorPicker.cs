/*
 * Draws the immediate-mode dialogs of Main_Interface: a file browser with breadcrumbs, drive
 * buttons and image thumbnails that load in the background, a color picker with a palette mode and
 * an RGBA slider mode, and alert and yes/no boxes. Each dialog method is meant to run on every GUI
 * pass. The methods read and write shared class fields, such as the folder listing, the picked
 * color and the show flags, and they report results through stored callbacks. creafb_changePath
 * must fill the listing before the browser is drawn, and creacp_prepareColorBox must build the
 * picker textures before creaGuiColorBox uses them.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{









	/////////////////////////////////////file browser dialog///////////////////////////////////////////////////////

	//////////////////////////

	int creacb_mode = 1;
	/// <summary>
	/// Slider values for R, G, B and A, each from 0 to 255. The color channel is the slider value
	/// divided by 255, so 128 gives about 0.502.
	/// </summary>
	float creacb_slider_element0 = 255;
	float creacb_slider_element1 = 255;
	float creacb_slider_element2 = 255;
	float creacb_slider_element3 = 255;
	/// <summary>
	/// Values from the previous pass. The color and the change callback are updated only when a
	/// slider differs from its copy here.
	/// </summary>
	float creacb_slider_element0_old = 255;
	float creacb_slider_element1_old = 255;
	float creacb_slider_element2_old = 255;
	float creacb_slider_element3_old = 255;

	string crea_listbox_array_current_text = "";

	/////---cre icongrid
	////

	//////

	/////---cre dynamic window
	Hashtable creadyn_globalscripts_hash;
	ArrayList creadyn_current_globalscripts_array;
	int creadyn_window_x = 0;
	int creadyn_window_y = 0;
	int creadyn_window_w = 0;
	int creadyn_window_h = 0;
	////



	///////////////////////////////////////////Settigs/////////////////////////////////////////

	int miss1width_str;


	bool miss1move = true;






	int currentSelectedLineIndex = -1;
	int currentDrawnLineIndex = -1;
	int selectionDragMode = -1;

	//////////

	string screenshot_share_service_name = "vkontakte";





	/// <summary>
	/// Scales all later GUI drawing so that a layout designed for screenW x screenH fills the real
	/// screen. For example, a 800x480 design on a 1600x960 screen gives scale factors 2 and 2. Z
	/// stays 1, so depth is unchanged.
	/// </summary>
	public void creagui_resizeGUI(int screenW, int screenH)
	{

		UnityEngine.Vector2 resizeKoefs = new UnityEngine.Vector2(Screen.width / UnityScript.Lang.UnityBuiltins.parseFloat(screenW), Screen.height / UnityScript.Lang.UnityBuiltins.parseFloat(screenH));
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS((Vector3.zero), (Quaternion.identity), (new Vector3(resizeKoefs.x, resizeKoefs.y, 1)));
	}

	/// <summary>
	/// Passing the real screen size gives a scale of 1 on both axes, so the drawing that follows
	/// uses raw pixels.
	/// </summary>
	public void creagui_restoreResizingStart()
	{
		creagui_resizeGUI(Screen.width, Screen.height);
	}
	public void creagui_restoreResizingEnd()
	{
		// The design-size scaling is applied again only when the screen reports a dpi above 1.
		// Otherwise the GUI matrix stays as it was.
		if (Screen.dpi > 1)
		{
			creagui_resizeGUI(screen_width, screen_height);
		}
	}
	public void Start()
	{

		// Runs in this order: GUI setup, then settings, then the start coroutine, then line mode.
		// StartCoroutine runs onStartFunc up to its first yield before it returns, so
		// toggleLineMode runs after that first stretch.
		initCreaGUI();

		//Load main Settings
		loadSettings();

		//Onstart info windows & prepare 

		StartCoroutine(onStartFunc());

		toggleLineMode();
	}

	public Texture2D
	creagui_resizeImage(Texture2D tex, int size)
	{




		// The integer ratio sets the short side. For example, a 300x150 texture with size 64 gives
		// 300/150 = 2, so the thumbnail is 64x32. Sampling steps are then 300/64 = 4.69 and 150/32 =
		// 4.69 pixels, using nearest pick with no averaging.
		int src_width = tex.width;
		// Works on any readable texture and returns a new RGB24 texture, so any alpha is dropped.
		// The caller still owns the source texture.
		int src_height = tex.height;

		int full_width = 0;
		int full_height = 0;

		// A square texture falls into the else branch, where src_height/src_width = 1, so the result is size x
		// size.
		if (src_width > src_height)
		{
			full_width = size;
			full_height = size / (src_width / src_height);
		}
		else
		{
			full_height = size;
			full_width = size / (src_height / src_width);
		}

		Texture2D thumbnail = new Texture2D(full_width, full_height, TextureFormat.RGB24, false);


		// This is the number of source pixels per thumbnail pixel. Each thumbnail pixel copies the
		// source pixel at the scaled position.
		float px_blck_x = (float)src_width / full_width;
		float px_blck_y = (float)src_height / full_height;


		for (int i = 0; i < full_width; i++)
		{
			for (int j = 0; j < full_height; j++)
				thumbnail.SetPixel(i, j, tex.GetPixel((int)(i * px_blck_x), (int)(j * px_blck_y)));
		}
		// Apply uploads the pixels written by SetPixel, so the thumbnail can be drawn.
		thumbnail.Apply();
		return thumbnail;
	}
	////////////////////////////////////
	/////////////////////
	public bool creafb_filterContainsFormat(string[] myfilter, string ext)
	{



		// FileInfo.Extension includes the dot and is lowercased here, but the filter entries are
		// compared as given. Entries must therefore look like ".png". An empty filter always
		// returns false.
		foreach (string file_format in myfilter)
		{

			if (file_format == ext.ToLower())
			{

				return true;
			}
		}
		return false;
	}

	public string creafb_arrayToString(object myarray)
	{
		// Joins items with ";" and then removes the final separator. For example, [".jpg", ".png"]
		// becomes ".jpg;.png", and an empty collection gives "".
		string res = "";
		IEnumerator items = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(myarray);
		while (items.MoveNext())
		{
			res += items.Current + ";";
		}

		if (res.Length > 0)
		{
			res = res.Substring(0, res.Length - 1);
		}
		return res;
	}
	public void creafb_checkDisks()
	{


		// Checks every drive root from A:\ to Z:\ with DirectoryInfo.Exists and keeps those that
		// exist in creafb_disks. The breadcrumb row shows them as drive buttons.
		string[] alphabet = new string[] { 

			"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

		creafb_disks = new UnityScript.Lang.Array();
		// listIndex is a class field used as the loop counter. The breadcrumb loop in
		// creafb_fileBrowser also resets it to 0 before it uses it.
		listIndex = 0;
		while (listIndex < alphabet.Length)
		{
			DirectoryInfo dir = new DirectoryInfo(Boo.Lang.Runtime.RuntimeServices.op_Addition(alphabet[listIndex], ":\\"));
			if (dir.Exists)
			{
				creafb_disks.Push(Boo.Lang.Runtime.RuntimeServices.op_Addition(alphabet[listIndex], ":\\"));
			}
			listIndex++;
		}
	}

	/// <summary>
	/// Opens a folder in the file browser: its folders and files are listed, and with thumbnails on,
	/// each image file gets a slot that the loader at the end of creafb_fileBrowser fills.
	/// </summary>
	public void creafb_changePath(string path)
	{
		DirectoryInfo dir = new DirectoryInfo(path);
		creafb_defaultPath = path;
		creafb_lastPath = path;
		// A folder that doesn't exist leaves both lists empty instead of throwing.
		creafb_currentDirFolders = dir.Exists ? dir.GetDirectories() : new DirectoryInfo[0];
		creafb_currentDirFiles = dir.Exists ? dir.GetFiles() : new FileInfo[0];
		// The icon arrays have one slot per file, so a file's index matches its slot. Files that
		// are not images keep a null path, and the thumbnail loader skips those slots.
		creafb_file_icons = new Texture2D[creafb_currentDirFiles.Length];
		creafb_file_icons_paths = new string[creafb_currentDirFiles.Length];
		for (int i = 0; i < creafb_currentDirFiles.Length; i++)
		{
			if (creafb_show_thumbnails && creafb_filterContainsFormat(new string[] { ".jpg", ".png" }, creafb_currentDirFiles[i].Extension))
			{
				creafb_file_icons_paths[i] = creafb_currentDirFiles[i].FullName;
			}
		}
		// Resetting the index and the busy flag makes the loader start at the first slot of the
		// new folder on the next pass.
		creafb_current_icon_index = 0;
		creafb_imageLoaderIsBusy = false;
		creafb_scrollPosition = Vector2.zero;
	}

	public void creafb_fileBrowser()
	{

		// The left alignment applies only inside this method. The saved value is restored after
		// the bottom controls are drawn.
		creagui_tempAlign = UnityEngine.GUI.skin.button.alignment;
		UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;

		//scroller



		if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(creafb_width - 105, 70, 88, creafb_height - 7), ""))
		{


			// While the strip is held, the pointer's vertical movement since the last pass is
			// added to the scroll offset. Input y grows upward, so dragging up moves further down
			// the list. A jump of 40 or more is ignored, for example on the first pass of a new
			// press, but the last position is still updated.
			float currentY = UnityEngine.Input.mousePosition.y;
			float deltY = currentY - creafbbb_lastMouseY;
			if (!(deltY >= 40) && !(deltY <= -40))
			{
				creafb_scrollPosition.y = deltY + creafb_scrollPosition.y;
			}
			creafbbb_lastMouseY = (int)currentY;
		}

		creafb_scrollPosition2 = UnityEngine.GUILayout.BeginScrollView(creafb_scrollPosition2, UnityEngine.GUILayout.Width(creafb_width), UnityEngine.GUILayout.Height(43));
		UnityEngine.GUILayout.BeginHorizontal();
		// Empty pieces make no button and are not counted in breads. Counting runs from 0 at the
		// first visible piece.
		string[] path_pieces = creafb_defaultPath.Split(creafb_splitSymbol);
		int breads = 0;
		foreach (string bread in path_pieces)
		{
			if (bread != "")
			{
				if (UnityEngine.GUILayout.Button(bread))
				{
					string newpath = "";
					// A click rebuilds the path from the first pieces plus the separator. With
					// "C:\Users\", the pieces are ["C:", "Users", ""], and clicking "Users"
					// (breads 1) joins two pieces to make "C:\Users\".
					if (!creafb_android)
					{
						listIndex = 0;
						while (listIndex < breads + 1)
						{
							newpath = Boo.Lang.Runtime.RuntimeServices.op_Addition(newpath, Boo.Lang.Runtime.RuntimeServices.op_Addition(path_pieces[listIndex], creafb_splitSymbol));
							listIndex++;
						}
					}
					else
					{
						// Android paths start with the separator, so piece 0 is empty and not
						// counted in breads. Two more pieces are therefore joined. With
						// "/sdcard/DCIM", clicking "sdcard" (breads 0) joins "" and "sdcard" to
						// make "/sdcard/".
						listIndex = 0;
						while (listIndex < breads + 2)
						{
							newpath = Boo.Lang.Runtime.RuntimeServices.op_Addition(newpath, Boo.Lang.Runtime.RuntimeServices.op_Addition(path_pieces[listIndex], creafb_splitSymbol));
							listIndex++;
						}
					}

					creafb_changePath(newpath);
				}
				breads++;
			}
		}

		// Two pieces, as with "C:\" split into ["C:", ""], means a drive root is showing. Only
		// then are the other drives offered as buttons. The current drive is skipped because "C:"
		// plus "\" matches its entry.
		if (path_pieces.Length == 2 && !creafb_android)
		{
			IEnumerator disks = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(creafb_disks);
			while (disks.MoveNext())
			{
				object disk = disks.Current;
				if (Boo.Lang.Runtime.RuntimeServices.op_Addition(path_pieces[0], "\\") != disk.ToString())
				{
					if (UnityEngine.GUILayout.Button(disk.ToString()))
					{
						creafb_changePath(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(disk, typeof(string)))));
					}
					breads++;
				}
			}
		}

		UnityEngine.GUILayout.EndHorizontal();





		UnityEngine.GUILayout.EndScrollView();

		//Dir and file buttons
		creafb_scrollPosition = UnityEngine.GUILayout.BeginScrollView(creafb_scrollPosition, UnityEngine.GUILayout.Width(creafb_width), UnityEngine.GUILayout.Height(creafb_height));
		// Folders are tinted light yellow and listed before the files, which are tinted light
		// blue.
		UnityEngine.GUI.color = creafb_lightYellowColor;
		int dir_index = 0;
		System.IO.DirectoryInfo[] dirs = creafb_currentDirFolders;
		for (int dirs_count = (dirs).Length; dir_index < dirs_count; dir_index++)
		{
			string dirshortname = (dirs[dir_index].Name).ToString();

			if (UnityEngine.GUILayout.Button(Boo.Lang.Runtime.RuntimeServices.op_Addition("[D] ", dirshortname), UnityEngine.GUILayout.Height(38)))
			{
				creafb_changePath((dirs[dir_index]).ToString());
			}
		}
		UnityEngine.GUI.color = creafb_lightBlueColor;
		int icons_count = 0;
		int file_index = 0;
		System.IO.FileInfo[] files = creafb_currentDirFiles;
		for (int files_count = (files).Length; file_index < files_count; file_index++)
		{
			string fileshortname = null;
			UnityEngine.Texture2D icon = null;
			if (creafbUseFilter)
			{
				// Files whose extension is not in creafb_filter get no row, but icons_count still
				// advances for them below.
				if (creafb_filterContainsFormat(creafb_filter, (files[file_index]).Extension.ToString()))
				{


					try
					{
						fileshortname = (files[file_index]).Name.ToString();

						if (creafb_show_thumbnails)
						{
							// When a thumbnail has loaded, the row shows a 70x70 box next to the
							// name. GUI.color is set to white for the box so the image is not
							// tinted, and then set back to blue for the button.
							icon = creafb_file_icons[icons_count];
							if (icon != null)
							{

								UnityEngine.GUILayout.BeginHorizontal();
								UnityEngine.GUI.color = Color.white;
								UnityEngine.GUILayout.Box(icon, UnityEngine.GUILayout.Width(70), UnityEngine.GUILayout.Height(70));
								UnityEngine.GUI.color = creafb_lightBlueColor;
								if (UnityEngine.GUILayout.Button(fileshortname, UnityEngine.GUILayout.Height(38)))
								{
									// Clicking a file only copies its full path into the text
									// field. The dialog closes only through the bottom buttons.
									creafb_chosenFileTextfield = (files[file_index]).FullName.ToString();
								}
								UnityEngine.GUILayout.EndHorizontal();

							}
							else
							{
								if (UnityEngine.GUILayout.Button(fileshortname, UnityEngine.GUILayout.Height(38)))
								{
									creafb_chosenFileTextfield = (files[file_index]).FullName.ToString();
								}

							}
						}
						else
						{
							if (UnityEngine.GUILayout.Button(fileshortname, UnityEngine.GUILayout.Height(38)))
							{
								creafb_chosenFileTextfield = (files[file_index]).FullName.ToString();
							}
						}
					}//try ends
					catch (System.Exception)
					{
					}

				}
			}
			else
			{


				try
				{
					// With no filter, every file gets a row. It is drawn the same way as in the
					// filtered branch.
					fileshortname = (creafb_currentDirFiles[file_index]).Name.ToString();

					if (creafb_show_thumbnails)
					{
						icon = creafb_file_icons[icons_count];
						if (icon != null)
						{

							UnityEngine.GUILayout.BeginHorizontal();
							UnityEngine.GUI.color = Color.white;
							UnityEngine.GUILayout.Box(icon, UnityEngine.GUILayout.Width(70), UnityEngine.GUILayout.Height(70));
							UnityEngine.GUI.color = creafb_lightBlueColor;
							if (UnityEngine.GUILayout.Button(fileshortname, UnityEngine.GUILayout.Height(38)))
							{
								creafb_chosenFileTextfield = (files[file_index]).FullName.ToString();
							}
							UnityEngine.GUILayout.EndHorizontal();

						}
						else
						{
							if (UnityEngine.GUILayout.Button(fileshortname, UnityEngine.GUILayout.Height(38)))
							{
								creafb_chosenFileTextfield = creafb_currentDirFiles[file_index].FullName.ToString();
							}

						}
					}
					else
					{
						if (UnityEngine.GUILayout.Button(fileshortname, UnityEngine.GUILayout.Height(38)))
						{
							creafb_chosenFileTextfield = creafb_currentDirFiles[file_index].FullName.ToString();
						}
					}
				}//try ends
				catch (System.Exception)
				{
				}

			}
			// Incremented for every file, shown or not, so it always equals file_index. This is
			// what keeps creafb_file_icons slots aligned with the listing.
			icons_count++;
		}

		UnityEngine.GUILayout.EndScrollView();

		UnityEngine.GUI.color = Color.white;
		// The path can also be typed or edited by hand. Whatever the field holds when OK is
		// pressed is what the callback receives.
		creafb_chosenFileTextfield = UnityEngine.GUI.TextField(new UnityEngine.Rect(10, (creafb_height + 70), (creafb_width - 90), 25), creafb_chosenFileTextfield);
		// OK hides the dialog and passes the text field's value to creafb_ok_btn_function if one
		// is set. Cancel only hides the dialog.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(creafb_width - 80, creafb_height + 70, 90, 25), creafb_saveOrOpen))
		{
			creafb_showFileOpenDialog = false;
			if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(creafb_ok_btn_function, null)))
			{
				creafb_ok_btn_function.Call(new object[] { creafb_chosenFileTextfield });
			}
			Debug.Log(creafb_chosenFileTextfield);
			creafb_showFileOpenDialog = false;
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(creafb_width - 80, creafb_height + 95, 90, 25), creafb_cancelText))
		{
			creafb_showFileOpenDialog = false;
		}






		UnityEngine.GUI.Label(new UnityEngine.Rect(10, creafb_height + 95, creafb_width - 70, 25), creafb_infoLabel);

		// Restoring the saved alignment keeps the left alignment from reaching other windows drawn
		// later in the same pass.
		UnityEngine.GUI.skin.button.alignment = ((UnityEngine.TextAnchor)(creagui_tempAlign));




		//////icons download

		if (creafb_file_icons_paths.Length > creafb_current_icon_index)
		{
			if (creafb_file_icons_paths[creafb_current_icon_index] == null)
			{
				creafb_current_icon_index++;
			}
			else
			{
				if (!creafb_imageLoaderIsBusy)
				{



					string icon_url = creafb_file_icons_paths[creafb_current_icon_index];

					if (creafb_android)
					{
						icon_url = Boo.Lang.Runtime.RuntimeServices.op_Addition("file://", icon_url.Replace("\\", "/"));
					}
					else
					{
						icon_url = Boo.Lang.Runtime.RuntimeServices.op_Addition("file://localhost/", icon_url.Replace("\\", "/"));
					}



					// Only one request is in flight at a time. The busy flag makes later passes
					// poll this request instead of starting another one.
					creafb_loadImage_www = new UnityEngine.WWW(icon_url);
					creafb_imageLoaderIsBusy = true;
				}
				else
				{
					if (creafb_loadImage_www.isDone)
					{
						// On a load error, the slot stays null and the file keeps a plain text
						// button.
						if (creafb_loadImage_www.error == null)
						{
							// The loaded texture is reduced to a 64-pixel thumbnail. The full-size
							// copy is then destroyed, so only the thumbnail stays in memory.
							Texture2D creafb_loaded_texture = creafb_loadImage_www.texture;
							creafb_file_icons[creafb_current_icon_index] = creagui_resizeImage(creafb_loaded_texture, 64);
							UnityEngine.Object.Destroy(creafb_loaded_texture);
						}
						creafb_loadImage_www.Dispose();
						creafb_imageLoaderIsBusy = false;
						creafb_current_icon_index++;
					}
				}
			}
		}
		//////
	}
	////////////////////////////////
	public Color creacp_gethue(float hue)
	{
		// Turns a hue from 0 to about 996 into a fully saturated color. The range is split into
		// six bands 166 wide: red to magenta, magenta to blue, blue to cyan, cyan to green, green
		// to yellow, then yellow back to red. For example, hue 83 gives (1, 0, 0.5), and hue 415
		// gives (0, 0.5, 1).
		Color res = new Color(0, 0, 0);
		if (!(hue >= 166))
		{
			res.r = 1;
			res.g = 0;
			res.b = hue / 166;
		}
		else if (!(hue <= 166) && !(hue >= 333))
		{
			res.r = 1 - ((hue - 166) / 166);
			res.g = 0;
			res.b = 1;
		}
		else if (!(hue <= 332) && !(hue >= 499))
		{
			res.r = 0;
			res.g = (hue - 332) / 166;
			res.b = 1;
		}
		else if (!(hue <= 498) && !(hue >= 665))
		{
			res.r = 0;
			res.g = 1;
			res.b = 1 - ((hue - 498) / 166);
		}
		else if (!(hue <= 664) && !(hue >= 831))
		{
			res.r = (hue - 664) / 166;
			res.g = 1;
			res.b = 0;
		}
		else if (!(hue <= 830))
		{
			res.r = 1;
			res.g = 1 - (hue - 830) / 166;
			res.b = 0;
		}
		return res;
	}


	/// <summary>
	/// Fills the large palette for hue hc. Brightness rises up the rows, and the mix moves toward
	/// hc across the columns, so the top-right pixel is about 0.995 times hc. Lower rows can give
	/// negative values, which end up black in the texture's 8-bit channels.
	/// </summary>
	public void creacp_makeLeftColorBox(UnityEngine.Color hc)
	{

		for (float row = 0; row < creacp_height; row += 1)
		{

			// With a height of 200, lum_r = row/2 ranges from 0 to 99.5 and acts as brightness per
			// row. lum_l does the same across columns and blends toward the hue. For example,
			// row=100 and column 0 gives grey 0.5, while column 199 gives 0.5 minus
			// 0.995*(1-channel).
			float lum_r = row / (creacp_height / 100);

			for (float column = 0; column < creacp_width; column += 1)
			{

				float lum_l = column / (creacp_width / 100);

				Color pixel_color = new Color(lum_r / 100 - (lum_l / 100) * (1 - hc.r), lum_r / 100 - (lum_l / 100) * (1 - hc.g), lum_r / 100 - (lum_l / 100) * (1 - hc.b));
				creacp_texture.SetPixel((int)column, (int)row, pixel_color);
			}
		}

		creacp_texture.Apply();
		// The hue strip is applied here as well, because creacp_prepareColorBox fills its pixels
		// and then relies on this call to upload them.
		creacp_texture2.Apply();

	}

	public void creacp_prepareColorBox()
	{

		// Fixes the picker geometry at a 200x200 palette placed at (5, 50). The button and slider
		// positions in creaGuiColorBox are offsets from these values.
		creacp_x = 5;
		creacp_y = 50;
		creacp_width = 200;
		creacp_height = 200;

		creacp_texture = new Texture2D(creacp_width, creacp_height);
		creacp_texture2 = new Texture2D(25, creacp_height);
		colorBox_currentColorRect = new Texture2D(55, 35);
		colorBox_currentColor = Color.white;

		for (float column = 0; column < 25; column += 1)
		{

			for (float row = 0; row < creacp_height; row += 1)
			{
				// creacp_height is used in integer math, so 1000/200 is 5 and each row's hue is 5
				// times the row. Row 0 is red, and the top row, 199, gets hue 995.
				Color hue_color = creacp_gethue((1000 / creacp_height) * row);
				creacp_texture2.SetPixel((int)column, (int)row, hue_color);


			}

		}

		colorBox_alphaBgRect = new UnityEngine.Texture2D(6, 4);
		Color[] checker_pixels = new Color[] { 
			Color.grey, Color.white, Color.grey, Color.white, Color.grey, Color.white, Color.white, Color.grey, 
			Color.white, Color.grey, Color.white, Color.grey, Color.grey, Color.white, Color.grey, Color.white, 
			Color.grey, Color.white, Color.white, Color.grey, Color.white, Color.grey, Color.white, Color.grey,
			Color.white
		};
		colorBox_alphaBgRect.SetPixels(checker_pixels);
		// Point filtering keeps the checker cells sharp when the small texture is stretched to the
		// 50x34 swatch area. Partly transparent colors then show the checker through the swatch.
		colorBox_alphaBgRect.filterMode = FilterMode.Point;
		colorBox_alphaBgRect.Apply();

		// The pick marker starts far off screen, so nothing is shown until the palette is first
		// clicked.
		creacb_current_color_point_rect = new Rect(-900, -900, 20, 20);

		// The palette starts on pure blue, before any hue has been picked from the strip.
		Color initialcolor = new Color(0, 0, 1);
		creacp_makeLeftColorBox(initialcolor);



	}

	public void creacp_makeColorSample()
	{
		// Fills the whole 55x35 swatch with the current color, alpha included. It is drawn over
		// the checker texture.
		for (int w = 0; w < 55; w++)
		{
			for (int h = 0; h < 35; h++)
			{
				colorBox_currentColorRect.SetPixel(w, h, colorBox_currentColor);
			}
		}
		colorBox_currentColorRect.Apply();
	}
	public void creaGuiColorBox()
	{


		// Switching to the palette changes only the mode. Switching to the sliders also loads the
		// current color into them, scaled to 0..255.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((creacp_x), (creacp_y - 27), 90, 26), Localization.palette))
		{
			creacb_mode = 1;
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect((creacp_x + 90), (creacp_y - 27), 145, 26), Localization.rgba_sliders))
		{
			creacb_mode = 2;
			creacb_slider_element0 = (colorBox_currentColor.r) * 255;
			creacb_slider_element1 = (colorBox_currentColor.g) * 255;
			creacb_slider_element2 = (colorBox_currentColor.b) * 255;
			creacb_slider_element3 = (colorBox_currentColor.a) * 255;
		}

		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(creacp_x + 5, (creacp_y + creacp_height), 50, 34), colorBox_alphaBgRect, UnityEngine.ScaleMode.StretchToFill);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(creacp_x + 5, (creacp_y + creacp_height), 50, 34), colorBox_currentColorRect, UnityEngine.ScaleMode.StretchToFill);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(creacp_x + 56, (creacp_y + creacp_height), 55, 35), "OK"))
		{
			show_gui_colorBox = false;
			// OK hides the picker and passes the current color to the callback if one is set.
			// Cancel hides it and calls its own callback without arguments.
			if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(colorBox_ok_btn_function, null)))
			{
				colorBox_ok_btn_function.Call(new object[] { colorBox_currentColor });
			}
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect((creacp_x + 111), (creacp_y + creacp_height), 85, 35), Localization.dialog_cancel))
		{
			show_gui_colorBox = false;
			if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(colorBox_cancel_btn_function, null)))
			{
				colorBox_cancel_btn_function.Call(new object[] { });
			}
		}

		if (creacb_mode == 1)
		{
			// crea_cb_screenPos is converted into this window's GUI space, so it can be compared
			// with the palette's rectangle.
			UnityEngine.Vector2 mousePos = UnityEngine.GUIUtility.ScreenToGUIPoint(crea_cb_screenPos);

			if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect((creacp_x), (creacp_y), (creacp_width), (creacp_height)), creacp_texture))
			{


				// Inside the palette, these offsets are negative. GetPixel with x = width + offset
				// and y = offset depends on the texture's default Repeat wrap. A click 50 right
				// and 30 down of the corner reads x 250, which wraps to 50, and y -30, which wraps
				// to row 170. Texture rows count from the bottom, so that is the row drawn at that
				// spot.
				float mx = (creacp_x - mousePos.x);
				float my = (creacp_y - mousePos.y);
				creacp_lastMouseColorPosX = (int)mx;
				creacp_lastMouseColorPosY = (int)my;
				colorBox_currentColor = creacp_texture.GetPixel(creacp_width - creacp_lastMouseColorPosX, creacp_lastMouseColorPosY);
				// Picking from the palette keeps the alpha last set by the slider.
				colorBox_currentColor.a = (creacb_slider_element3) / 255;
				creacp_makeColorSample();
				creacb_current_color_point_rect.x = mousePos.x - 4;
				creacb_current_color_point_rect.y = mousePos.y - 8;

				if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(colorBox_onColorChange_function, null)))
				{
					colorBox_onColorChange_function.Call(new object[] { colorBox_currentColor });
				}


			}
			if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect((creacp_x + creacp_width), (creacp_y), 35, (creacp_height)), creacp_texture2))
			{
				// The strip is read with the same negative-offset wrap to get the clicked hue. The
				// palette is rebuilt for that hue, and the color is read again at the last picked
				// spot, so the marker stays where it was and only the color changes.
				creacp_makeLeftColorBox(creacp_texture2.GetPixel(0, (int)(creacp_y - mousePos.y)));
				colorBox_currentColor = creacp_texture.GetPixel((creacp_width - creacp_lastMouseColorPosX), creacp_lastMouseColorPosY);
				colorBox_currentColor.a = (creacb_slider_element3) / 255;
				creacp_makeColorSample();

				if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(colorBox_onColorChange_function, null)))
				{
					colorBox_onColorChange_function.Call(new object[] { colorBox_currentColor });
				}
			}
			Color temp_label_color = UnityEngine.GUI.skin.label.normal.textColor;
			// The marker is drawn in black on light colors, where red and green are both above
			// 0.5, and in white otherwise. The skin's label color is put back right after drawing
			// it.
			if (!(colorBox_currentColor.r <= 0.5f) && !(colorBox_currentColor.g <= 0.5f))
			{
				UnityEngine.GUI.skin.label.normal.textColor = Color.black;
			}
			else
			{
				UnityEngine.GUI.skin.label.normal.textColor = Color.white;
			}
			UnityEngine.GUI.Label(creacb_current_color_point_rect, "Ѻ");
			UnityEngine.GUI.skin.label.normal.textColor = temp_label_color;
		}

		else
		{

			// Moving the marker off screen hides it while the sliders are in use.
			creacb_current_color_point_rect.x = -500;
			creacb_slider_element0 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(creacp_x + 8, (creacp_y + 28), 148, 20), creacb_slider_element0, 0f, 255f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(creacp_x + 168, (creacp_y + 25), 51, 22), Boo.Lang.Runtime.RuntimeServices.op_Addition("R: ", Mathf.Floor(creacb_slider_element0).ToString()));
			creacb_slider_element1 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(creacp_x + 8, (creacp_y + 68), 148, 20), creacb_slider_element1, 0f, 255f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(creacp_x + 168, (creacp_y + 65), 51, 22), Boo.Lang.Runtime.RuntimeServices.op_Addition("G: ", Mathf.Floor(creacb_slider_element1).ToString()));
			creacb_slider_element2 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(creacp_x + 8, (creacp_y + 108), 148, 20), creacb_slider_element2, 0f, 255f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(creacp_x + 168, (creacp_y + 105), 51, 22), Boo.Lang.Runtime.RuntimeServices.op_Addition("B: ", Mathf.Floor(creacb_slider_element2).ToString()));

			// With the alpha slider hidden, creacb_slider_element3 keeps its last value and still
			// sets the color's alpha.
			if (colorBox_show_alpha_slider)
			{
				creacb_slider_element3 = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(creacp_x + 8, (creacp_y + 148), 148, 20f), creacb_slider_element3, 0, 255);
				UnityEngine.GUI.Label(new UnityEngine.Rect(creacp_x + 168, (creacp_y + 145), 51, 22), Boo.Lang.Runtime.RuntimeServices.op_Addition("A: ", Mathf.Floor(creacb_slider_element3).ToString()));
			}


			// The color is rebuilt and the change callback fires only when at least one slider has
			// moved since the last pass.
			if (creacb_slider_element0 != creacb_slider_element0_old || creacb_slider_element1 != creacb_slider_element1_old || creacb_slider_element2 != creacb_slider_element2_old || creacb_slider_element3 != creacb_slider_element3_old)
			{
				colorBox_currentColor.r = (creacb_slider_element0) / 255;
				colorBox_currentColor.g = (creacb_slider_element1) / 255;
				colorBox_currentColor.b = (creacb_slider_element2) / 255;
				colorBox_currentColor.a = (creacb_slider_element3) / 255;
				creacb_slider_element0_old = creacb_slider_element0;
				creacb_slider_element1_old = creacb_slider_element1;
				creacb_slider_element2_old = creacb_slider_element2;
				creacb_slider_element3_old = creacb_slider_element3;
				creacp_makeColorSample();

				if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(colorBox_onColorChange_function, null)))
				{
					colorBox_onColorChange_function.Call(new object[] { colorBox_currentColor });
				}
			}
		}
	}
	/// <summary>
	/// Window function for the picker. DragWindow comes after the controls, so they still get their
	/// clicks, and dragging anywhere else in the window moves it.
	/// </summary>
	public void func_palette()
	{
		creaGuiColorBox();
		UnityEngine.GUI.DragWindow(new UnityEngine.Rect(0, 0, 10000, 10000));

	}

	/// <summary>
	/// Window function for the alert. The label and button alignments are centered while it draws,
	/// and the saved values are restored at the end so other windows keep their own alignment.
	/// </summary>
	public void func_ccreagui_alert()
	{
		UnityEngine.TextAnchor lblalignment = UnityEngine.GUI.skin.label.alignment;
		UnityEngine.TextAnchor btnalignment = UnityEngine.GUI.skin.button.alignment;
		UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
		UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(90, 105, 90, 30), Localization.dialog_ok))
		{
			show_creagui_alert = false;
		}

		UnityEngine.GUI.Label(new UnityEngine.Rect(5, 5, 260, 95), creagui_alert_message);

		UnityEngine.GUI.DragWindow(new UnityEngine.Rect(0, 0, 10000, 10000));

		UnityEngine.GUI.skin.label.alignment = lblalignment;
		UnityEngine.GUI.skin.button.alignment = btnalignment;
	}

		/// <summary>
		/// Static, so any code can raise the alert. Only one message is kept, and a second call
		/// replaces the first one before it is shown.
		/// </summary>
		public static void alert(object msg)
		{
			show_creagui_alert = true;
			creagui_alert_message = msg.ToString();
		}
/// <summary>
/// Window function for the yes/no box. Both buttons call their callback first and then hide the
/// box. The No callback runs only if it was supplied.
/// </summary>
public void func_ccreagui_yesNoDialog()
		{
			UnityEngine.TextAnchor lblalignment = UnityEngine.GUI.skin.label.alignment;
			UnityEngine.TextAnchor btnalignment = UnityEngine.GUI.skin.button.alignment;
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;

			if (UnityEngine.GUI.Button(new UnityEngine.Rect(40, 105, 90, 30), Localization.dialog_yes))
			{
				
				yesfunc_ccreagui_yesNoDialog.Call(new object[] { });
				show_creagui_yesNoDialog = false;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(140, 105, 90, 30), Localization.dialog_no))
			{
				if (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nofunc_ccreagui_yesNoDialog, null)))
				{
					nofunc_ccreagui_yesNoDialog.Call(new object[] { });
				}
				show_creagui_yesNoDialog = false;
			}

			UnityEngine.GUI.Label(new UnityEngine.Rect(5, 5, 260, 95), creagui_yesNoDialog_message);

			UnityEngine.GUI.DragWindow(new UnityEngine.Rect(0, 0, 10000, 10000));

			UnityEngine.GUI.skin.label.alignment = lblalignment;
			UnityEngine.GUI.skin.button.alignment = btnalignment;
		}

		/// <summary>
		/// Stores the message and both callbacks and shows the box. A later call replaces a pending
		/// question and its callbacks.
		/// </summary>
		public void yesNoDialog(object msg, Boo.Lang.ICallable func, Boo.Lang.ICallable nofunc)
		{
			show_creagui_yesNoDialog = true;
			creagui_yesNoDialog_message = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(msg, typeof(string))));
			yesfunc_ccreagui_yesNoDialog = func;
			nofunc_ccreagui_yesNoDialog = nofunc;
		}
}
