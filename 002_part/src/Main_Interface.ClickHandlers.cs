/*
 * Click handlers for the editor's buttons, plus helpers that build storage paths, save screenshot
 * thumbnails and pack device information into one string. Nearly every handler first calls
 * record_click with its own name and an argument (empty, a category number or a project name),
 * then either flips a window flag, calls gotoAndStop with a screen number, or passes the work to
 * another method. Copy and paste share state: copyProperties_CLICK fills the copied__ fields and
 * sets was_copied, and pasteProperties_CLICK reads those fields back onto the selected object in
 * commonVars.temp_changing_object. Paths come from getHouseplanPath, which the thumbnail and
 * directory helpers call.
 */
using UnityEngine;
using System;
using System.IO;
using Boo.Lang;
using UnityScript.Lang;

public partial class Main_Interface : MonoBehaviour
{
	//# ФУНКЦИИ
	
	


	public virtual void copyProperties_CLICK ()
	{
		record_click("copyProperties_CLICK", string.Empty);
		// Does nothing when no object is selected, so was_copied and the copied values keep
		// whatever the last successful copy stored.
		if (commonVars.temp_changing_object != null)
		{
			object_properties props = (object_properties) commonVars.temp_changing_object.GetComponent("object_properties");
			if (commonVars.temp_changing_object.tag == "wallsQuad")
			{
				// For walls only, stores the longer horizontal side of the collider bounds;
				// pasting onto another wall divides by this length. Other objects store 0.
				Vector3 wallSize = commonVars.temp_changing_object.collider.bounds.size;
				if(wallSize.x >= wallSize.z)
				{
					copied__object_collider_size_if_wall = wallSize.x;
				}
				else
				{
					copied__object_collider_size_if_wall = wallSize.z;
				}
			}
			else
			{
				copied__object_collider_size_if_wall = 0;
			}
			// Takes a snapshot of the object_properties fields the paste step writes back: texture
			// source, colour, tiling and texture.
			copied__nonstandard_texture_used_now = props.nonstandard_texture_used_now;
			copied__nonstandard_texture_number = props.nonstandard_texture_number;
			copied__texture_from_disk_path = props.texture_from_disk_path;
			
			copied__object_color = props.object_color;
			copied__tiling_slider_w = props.tiling_slider_w;
			copied__tiling_slider_h = props.tiling_slider_h;
			copied__object_texture = props.object_texture;
			
			
			// Set only after a real copy, so paste stays inert until something has been copied at
			// least once.
			was_copied = true;
		}
	}


	public virtual void pasteProperties_CLICK ()
	{
		record_click("pasteProperties_CLICK", string.Empty);
		// updateUndoHistory runs before the checks below, so it is called even when nothing gets
		// pasted.
		updateUndoHistory();
		// The two ifs are nested without braces: pasting happens only when something was copied
		// and an object is selected.
		if (was_copied)
		if (commonVars.temp_changing_object != null)
		{
			object_properties props = (object_properties) commonVars.temp_changing_object.GetComponent("object_properties");
			
			// A disk texture takes priority over a numbered standard texture; with no number (-1)
			// no texture is applied here, and the object keeps whatever texture it has.
			if(copied__texture_from_disk_path!=string.Empty) 
			{
				createPrimitivesClass.texturizeObject(commonVars.temp_changing_object, copied__object_texture);
			}
			else if (copied__nonstandard_texture_number>-1) 
			{
				setStandardTextureToObject(copied__nonstandard_texture_number);
			}
			
			
			float tilingSliderW = copied__tiling_slider_w;
			// Rescaling applies only from wall to wall; a copied size of 0 means the source was
			// not a wall.
			if (commonVars.temp_changing_object.tag == "wallsQuad" && copied__object_collider_size_if_wall > 0)
			{
				Vector3 wallSize = commonVars.temp_changing_object.collider.bounds.size;
				if(wallSize.x >= wallSize.z)
				{
					// Rescales horizontal tiling by the ratio of the copied wall's long side to
					// this wall's long side, so the texture keeps its physical repeat size.
					// Example: slider 100, copied wall 4, this wall 2: 100 / (4/2*0.94) ≈ 53.2. A
					// copy from anything but a wall leaves the tiling as it was copied.
					tilingSliderW /= copied__object_collider_size_if_wall / wallSize.x * 0.94f;
				}
				else
				{
					tilingSliderW /= copied__object_collider_size_if_wall / wallSize.z * 0.94f;
				}
			}
			// Slider values are kept as percentages and divided by 100 here, so a slider at 150
			// becomes a tiling factor of 1.5.
			createPrimitivesClass.changeTextureTilingOfObject(commonVars.temp_changing_object, tilingSliderW / 100, copied__tiling_slider_h/100);
			createPrimitivesClass.colorizeObject(commonVars.temp_changing_object, copied__object_color);
			//--- and save:
			props.tiling_slider_w = tilingSliderW;
			props.tiling_slider_h = copied__tiling_slider_h;
			props.object_color = copied__object_color;
			props.object_texture = copied__object_texture;
			props.texture_from_disk_path = copied__texture_from_disk_path;
			props.nonstandard_texture_used_now = copied__nonstandard_texture_used_now;
			props.nonstandard_texture_number = copied__nonstandard_texture_number;
		}
	}



	public virtual void clear_length_btn_CLICK ()
	{
		record_click("clear_length_btn_CLICK", string.Empty);
		// Resets the shared slider value in commonVars to 0; the width and height handlers below
		// do the same for their own values.
		commonVars.slider_length_value = 0;
	}


	
	public virtual void clear_width_btn_CLICK ()
	{
		record_click("clear_width_btn_CLICK", string.Empty);
		commonVars.slider_width_value = 0;
	}


	
	public virtual void clear_height_btn_CLICK ()
	{
		record_click("clear_height_btn_CLICK", string.Empty);
		commonVars.slider_height_value = 0;
	}


	
	public virtual void choose_color_btn_CLICK ()
	{
		record_click("choose_color_btn_CLICK", string.Empty);
		// Toggles the colour box; the callbacks below are reassigned on every click, whether the
		// box opens or closes.
		if (!show_gui_colorBox){
			show_gui_colorBox = true;
		}
		else
		{
			show_gui_colorBox = false;
		}
		colorBox_onColorChange_function = new CompilerGenerated.ColorAction(colorconfirm_btn_Click);
		colorBox_show_alpha_slider = false;
		// Cancelling the colour box calls removeColorFromObject, the same method the clear-colour
		// button uses.
		colorBox_cancel_btn_function = new CompilerGenerated.CancelCallback(removeColorFromObject);
		
		
		rect_palette.x = 0;
		
		
		// Invokes the change callback once straight away with colorBox_currentColor, so
		// colorconfirm_btn_Click receives the current colour without waiting for a change in the
		// box.
		colorBox_onColorChange_function.Call(new object[]{colorBox_currentColor});
	}


	
	public virtual void clear_color_props_btn_CLICK ()
	{
		record_click("clear_color_props_btn_CLICK", string.Empty);
		removeColorFromObject();
	}


	
	public virtual void choose_texture_btn_CLICK ()
	{
		record_click("choose_texture_btn_CLICK", string.Empty);
		// Hides both property windows before switching to screen 6.
		elswitcher_object_properties_wnd = false;
		elswitcher_walls_properties_wnd = false;
		gotoAndStop(6);
	}



	public virtual void crop_texture_btn_CLICK ()
	{
		record_click("crop_texture_btn_CLICK", string.Empty);
		cropTexture();
	}


	
	public virtual void clear_texture_props_btn_CLICK ()
	{
		record_click("clear_texture_props_btn_CLICK", string.Empty);
		recoverStandardObjectTexture ();
	}


	
	public virtual void hide_object_props_wnd_btn_CLICK ()
	{
		record_click("hide_object_props_wnd_btn_CLICK", string.Empty);
		elswitcher_object_properties_wnd = false;
		// Closing the window also clears first_time_height_editing_trigger.
		first_time_height_editing_trigger = false;
	}


	
	public virtual void toggle_freezing_w_btn_CLICK ()
	{
		record_click("toggle_freezing_w_btn_CLICK", string.Empty);
		if (elswitcher_toggle_freeze_wnd)
		{
			elswitcher_toggle_freeze_wnd = false;
		}
		else
		{
			elswitcher_toggle_freeze_wnd = true;
		}
	}
	


	public virtual void delete_selected_btn_CLICK ()
	{
		record_click("delete_selected_btn_CLICK", string.Empty);
		// Dialogs are closed before delete_btn_Click runs.
		close_gui_dialogs();
		delete_btn_Click();
	}


	
	public virtual void toggle_wals_transparency_btn_CLICK ()
	{
		record_click("toggle_wals_transparency_btn_CLICK", string.Empty);
		toggleWallsTransparency();
	}



	public virtual void duplicate_btn_CLICK ()
	{
		record_click("duplicate_btn_CLICK", string.Empty);
		clone_btn_Click();
	}


	
	public virtual void object_props_btn_CLICK ()
	{
		record_click("object_props_btn_CLICK", string.Empty);
		open_object_props_menu();
	}


	
	public virtual void add_object_btn_CLICK ()
	{
		record_click("add_object_btn_CLICK", string.Empty);
		addFurnitureButtonClick();
	}




	public virtual void tmpl_wnd_new_project_btn_CLICK ()
	{
		record_click("tmpl_wnd_new_project_btn_CLICK", string.Empty);
		elswitcher_templates_wnd = false;
	}
	


	public virtual void tmpl_wnd_open_project_btn_CLICK ()
	{
		record_click("tmpl_wnd_open_project_btn_CLICK", string.Empty);
		close_gui_dialogs();
		// Sets up the shared file browser in open mode; the creafb_ fields configure it.
		creafb_showFileOpenDialog = true;
		creafb_saveOrOpen = Localization.open;
		creafb_cancelText = Localization.usr_cancel;
		// The browser hands back the chosen path only; only .prj files are listed.
		creafb_ok_btn_function = new CompilerGenerated.StringCallback(path => openProject(path, string.Empty));
		creafb_filter = new string[]{".prj"};
		creafbUseFilter = true;
		elswitcher_templates_wnd = false;
	}


	

	public virtual void changeWalls_height_btn_CLICK ()
	{
		record_click("changeWalls_height_btn_CLICK", string.Empty);
		changeWalls_height_only();
	}
	


	public virtual void changeWalls_depth_btn_CLICK ()
	{
		record_click("changeWalls_depth_btn_CLICK", string.Empty);
		changeWalls_depth_only();
	}


	
	public virtual void hide_walls_props_wnd_CLICK ()
	{
		record_click("hide_walls_props_wnd_CLICK", string.Empty);
		elswitcher_walls_properties_wnd = false;
	}


	
	public virtual void goto_feedback_btn_CLICK ()
	{
		record_click("goto_feedback_btn_CLICK", string.Empty);
		close_gui_dialogs();
		elswitcher_toppanel_wnd = false;
		
		// Reset first so that a true value from an earlier click does not carry over to the
		// non-Android or no-Gmail paths.
		send_with_gmail = false;
		if (Application.platform == RuntimePlatform.Android) 
		{
			// Only Android with a Gmail app skips screen 8 and calls finishRecord directly; every
			// other case shows screen 8.
			if (WebUtility.androidHasGmailApp()) 
			{
				send_with_gmail = true;
				finishRecord(true, string.Empty, string.Empty);				
			}
			else 
			{
				gotoAndStop(8);
			}						
		}
		else 
		{
			gotoAndStop(8);
		}

	}



	public virtual void finish_line_drawing_CLICK ()
	{
		record_click("finish_line_drawing_CLICK", string.Empty);
		addLine();
	}


	
	public virtual void rebuild_line_drawing_CLICK ()
	{
		record_click("rebuild_line_drawing_CLICK", string.Empty);
		cancelAddingLines();
		// Set after cancelAddingLines, so the flag ends up true whatever the cancel step did to
		// it.
		addLineTrigger = true;
	}


	
	public virtual void cancel_line_drawing_CLICK ()
	{
		record_click("cancel_line_drawing_CLICK", string.Empty);
		cancelAddingLines();
	}


	
	public virtual void finish_square_drawing_CLICK ()
	{
		record_click("finish_square_drawing_CLICK", string.Empty);
		finish_square_drawing();
	}


	
	public virtual void rebuild_square_drawing_CLICK ()
	{
		record_click("rebuild_square_drawing_CLICK", string.Empty);
		rebuild_square_drawing();
	}


	
	public virtual void cancel_square_drawing_CLICK ()
	{
		record_click("cancel_square_drawing_CLICK", string.Empty);
		cancel_square_drawing();
	}



	public virtual void update_all_square_drawings_CLICK ()
	{
		record_click("update_all_square_drawings_CLICK", string.Empty);
		update_all_square_drawings();
	}


	
	public virtual void remove_all_square_drawings_CLICK ()
	{
		record_click("remove_all_square_drawings_CLICK", string.Empty);
		remove_all_square_drawings();
	}


	
	public virtual void back_btn_frame2_CLICK ()
	{
		record_click("back_btn_frame2_CLICK", string.Empty);
		gotoAndStop(0);
		// Calls toggleWallsTransparency only when lastWallsTransparency is false, so the walls are
		// switched back once on leaving this screen.
		if (!commonVars.lastWallsTransparency)
		{
			toggleWallsTransparency();
		}
		
		// A backup is made only when make_project_backups is on; finish_floor_CLICK follows the
		// same rule.
		if(commonVars.make_project_backups) makeCurrentProjectBackup();
	}


	
	public virtual void start_floor_btn_CLICK ()
	{
		record_click("start_floor_btn_CLICK", string.Empty);
		start_floor();
		gotoAndStop(11);
	}


	
	public virtual void category_btn_cubes_CLICK ()
	{
		record_click("category_btn_cubes_CLICK", string.Empty);
		gotoAndStop(5);
	}



	public virtual void category_btn_CLICK (int category)
	{
		record_click("category_btn_CLICK", category);
		gotoAndStop(2);
		changeFurnitureCategory(category, icongrid_furniture_grid_icons);
		// Scroll position returns to the top so a newly chosen category starts at its first icons.
		icongrid_furniture_grid_scrollPosition = new Vector2(0,0);
	}


	
	public virtual void textures_wnd_ok_btn_CLICK ()
	{
		record_click("textures_wnd_ok_btn_CLICK", string.Empty);
		// finalizeWebcamTexture runs before returning to screen 0.
		finalizeWebcamTexture();
		gotoAndStop(0);
	}



	public virtual void tmpl_wnd_new_project_btn_c16030_CLICK ()
	{
		record_click("tmpl_wnd_new_project_btn_c16030_CLICK", string.Empty);
		newProjectBtn(true);
	}


	/// <summary>
	/// Records no click of its own; the handler above calls it with showtip true, so the "3d" tip
	/// is shown.
	/// </summary>
	public virtual void newProjectBtn(bool showtip)
	{
		gotoAndStop(0);
		elswitcher_back_button_in_projmenu = true;
		if(showtip)showTip("3d");
		close_gui_dialogs();
		
		elswitcher_toppanel_wnd = false;
		createNewProject();
	}



	public virtual void my_projects_list_CLICK (string projectName)
	{
		record_click("my_projects_list_CLICK", projectName);
		openProjectSimple(projectName);
	}

	
	public virtual void my_projects_delete_list_CLICK (string projectName)
	{
		record_click("my_projects_delete_list_CLICK", projectName);
		deleteProject(projectName);
	}
	


	public virtual void finish_floor_CLICK ()
	{
		record_click("finish_floor_CLICK", string.Empty);
		finish_floor();
		gotoAndStop(0);
		
		if (commonVars.make_project_backups) makeCurrentProjectBackup();
		showTip("floor freezed");
	}
	
	
	public virtual void rebuild_floor_CLICK ()
	{
		record_click("rebuild_floor_CLICK", string.Empty);
		clear_and_rebuild_floor();
	}


	
	public virtual void delete_floor_CLICK ()
	{
		record_click("delete_floor_CLICK", string.Empty);
		delete_floor();
		gotoAndStop(0);
	}



	//# ФУНКЦИИ, которые работают с файлами
	
	
	
	public virtual void makeThumbnailScreenshot (string filename)
	{
		// Project thumbnails go to the Projects folder as filename.jpg; the method saves a file
		// and returns nothing.
		string path = (getHouseplanPath("Projects") + "/");
		Texture2D screen = dimScreenshot.takeScreenshot(false);
		imgEdit.resize(screen, 150, false, true);
		// JPEG_quality is a field on dimScreenshot, so each save sets it first: 100 here, 90 for
		// session thumbnails.
		dimScreenshot.JPEG_quality = 100;
		dimScreenshot.SaveTextureToFile_PNG_or_JPG(screen, ((path + filename) + ".jpg"));
	}




	/// <summary>
	/// Same steps as makeThumbnailScreenshot, but it saves to Sessions, takes the size from the
	/// caller and returns the full path of the written file.
	/// </summary>
	public virtual string makeThumbnailScreenshotSession (string filename, int size)
	{
		string path = (getHouseplanPath("Sessions") + "/");
		Texture2D screen = dimScreenshot.takeScreenshot(false);
		imgEdit.resize(screen, size, false, true);
		dimScreenshot.JPEG_quality = 90;
		string thumbnailPath = ((path + filename) + ".jpg");
		dimScreenshot.SaveTextureToFile_PNG_or_JPG(screen, thumbnailPath);
		return thumbnailPath;
	}




	public virtual string getHouseplanPath (string folder_name)
	{
		// Lowercasing makes folder matching case-insensitive, so "Projects" and "projects" give
		// the same path.
		folder_name = folder_name.ToLower();
		string path = string.Empty;
		// The root is "/sdcard" on Android, persistentDataPath on iPhone and "C:" on any other
		// platform, and "/Houseplan" is then appended to it. Example: "Projects" on Android gives
		// "/sdcard/Houseplan/Projects".
		if (Application.platform == RuntimePlatform.Android) {
			path = "/sdcard";
		}
		else
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				path = Application.persistentDataPath;
			}
			else
			{
				path = "C:";
			}
		}
		path += "/Houseplan";
		// An empty name or "houseplan" returns the bare Houseplan root; so does any unknown name,
		// through the empty default branch.
		if( System.Object.Equals(folder_name, "") || System.Object.Equals(folder_name, "houseplan") )
		{
		}
		else if( System.Object.Equals(folder_name, "projects") )
		{
			path += "/Projects";
		}
		else if( System.Object.Equals(folder_name, "textures") )
		{
			path += "/Textures";
		}
		else if( System.Object.Equals(folder_name, "screenshots") )
		{
			path += "/Screenshots";
		}
		else if( System.Object.Equals(folder_name, "sessions") )
		{
			path += "/Sessions";
		}
		else if( System.Object.Equals(folder_name, "downloadedsessions") )
		{
			path += "/DownloadedSessions";
		    // Only the two downloaded folders are created here, on demand; the other folders are
		    // left to createHouseplanDirectoriesIfDoesntExist.
		    if (!System.IO.Directory.Exists(path))
		        System.IO.Directory.CreateDirectory(path);
		}	
		else if( System.Object.Equals(folder_name, "downloadedmail") )
		{
			path += "/DownloadedMail";
		    if (!System.IO.Directory.Exists(path))
		        System.IO.Directory.CreateDirectory(path);
		}
		else if( System.Object.Equals(folder_name, "nativepictures") )
		{
			// For "nativepictures" on mobile the whole path is replaced, dropping the Houseplan
			// root: "/sdcard/Pictures" on Android, persistentDataPath plus "/Pictures" otherwise.
			// Off mobile it is the Screenshots folder.
			if (commonVars.mobile) 
			{
				if (Application.platform == RuntimePlatform.Android) {
					path = "/sdcard/Pictures";
				}
				else
				{
					path = Application.persistentDataPath + "/Pictures";
				}
			}
			else
			{
				path += "/Screenshots";	
			}
		}
		else
		{
		//# default
		}
		return path;
	}


	


	public virtual void createHouseplanDirectoriesIfDoesntExist ()
	{
	    // Creates the root first, then Textures, Projects, Screenshots and Sessions; the two
	    // downloaded folders are not included here.
	    string path = getHouseplanPath(string.Empty);
	    if (!System.IO.Directory.Exists(path))
	        System.IO.Directory.CreateDirectory(path);
	    path = getHouseplanPath("Textures");
	    if (!System.IO.Directory.Exists(path))
	        System.IO.Directory.CreateDirectory(path);
	    path = getHouseplanPath("Projects");
	    if (!System.IO.Directory.Exists(path))
	        System.IO.Directory.CreateDirectory(path);
	    path = getHouseplanPath("Screenshots");
	    if (!System.IO.Directory.Exists(path))
	        System.IO.Directory.CreateDirectory(path);
	    path = getHouseplanPath("Sessions");
	    if (!System.IO.Directory.Exists(path))
	        System.IO.Directory.CreateDirectory(path);
	}	//# закончена  --  функции работы с файлами




	//############
	//# запись  ##
	//## сессий ##
	//############
	
	

	public virtual string getAllSystemInfoAsSingleString ()
	{
		// Fields are joined with the "|^|" separator in a fixed order, so any reader that splits
		// the string depends on that order. It holds Screen size and the
		// screen_width/screen_height pair, DPI, scaling, SystemInfo device, graphics and support
		// values, IP addresses and elapsed time twice (raw seconds, then secondsToTime of the
		// truncated int), and ends with the count of clicks_array.
		return Screen.width + "x" + Screen.height + "|^|" + 
		screen_width + "x" + screen_height + "|^|" + 
		Screen.dpi + "|^|" +
		screen_scaling + "|^|" +
		SystemInfo.deviceModel + "|^|" +
		SystemInfo.deviceName + "|^|" +
			(SystemInfo.deviceType) + "|^|" +
		SystemInfo.deviceUniqueIdentifier + "|^|" +
			(SystemInfo.graphicsDeviceID) + "|^|" +
		SystemInfo.graphicsDeviceName + "|^|" +
		SystemInfo.graphicsDeviceVendor + "|^|" +
			(SystemInfo.graphicsDeviceVendorID) + "|^|" +
		SystemInfo.graphicsDeviceVersion + "|^|" +
			(SystemInfo.graphicsMemorySize) + "|^|" +
			(SystemInfo.graphicsPixelFillrate) + "|^|" +
			(SystemInfo.graphicsShaderLevel) + "|^|" +
			(SystemInfo.npotSupport) + "|^|" +
		SystemInfo.operatingSystem + "|^|" +
			(SystemInfo.processorCount) + "|^|" +
		SystemInfo.processorType + "|^|" +
			(SystemInfo.supportedRenderTargetCount) + "|^|" +
			(SystemInfo.supports3DTextures) + "|^|" +
			(SystemInfo.supportsAccelerometer) + "|^|" +
			(SystemInfo.supportsComputeShaders) + "|^|" +
			(SystemInfo.supportsGyroscope) + "|^|" +
			(SystemInfo.supportsImageEffects) + "|^|" +
			(SystemInfo.supportsInstancing) + "|^|" +
			(SystemInfo.supportsLocationService) + "|^|" +
			(SystemInfo.supportsRenderTextures) + "|^|" +
			(SystemInfo.supportsRenderToCubemap) + "|^|" +
			(SystemInfo.supportsShadows) + "|^|" +
			(SystemInfo.supportsSparseTextures) + "|^|" +
			(SystemInfo.supportsStencil) + "|^|" +
			(SystemInfo.supportsVibration) + "|^|" +
			(SystemInfo.systemMemorySize) + "|^|" +
		getAllIpAddressesAsHtmlString() + "|^|" + 
			(Time.realtimeSinceStartup) + "|^|" + 
			(CommonUtils.secondsToTime((int)Time.realtimeSinceStartup)) + "|^|" + 
			(clicks_array.Count);
	}
	

}
