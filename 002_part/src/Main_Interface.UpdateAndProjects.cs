/*
 * Runs the main interface's per-frame loop and its project and settings commands. Update polls an
 * external-IP download, tracks GUI clicks, applies slider changes to the selected object's scale
 * and texture tiling, and advances frame counters that delay screenshots, URL opening, wall
 * texture restore, project opening and first-person repositioning. The project methods read and
 * write .prj files under the "Projects" folder and share path_for_open_project_trigger:
 * createNewProject clears it, opening or saving sets it, and saveSameProject uses it to decide
 * between overwrite and save-as. packSettingsArray and unpackSettingsArray depend on one fixed
 * index order for the settings list.
 */
using System;
using System.Collections;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Main_Interface : MonoBehaviour
{
	public virtual void Update()
	{
		string ipResponse;
		// Parses the reply as the text after the first ':' and before the next '<', trimmed; for
		// example "label: value<tag" gives "value". The request is dropped once parsed or on any
		// exception, so this runs at most once per request.
		if (!RuntimeServices.EqualityOperator(this.myExtIPWWW, null))
		{
			try
			{
				if (this.myExtIPWWW.isDone && this.myExtIPWWW.error != string.Empty)
				{
					ipResponse = this.myExtIPWWW.data;
					ipResponse = ipResponse.Substring(ipResponse.IndexOf(":") + 1);
					ipResponse = ipResponse.Substring(0, ipResponse.IndexOf("<"));
					this.myip = ipResponse.Trim();
					this.myExtIPWWW = null;
				}
			}
			catch (Exception ex)
			{
				this.myExtIPWWW = null;
				Debug.Log(RuntimeServices.op_Addition("myExtIPWWW Exception:", ex));
			}
		}
		commonVars.onUpdateFunc();
		this.incremental_time_from_start++;
		// While a GUI control is hot, clicking_on_gui stays true and a countdown is set to 3.
		// After release the countdown goes 3→2→1→0 over three Updates, and the flag clears on the
		// fourth, so scene code ignores the clicks that end on the GUI.
		if (GUIUtility.hotControl == 0)
		{
			if (this.click_on_gui_check_index < 1)
			{
				commonVars.clicking_on_gui = false;
			}
			else
			{
				this.click_on_gui_check_index--;
			}
		}
		else
		{
			commonVars.clicking_on_gui = true;
			this.click_on_gui_check_index = 3;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.back_btn_CLICK("hw");
		}
		if (Input.GetKeyDown(KeyCode.Menu) && this.gui_current_frame != 300)
		{
			this.menu_btn_CLICK("hw");
		}
		// Each changed slider is recorded on its own, but the object is rescaled only once. The
		// old values are stored after updateScaleValues runs, so that method still sees the
		// previous height slider value.
		if (this.elswitcher_object_properties_wnd)
		{
			if (this.old_length_slider != commonVars.slider_length_value || this.old_width_slider != commonVars.slider_width_value || this.old_height_slider != commonVars.slider_height_value)
			{
				if (this.old_length_slider != commonVars.slider_length_value)
				{
					this.record_click("commonVars.slider_length_value", commonVars.slider_length_value);
				}
				if (this.old_width_slider != commonVars.slider_width_value)
				{
					this.record_click("commonVars.slider_width_value", commonVars.slider_width_value);
				}
				if (this.old_height_slider != commonVars.slider_height_value)
				{
					this.record_click("commonVars.slider_height_value", commonVars.slider_height_value);
				}
				this.updateScaleValues();
			}
			this.old_length_slider = commonVars.slider_length_value;
			this.old_width_slider = commonVars.slider_width_value;
			this.old_height_slider = commonVars.slider_height_value;
		}
		if (this.gui_current_frame == 6 || this.gui_current_frame == 13)
		{
			// Frame 13 copies the saved tiling values into the live sliders, and frame 6 copies
			// the live sliders into that saved pair, so both frames show the same tiling.
			if (this.gui_current_frame == 13)
			{
				this.creagui_sv_cur_texture_tiling_slider_w = this.creagui_sv_cur_texture_tiling_slider_w_c93990;
				this.creagui_sv_cur_texture_tiling_slider_h = this.creagui_sv_cur_texture_tiling_slider_h_c93990;
			}
			else
			{
				this.creagui_sv_cur_texture_tiling_slider_w_c93990 = this.creagui_sv_cur_texture_tiling_slider_w;
				this.creagui_sv_cur_texture_tiling_slider_h_c93990 = this.creagui_sv_cur_texture_tiling_slider_h;
			}
			if (this.tiling_slider_w_old != this.creagui_sv_cur_texture_tiling_slider_w || this.tiling_slider_h_old != this.creagui_sv_cur_texture_tiling_slider_h)
			{
				if (this.tiling_slider_w_old != this.creagui_sv_cur_texture_tiling_slider_w)
				{
					this.record_click("creagui_sv_cur_texture_tiling_slider_w", this.creagui_sv_cur_texture_tiling_slider_w);
				}
				if (this.tiling_slider_h_old != this.creagui_sv_cur_texture_tiling_slider_h)
				{
					this.record_click("creagui_sv_cur_texture_tiling_slider_h", this.creagui_sv_cur_texture_tiling_slider_h);
				}
				// Slider values are hundredths of tiling: a slider at 250 gives 2.5 repeats. The
				// values are also stored on the object's object_properties component.
				createPrimitivesClass.changeTextureTilingOfObject(commonVars.temp_changing_object, this.creagui_sv_cur_texture_tiling_slider_w / 100f, this.creagui_sv_cur_texture_tiling_slider_h / 100f);
				object_properties properties = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
				properties.tiling_slider_w = this.creagui_sv_cur_texture_tiling_slider_w;
				properties.tiling_slider_h = this.creagui_sv_cur_texture_tiling_slider_h;
			}
			this.tiling_slider_w_old = this.creagui_sv_cur_texture_tiling_slider_w;
			this.tiling_slider_h_old = this.creagui_sv_cur_texture_tiling_slider_h;
		}
		// A trigger set to 1 counts 1→2→3→4 and fires on the fourth Update, then resets to 0. A
		// value of 0 means idle. openUrlTrigger below follows the same pattern.
		if (this.takeScreenshot_trigger > 3)
		{
			this.takeScreenshot_2();
			this.takeScreenshot_trigger = 0;
		}
		else if (this.takeScreenshot_trigger > 0)
		{
			this.takeScreenshot_trigger++;
		}
		if (this.openUrlTrigger > 3)
		{
			Application.OpenURL(this.openUrlTrigger_path);
			this.openUrlTrigger = 0;
		}
		else if (this.openUrlTrigger > 0)
		{
			this.openUrlTrigger++;
		}
		// Starting from 1, the counter reaches 2 and then 3, so selection is unblocked two Updates
		// after the request.
		if (commonVars.unblockSelectionInNextFrameTrigger > 0)
		{
			commonVars.unblockSelectionInNextFrameTrigger++;
			if (commonVars.unblockSelectionInNextFrameTrigger > 2)
			{
				commonVars.blockSelection = false;
				commonVars.unblockSelectionInNextFrameTrigger = 0;
			}
		}
		if (commonVars.camera_auto_rotation_mode)
		{
			// Turns by 0.1/(framerate/300) = 30/framerate degrees per frame. If framerate matches
			// the real frame rate, this is 30 degrees per second; at 60 that is 0.5 degrees per
			// frame.
			commonVars.full_cam_group.transform.Rotate(new Vector3(0f, 0.1f / (commonVars.framerate / 300f), 0f), Space.World);
		}
		dmotion.call_in_Update_function();
		imgLoad.call_in_Update_function_TextureLoading();
		// Ctrl, Shift and GUI clicks are excluded, so only a plain click on the scene adds a floor
		// point. The first point starts a floor, and later points add vertices to it. The click is
		// taken on release: a GUI control pressed holds hotControl until then.
		RaycastHit hit = default(RaycastHit);
		if (commonVars.createFloorMode && Input.GetMouseButtonUp(0) && !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.LeftShift) && GUIUtility.hotControl == 0
			&& Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
		{
			Vector3 floorPoint = hit.point;
			// The hit is flattened to y = 0 so every floor vertex lies on the ground plane. The
			// helper plane is drawn at 0.05 above it.
			floorPoint.y = 0;
			this.createHelperPlane(new Vector3(floorPoint.x, 0.05f, floorPoint.z));
			if (!this.create_floor_base)
			{
				this.createFloor(floorPoint);
			}
			else
			{
				this.createFloor_addVertices(floorPoint);
			}
		}
		// Restores wall textures on the second Update after the request. The toggle pair runs only
		// while walls are flagged transparent.
		if (this.restoreWallsTexturesTrigger == 1)
		{
			this.restoreWallsTexturesTrigger++;
		}
		else if (this.restoreWallsTexturesTrigger == 2)
		{
			this.restoreWallsTextures();
			this.restoreWallsTexturesTrigger = 0;
			if (commonVars.wallsAreTransparent)
			{
				toggleWallsTransparency();
				toggleWallsTransparency();
			}
		}
		// Counts 1→2→3 and opens on the Update where the value is 3, three Updates after
		// openProject or openTemplate set it to 1.
		if (this.openProjectTrigger == 1)
		{
			this.openProjectTrigger++;
		}
		else if (this.openProjectTrigger == 2)
		{
			this.openProjectTrigger++;
		}
		else if (this.openProjectTrigger == 3)
		{
			// Reset before the open call, so each request opens once, even one that throws.
			this.openProjectTrigger = 0;
			// Data is checked first, then the template path, then the file path. The template path
			// is cleared after use, so saveSameProject falls back to save-as and does not target
			// the asset. A file path is kept for later overwrites.
			if (this.open_project_from_data)
			{
				OpenSaveProject.open_string(this.data_for_open_project_trigger);
			}
			else if (this.openProjTrigger_open_template)
			{
				OpenSaveProject.openFromAsset(this.path_for_open_project_trigger);
				this.path_for_open_project_trigger = string.Empty;
			}
			else
			{
				OpenSaveProject.open(this.path_for_open_project_trigger);
			}
		}
		if (this.changeFPSPositionWalkModeTrigger != 0)
		{
			// Acts on the second Update after the trigger is set. Only x and z are copied, either
			// from the saved position when the orientation flag is set or from the camera group,
			// so the controller keeps its own height.
			if (this.changeFPSPositionWalkModeTrigger > 1)
			{
				GameObject fpc = GameObject.Find("First Person Controls");
				if (commonVars.onChangingOrientationChangeFPSposition)
				{
					Vector3 fpcPosition = fpc.transform.position;
					fpcPosition.x = commonVars.onChangingOrientationChangeFPSposition_lastpos.x;
					fpc.transform.position = fpcPosition;
					fpcPosition = fpc.transform.position;
					fpcPosition.z = commonVars.onChangingOrientationChangeFPSposition_lastpos.z;
					fpc.transform.position = fpcPosition;
				}
				else
				{
					Vector3 camPosition = commonVars.full_cam_group.transform.position;
					Vector3 fpcPosition = fpc.transform.position;
					fpcPosition.x = camPosition.x;
					fpc.transform.position = fpcPosition;
					fpcPosition = fpc.transform.position;
					fpcPosition.z = camPosition.z;
					fpc.transform.position = fpcPosition;
				}
				commonVars.onChangingOrientationChangeFPSposition = false;
				this.changeFPSPositionWalkModeTrigger = 0;
			}
			else
			{
				this.changeFPSPositionWalkModeTrigger++;
			}
		}
		Vector3 camGroupPosition = commonVars.full_cam_group.transform.position;
		// Asks when the camera group leaves a ±50 box on x and z or rises above 50; the !(y <= 50)
		// form also catches NaN. The flag prevents a repeat prompt until
		// return_to_center_with_object clears it.
		if (!commonVars.return_to_center_question_asked && (camGroupPosition.x > 50f || camGroupPosition.x < -50f || camGroupPosition.z > 50f || camGroupPosition.z < -50f || !(camGroupPosition.y <= 50f)))
		{
			this.yesNoDialog(Localization.usr_toofarfromcenter, new CancelCallback(this.return_to_center_with_object), null);
			commonVars.return_to_center_question_asked = true;
		}
		WebUtility.call_in_Update_function_uploadImage();
		if (this.addLineTrigger)
		{
			this.addLine();
			this.addLineTrigger = false;
		}
		// Saving runs one step per Update while the counter is positive.
		if (OpenSaveProject.saving_recursively_now > 0)
		{
			OpenSaveProject.save_string__Iter();
		}
	}

	/// <summary>
	/// Each entry reads "frameCount,x,y,phase", for example "120,35.5,200,Began", using the Update
	/// counter as the time.
	/// </summary>
	public virtual string[] getTouchesArrAsStringArr(Touch[] arr)
	{
		string[] touchStrings = new string[arr.Length];
		for (int i = 0; i < arr.Length; i++)
		{
			Touch touch = arr[i];
			touchStrings[i] = this.incremental_time_from_start + "," + touch.position.x + "," + touch.position.y + "," + touch.phase;
		}
		return touchStrings;
	}

	public virtual void loadCustomTexturesGrid()
	{
		// The two fixed icons are set before loading starts, so the grid has them while images
		// load. The callback then rebuilds the whole array.
		this.icongrid_textures_grid_custom_icons = new Texture2D[0];
		string houseplanPath = this.getHouseplanPath("Textures");
		this.icongrid_textures_grid_custom_icons = new Texture2D[2]
		{
			this.texture_icongrid_first_icon,
			this.texture_icongrid_second_icon
		};
		imgLoad.loadImageFolderAsArray(houseplanPath, new TextureArrayCallback(this.loadCustomTexturesGrid2), 256, true, true);
	}

	public virtual void loadCustomTexturesGrid2(Texture2D[] loadedTextures)
	{
		// The loaded images follow the two fixed icons: with 3 images the array has length 5, and
		// loadedTextures[0] lands at index 2.
		this.icongrid_textures_grid_custom_icons = new Texture2D[loadedTextures.Length + 2];
		this.icongrid_textures_grid_custom_icons[0] = this.texture_icongrid_first_icon;
		this.icongrid_textures_grid_custom_icons[1] = this.texture_icongrid_second_icon;
		for (int i = 2; i < this.icongrid_textures_grid_custom_icons.Length; i++)
		{
			this.icongrid_textures_grid_custom_icons[i] = loadedTextures[i - 2];
		}
	}

	public virtual void return_to_center_with_object()
	{
		if (commonVars.temp_changing_object != null)
		{
			Vector3 objectPosition = commonVars.temp_changing_object.transform.position;
			// Uses the same bounds as Update. An object out of range is moved to the last creation
			// place on x and z, and to y = 15 if it was above 20. The camera then follows it, and
			// it is reselected alone. Otherwise only the camera returns to the origin.
			if (objectPosition.x > 50f || objectPosition.x < -50f || objectPosition.z > 50f || objectPosition.z < -50f || !(objectPosition.y <= 50f))
			{
				Vector3 newPosition = commonVars.temp_changing_object.transform.position;
				newPosition.x = commonVars.placeOfLastCreatedObject.x;
				commonVars.temp_changing_object.transform.position = newPosition;
				if (!(objectPosition.y <= 20f))
				{
					newPosition = commonVars.temp_changing_object.transform.position;
					newPosition.y = 15;
					commonVars.temp_changing_object.transform.position = newPosition;
				}
				newPosition = commonVars.temp_changing_object.transform.position;
				newPosition.z = commonVars.placeOfLastCreatedObject.z;
				commonVars.temp_changing_object.transform.position = newPosition;
				commonVars.full_cam_group.transform.position = commonVars.temp_changing_object.transform.position;
				createPrimitivesClass.deselect_all();
				createPrimitivesClass.selectObject(commonVars.temp_changing_object, false);
			}
			else
			{
				commonVars.full_cam_group.transform.position = Vector3.zero;
			}
		}
		else
		{
			commonVars.full_cam_group.transform.position = Vector3.zero;
		}
		// Clearing the flag lets Update ask again the next time the camera leaves the bounds.
		commonVars.return_to_center_question_asked = false;
	}

	public virtual void updateScaleValues()
	{
		try
		{
			MainGameObject = commonVars.temp_changing_object;
			Quaternion savedRotation = MainGameObject.transform.rotation;
			// Rotation is cleared during the resize and restored at the end, so the collider's
			// world bounds give unrotated length, width and height.
			MainGameObject.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
			float new_height;
			// Each scale is 1 + slider / original size × scelation. For example, slider 100,
			// original x 2 and scelation 0.01 give 1 + 50 × 0.01 = 1.5.
			float lengthScale = 1f + commonVars.slider_length_value / commonVars.selected_object_original_scale.x * commonVars.scelation;
			Vector3 localScale = MainGameObject.transform.localScale;
			localScale.x = lengthScale;
			MainGameObject.transform.localScale = localScale;
			float widthScale = 1f + commonVars.slider_width_value / commonVars.selected_object_original_scale.z * commonVars.scelation;
			localScale = MainGameObject.transform.localScale;
			localScale.z = widthScale;
			MainGameObject.transform.localScale = localScale;
			float heightScale = 1f + commonVars.slider_height_value / commonVars.selected_object_original_scale.y * commonVars.scelation;
			localScale = MainGameObject.transform.localScale;
			localScale.y = heightScale;
			MainGameObject.transform.localScale = localScale;
			// Displayed dimensions are bounds divided by scelation and truncated to int.
			commonVars.current_selected_length = (int)(MainGameObject.GetComponent<Collider>().bounds.size.x / commonVars.scelation);
			commonVars.current_selected_width = (int)(MainGameObject.GetComponent<Collider>().bounds.size.z / commonVars.scelation);
			new_height = MainGameObject.GetComponent<Collider>().bounds.size.y / commonVars.scelation;
			// miss1move skips the height compensation once and then clears itself.
			if (!this.miss1move)
			{
				if (this.old_mgo_localScale_y != MainGameObject.transform.localScale.y && this.old_height_slider != commonVars.slider_height_value)
				{
					// Raises the object by half of the added height: a height slider going from
					// 100 to 140 with scelation 0.01 moves y up by 0.2.
					float raisedY = MainGameObject.transform.position.y + (commonVars.slider_height_value - this.old_height_slider) * commonVars.scelation / 2f;
					Vector3 position = MainGameObject.transform.position;
					position.y = raisedY;
					MainGameObject.transform.position = position;
				}
			}
			else
			{
				this.miss1move = false;
			}
			this.old_mgo_localScale_y = MainGameObject.transform.localScale.y;
			commonVars.current_selected_height = (int)new_height;
			MainGameObject.transform.rotation = savedRotation;
		}
		catch (Exception ex)
		{
			MonoBehaviour.print(RuntimeServices.op_Addition("Exception in updateScaleValues():", ex));
		}
	}

	public virtual void exit()
	{
		Debug.Log("EXIT");
		// Records the exit click, optionally closes the log record, removes the backup project
		// file, saves settings, then quits. File.Delete does not throw when the file is missing.
		this.record_click("exit", string.Empty);
		if (commonVars.sendRecords_useLogSystem)
		{
			this.finishRecord(false, string.Empty, string.Empty);
		}
		string path = RuntimeServices.op_Addition(this.getHouseplanPath(string.Empty), "/last_project_backup.prj");
		File.Delete(path);
		this.saveSettings();
		Application.Quit();
	}

	public virtual void createPrimitive_btn_Click(object primitive)
	{
		createPrimitivesClass.createPrimitive(primitive);
	}

	public virtual void delete_btn_Click()
	{
		// Deletes first, then clears the selection and turns off both manipulators.
		createPrimitivesClass.deleteSelected();
		createPrimitivesClass.deselect_all();
		translateManipulatorClass.toggleTranslManip("off");
		rotateManipulatorClass.toggleRotateManip("off");
	}

	public virtual void clone_btn_Click()
	{
		// Materials are cloned after the objects are cloned.
		createPrimitivesClass.cloneSelected();
		createPrimitivesClass.cloneObjectMaterialsSelected();
	}

	public virtual void cloneas_btn_Click()
	{
		createPrimitivesClass.cloneSelectedAs();
	}

	public virtual void color_btn_Click()
	{
		// The previous mode is kept in lastmode before the mode is set to "none".
		commonVars.lastmode = commonVars.mode;
		commonVars.mode = "none";
	}

	public virtual void saveProject(string path)
	{
		// Remembers the path so saveSameProject can overwrite it. The thumbnail is named from the
		// file name.
		OpenSaveProject.save(path, null);
		this.path_for_open_project_trigger = path;
		this.makeThumbnailScreenshot(CommonUtils.getFileNameFromPath(path));
	}

	public virtual void saveSameProject()
	{
		// An empty path, as after createNewProject or a template open, leads to save-as. Settings
		// are saved on both branches.
		if (this.path_for_open_project_trigger != string.Empty)
		{
			OpenSaveProject.save(this.path_for_open_project_trigger, null);
			this.makeThumbnailScreenshot(CommonUtils.getFileNameFromPath(this.path_for_open_project_trigger));
		}
		else
		{
			this.save_as();
		}
		this.saveSettings();
	}

	public virtual void openProject(string path, string data)
	{
		this.openProjTrigger_open_template = false;
		// createNewProject clears the stored path, so the path or data must be set after it. The
		// open itself happens in Update three frames later.
		this.createNewProject();
		if (data != string.Empty)
		{
			this.data_for_open_project_trigger = data;
			this.open_project_from_data = true;
		}
		else
		{
			this.path_for_open_project_trigger = path;
			this.open_project_from_data = false;
		}
		this.openProjectTrigger = 1;
	}

	public virtual void openTemplate(int templateNumber)
	{
		this.record_click("openTemplate", templateNumber.ToString());
		this.elswitcher_templates_wnd = false;
		this.gotoAndStop(0);
		this.createNewProject();
		this.openProjTrigger_open_template = true;
		// Builds an asset path such as "Templates/3", which Update opens with openFromAsset.
		this.path_for_open_project_trigger = RuntimeServices.op_Addition("Templates/", templateNumber);
		this.open_project_from_data = false;
		this.openProjectTrigger = 1;
		this.showTip("3d");
	}

	public virtual void openProjectSimple(string projectName)
	{
		// Builds "<Projects folder>/<name>.prj" and opens it from the file, not from data.
		string projectsFolder = RuntimeServices.op_Addition(this.getHouseplanPath("Projects"), "/");
		this.openProject(RuntimeServices.op_Addition(RuntimeServices.op_Addition(projectsFolder, projectName), ".prj"), string.Empty);
		this.gotoAndStop(0);
		this.elswitcher_back_button_in_projmenu = true;
	}

	public virtual void deleteProject(string projectName)
	{
		// The name is kept in a field because the confirmation callback takes no arguments.
		this.project_to_delete = projectName;
		this.yesNoDialog(Localization.usr_reallydelete, new CancelCallback(this.deleteProject2), null);
	}

	public virtual void deleteProject2()
	{
		string projectsFolder = RuntimeServices.op_Addition(this.getHouseplanPath("Projects"), "/");
		try
		{
			// Failing to delete the .prj alerts the user. Failing to delete the matching .jpg
			// thumbnail is ignored. The list is reloaded either way.
			File.Delete(RuntimeServices.op_Addition(RuntimeServices.op_Addition(projectsFolder, this.project_to_delete), ".prj"));
		}
		catch (Exception)
		{
			alert(Localization.usr_cantdelproj);
		}
		try
		{
			File.Delete(RuntimeServices.op_Addition(RuntimeServices.op_Addition(projectsFolder, this.project_to_delete), ".jpg"));
		}
		catch (Exception)
		{
		}
		this.load_my_projects_to_list();
	}

	public virtual void saveProjectSimple(string projectName)
	{
		string projectsFolder = RuntimeServices.op_Addition(this.getHouseplanPath("Projects"), "/");
		string projectPath = RuntimeServices.op_Addition(RuntimeServices.op_Addition(projectsFolder, projectName), ".prj");
		// Stored for saveProjectReplace. On an existing file, the dialog's first callback
		// overwrites it and the second opens save-as.
		this.tmp_saveas_fpath = projectPath;
		if (File.Exists(projectPath))
		{
			this.yesNoDialog(Localization.usr_overwriteproj, new CancelCallback(this.saveProjectReplace), new CancelCallback(this.save_as));
		}
		else
		{
			this.saveProject(projectPath);
		}
	}

	public virtual void saveProjectReplace()
	{
		this.saveProject(this.tmp_saveas_fpath);
	}

	public virtual void save_as()
	{
		// Checked in order: file-manager dialog, then the name dialog when second_saving is on or
		// the Projects folder has no files, then frame 19 under the build flag, otherwise a
		// purchase prompt.
		if (commonVars.opensaveprojects_with_filemanager)
		{
			this.creafb_showFileOpenDialog = true;
			this.creafb_saveOrOpen = Localization.dialog_save;
			this.creafb_cancelText = Localization.usr_cancel;
			this.creafb_ok_btn_function = new StringCallback(this.saveProject);
			this.creafb_filter = new string[1]
			{
				".prj"
			};
			this.creafbUseFilter = true;
			this.creafb_chosenFileTextfield = "Untitled.prj";
		}
		else if (commonVars.second_saving || this.projectsQuantity() == 0)
		{
			this.showNameEnteringDialog();
		}
		else if (commonVars.version_for_4PDA)
		{
			this.gotoAndStop(19);
		}
		else
		{
			this.yesNoDialog(Localization.usr_freeonlyoneproj, new CancelCallback(this.buysecsave), null);
		}
	}

	public virtual void showNameEnteringDialog()
	{
		// The default name is the localized "untitled" plus a random number from 0 to 999, since
		// the integer Random.Range excludes its upper bound.
		this.enterTextDialog(Localization.usr_writenameofproj, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Localization.usr_untitled, " "), UnityEngine.Random.Range(0, 1000)), new StringCallback(this.saveProjectSimple));
	}

	public virtual void buysecsave()
	{
		// The purchase starts only with a connection; otherwise the user is alerted.
		if (WebUtility.checkInternetConnection())
		{
			this.makeAndroidPurchase(commonVars.second_saving_str);
		}
		else
		{
			alert(Localization.usr_nointernet);
		}
	}

	public virtual int projectsQuantity()
	{
		// Counts every file in the Projects folder, not only .prj files.
		string houseplanPath = this.getHouseplanPath("Projects");
		var files = default(FileInfo[]);
		DirectoryInfo directoryInfo = new DirectoryInfo(houseplanPath);
		files = directoryInfo.GetFiles();
		return files.Length;
	}

	public virtual void open_click()
	{
		// Leaves 2D mode and walk mode and closes dialogs before showing the file-manager dialog
		// or frame 10.
		if (commonVars.mode2d)
		{
			this.toggle_2D_3D_mode();
		}
		if (commonVars.walkmode)
		{
			this.walkModeOff();
		}
		this.close_gui_dialogs();
		this.elswitcher_toppanel_wnd = false;
		if (commonVars.opensaveprojects_with_filemanager)
		{
			this.creafb_showFileOpenDialog = true;
			this.creafb_saveOrOpen = Localization.open;
			this.creafb_cancelText = Localization.usr_cancel;
			this.creafb_ok_btn_function = new StringCallback(path => this.openProject(path, string.Empty));
			this.creafb_filter = new string[1]
			{
				".prj"
			};
			this.creafbUseFilter = true;
			this.elswitcher_templates_wnd = false;
		}
		else
		{
			this.gotoAndStop(10);
		}
	}

	/// <summary>
	/// Fills the open list and the delete list with the same names: each .prj file with its
	/// 4-character extension removed.
	/// </summary>
	public virtual void load_my_projects_to_list()
	{
		string houseplanPath = this.getHouseplanPath("Projects");
		var files = default(FileInfo[]);
		DirectoryInfo directoryInfo = new DirectoryInfo(houseplanPath);
		files = directoryInfo.GetFiles();
		this.creagui_list_my_projects_list_array = new string[0];
		this.creagui_list_my_projects_delete_list_array = new string[0];
		bool flag = false;
		FileInfo[] array = files;
		for (int i = 0; i < array.Length; i++)
		{
			FileInfo file = array[i];
			if (file.Extension == ".prj")
			{
				string text = file.Name.Substring(0, file.Name.Length - 4);
				// Without second_saving only the first .prj found is listed, and GetFiles gives no
				// guaranteed order.
				if (commonVars.second_saving)
				{
					this.creagui_list_my_projects_list_array = (string[])CommonUtils.pushToBuiltinArray(this.creagui_list_my_projects_list_array, text);
					this.creagui_list_my_projects_delete_list_array = (string[])CommonUtils.pushToBuiltinArray(this.creagui_list_my_projects_delete_list_array, text);
				}
				else if (!flag)
				{
					this.creagui_list_my_projects_list_array = (string[])CommonUtils.pushToBuiltinArray(this.creagui_list_my_projects_list_array, text);
					this.creagui_list_my_projects_delete_list_array = (string[])CommonUtils.pushToBuiltinArray(this.creagui_list_my_projects_delete_list_array, text);
					flag = true;
				}
			}
		}
	}

	public virtual void close_gui_dialogs()
	{
		this.elswitcher_object_properties_wnd = false;
		this.elswitcher_walls_properties_wnd = false;
		this.elswitcher_some_properties_wnd = false;
		this.show_gui_colorBox = false;
		this.elswitcher_toppanel_wnd = false;
	}

	public virtual void createNewProject()
	{
		// A new project has no file yet: saveSameProject then falls back to save-as.
		this.path_for_open_project_trigger = string.Empty;
		this.close_gui_dialogs();
		createPrimitivesClass.deselect_all();
		translateManipulatorClass.toggleTranslManip("off");
		rotateManipulatorClass.toggleRotateManip("off");
		deleteWalls();
		// Each collection is cleared in its own try, so a failure is logged and the remaining
		// steps still run.
		try
		{
			settings.linesArray.Clear();
		}
		catch (Exception ex)
		{
			Debug.Log(RuntimeServices.op_Addition("e:", ex));
		}
		settings.wallsPropertiesArray.Clear();
		commonVars.newProjectWallsRememberTrigger = true;
		try
		{
			settings.squaresLabelsTextArr.Clear();
		}
		catch (Exception ex2)
		{
			Debug.Log(RuntimeServices.op_Addition("e:", ex2));
		}
		try
		{
			settings.squaresLabelsCordsArr.Clear();
		}
		catch (Exception ex3)
		{
			Debug.Log(RuntimeServices.op_Addition("e:", ex3));
		}
		try
		{
			settings.squaresWhatLinePointsArr.Clear();
		}
		catch (Exception ex4)
		{
			Debug.Log(RuntimeServices.op_Addition("e:", ex4));
		}
		try
		{
			settings.squaresArr.Clear();
		}
		catch (Exception ex5)
		{
			Debug.Log(RuntimeServices.op_Addition("e:", ex5));
		}
		try
		{
			commonVars.lastSelectedObjects.Clear();
		}
		catch (Exception ex6)
		{
			Debug.Log(RuntimeServices.op_Addition("e:", ex6));
		}
		// Destroys every object tagged "createdObjects", then clears floors and walls again and
		// refreshes the quick-action menu.
		GameObject[] createdObjects = GameObject.FindGameObjectsWithTag("createdObjects");
		for (int i = 0; i < createdObjects.Length; i++)
		{
			Destroy(createdObjects[i]);
		}
		this.deleteAllFloor();
		toggleWallsTransparency();
		toggleWallsTransparency();
		settings.wallsPropertiesArray.Clear();
		deleteWalls();
		updateFastActionMenu();
		if (this.gui_current_frame != 17)
		{
			this.showTip("3d");
		}
		// On the first project only, the camera rig is placed at its start position and nudged by
		// a small rotation, then the trigger is cleared.
		if (commonVars.rotateCameraOnFirstPrijectOpen_trigger)
		{
			GameObject.Find("full_camera_group").transform.position = new Vector3(0f, 2.425964f, 0f);
			GameObject.Find("full_camera_group").transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
			GameObject.Find("camera").transform.localPosition = new Vector3(0f, 0f, -10f);
			GameObject.Find("protivovesCube").transform.localPosition = new Vector3(0f, 0f, 10f);
			GameObject.Find("full_camera_group").SendMessage("add_yDegRotate_alittlebit");
			commonVars.rotateCameraOnFirstPrijectOpen_trigger = false;
		}
	}

	public virtual void showDeviceInfo()
	{
		if (this.devinfo)
		{
			this.devinfo = false;
		}
		else
		{
			this.devinfo = true;
		}
	}

	public virtual void about()
	{
		alert(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("HousePlan 3D v", commonVars.housePlan_Version), "\n"), Localization.usr_raldeto));
	}

	public virtual void packSettingsArray()
	{
		this.saving_settings_arr = new ArrayList();
		this.saving_names_arr = new ArrayList();
		// Builds two index-aligned lists: values and labels. Numeric labels carry a '^'-separated
		// pair of numbers, such as "^8^45". Entries 10 and 11 are callbacks, not values.
		this.saving_settings_arr.Add(commonVars.manipulationSpeed);
		this.saving_names_arr.Add(RuntimeServices.op_Addition(Localization.usr_3dmspeed, "^0.1^10"));
		this.saving_settings_arr.Add(commonVars.line_move_speed);
		this.saving_names_arr.Add(RuntimeServices.op_Addition(Localization.usr_2dmspeed, "^10^0.1"));
		this.saving_settings_arr.Add(commonVars.line_on_screen_scale);
		this.saving_names_arr.Add(RuntimeServices.op_Addition(Localization.usr_linesize, "^8^45"));
		this.saving_settings_arr.Add(commonVars.plan_2d_lines_snap_size);
		this.saving_names_arr.Add(RuntimeServices.op_Addition(Localization.usr_linesnap2d, "^0^40"));
		this.saving_settings_arr.Add(commonVars.cam_to_object_when_selecting);
		this.saving_names_arr.Add(Localization.usr_setcamtosel);
		this.saving_settings_arr.Add(commonVars.cast_shadows);
		this.saving_names_arr.Add(Localization.usr_showshadows);
		this.saving_settings_arr.Add(commonVars.quickdrag);
		this.saving_names_arr.Add(Localization.usr_easycontrol);
		this.saving_settings_arr.Add(commonVars.show_tips);
		this.saving_names_arr.Add(Localization.usr_showtips);
		this.saving_settings_arr.Add(commonVars.show_startup_screen);
		this.saving_names_arr.Add(Localization.usr_showstartscreen);
		this.saving_settings_arr.Add(commonVars.show_fps);
		this.saving_names_arr.Add(Localization.usr_showfps);
		this.saving_settings_arr.Add(new CancelCallback(this.resetSettingsToDefault));
		this.saving_names_arr.Add(Localization.usr_resetsettings);
		this.saving_settings_arr.Add(new CancelCallback(this.about));
		this.saving_names_arr.Add(Localization.usr_about);
		this.saving_settings_arr.Add(this.devinfo);
		this.saving_names_arr.Add(Localization.usr_deviceinfo);
	}

	public virtual void unpackSettingsArray(ArrayList arr)
	{
		this.CUSTOM_GUI_SKIN.label.alignment = TextAnchor.MiddleCenter;
		// Reads by fixed index in the pack order. Each unbox type must match the stored value:
		// floats at 0–1, ints at 2–3, bools at 4–9 and 12. Indices 10 and 11 are skipped because
		// they hold callbacks.
		commonVars.manipulationSpeed = RuntimeServices.UnboxSingle(arr[0]);
		commonVars.line_move_speed = RuntimeServices.UnboxSingle(arr[1]);
		commonVars.line_on_screen_scale = RuntimeServices.UnboxInt32(arr[2]);
		commonVars.plan_2d_lines_snap_size = RuntimeServices.UnboxInt32(arr[3]);
		commonVars.cam_to_object_when_selecting = RuntimeServices.UnboxBoolean(arr[4]);
		commonVars.cast_shadows = RuntimeServices.UnboxBoolean(arr[5]);
		commonVars.quickdrag = RuntimeServices.UnboxBoolean(arr[6]);
		commonVars.show_tips = RuntimeServices.UnboxBoolean(arr[7]);
		commonVars.show_startup_screen = RuntimeServices.UnboxBoolean(arr[8]);
		commonVars.show_fps = RuntimeServices.UnboxBoolean(arr[9]);
		this.devinfo = RuntimeServices.UnboxBoolean(arr[12]);
		this.backFromSettingsBtn();
	}
}
