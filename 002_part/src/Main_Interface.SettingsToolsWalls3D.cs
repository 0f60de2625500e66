/*
 * Keeps user preferences in PlayerPrefs and applies them to the scene, and wires many toolbar
 * buttons to mode strings in commonVars or to createPrimitivesClass and the manipulators. It also
 * starts and stops the raytraced render, takes screenshots, and builds wall geometry from a start
 * and end point. The wall dialogs chain through enterNumDialog callbacks into
 * createPrimitivesClass.makeWalls3, and each wall rebuild brackets its work with
 * rememberWallsTextures and restoreWallsTexturesTrigger. Entering and leaving 2D mode changes the
 * GUI frame, the camera mask and the background colour, and rebuilds hidden floors and walls on
 * the way back to 3D.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Main_Interface : MonoBehaviour {

	/// <summary>
	/// Writes the sentinel 88 under "saved_settings" first, which is what loadSettings checks
	/// before it trusts any other key. Bools are stored as 1 or 0 through boolToInt, and
	/// PlayerPrefs.Save flushes everything at the end.
	/// </summary>
	virtual public void  saveSettings (){PlayerPrefs.SetInt ("saved_settings", 88);
	PlayerPrefs.SetFloat ("manipulationSpeed", commonVars.manipulationSpeed);
	PlayerPrefs.SetFloat ("line_move_speed", commonVars.line_move_speed);
	PlayerPrefs.SetInt ("line_on_screen_scale", commonVars.line_on_screen_scale);
	PlayerPrefs.SetInt ("plan_2d_lines_snap_size", commonVars.plan_2d_lines_snap_size);
	PlayerPrefs.SetInt ("cam_to_object_when_selecting", boolToInt (commonVars.cam_to_object_when_selecting));
	PlayerPrefs.SetInt ("cast_shadows", boolToInt (commonVars.cast_shadows));
	PlayerPrefs.SetInt ("quickdrag", boolToInt (commonVars.quickdrag));
	PlayerPrefs.SetInt ("show_tips", boolToInt (commonVars.show_tips));
	PlayerPrefs.SetInt ("show_startup_screen", boolToInt (commonVars.show_startup_screen));
	PlayerPrefs.SetInt ("opensaveprojects_with_filemanager", boolToInt (commonVars.opensaveprojects_with_filemanager));
	PlayerPrefs.SetInt ("show_fps", boolToInt (commonVars.show_fps));
	PlayerPrefs.Save ();} 
	/// <summary>
	/// Settings are read back only when the sentinel equals 88; otherwise stored values are ignored
	/// and only the line defaults change.
	/// </summary>
	virtual public void  loadSettings (){if (PlayerPrefs.GetInt ("saved_settings") == 88) {
commonVars.manipulationSpeed = PlayerPrefs.GetFloat ("manipulationSpeed");
commonVars.line_move_speed = PlayerPrefs.GetFloat ("line_move_speed");
commonVars.line_on_screen_scale = PlayerPrefs.GetInt ("line_on_screen_scale");
commonVars.plan_2d_lines_snap_size = PlayerPrefs.GetInt ("plan_2d_lines_snap_size");
commonVars.cam_to_object_when_selecting = intToBool (PlayerPrefs.GetInt ("cam_to_object_when_selecting"));
commonVars.cast_shadows = intToBool (PlayerPrefs.GetInt ("cast_shadows"));
commonVars.quickdrag = intToBool (PlayerPrefs.GetInt ("quickdrag"));
commonVars.show_tips = intToBool (PlayerPrefs.GetInt ("show_tips"));
commonVars.show_startup_screen = intToBool (PlayerPrefs.GetInt ("show_startup_screen"));
commonVars.opensaveprojects_with_filemanager = intToBool (PlayerPrefs.GetInt ("opensaveprojects_with_filemanager"));
commonVars.show_fps = intToBool (PlayerPrefs.GetInt ("show_fps"));

// Stored values are copied into commonVars and also pushed to the scene here, because nothing else
// re-applies them after a load.
if (commonVars.cast_shadows) (GameObject.Find("Directional light").GetComponent(typeof(Light)) as Light).shadows = LightShadows.Hard;
					else (GameObject.Find("Directional light").GetComponent(typeof(Light)) as Light).shadows = LightShadows.None;
					
commonVars.fps_gui_text.SetActive (commonVars.show_fps);
}
		else {
			// With no saved settings, line_move_speed is the square of screen_scaling, so a
			// screen_scaling of 2 gives 4. line_on_screen_scale is set to 25 only when
			// screen_scaling is exactly 1.
			if (screen_scaling!=1) {
					commonVars.line_move_speed = screen_scaling*screen_scaling;
			}
			else {
					commonVars.line_move_speed = 3;
					commonVars.line_on_screen_scale = 25;
			}
		}
		
		// second_saving is switched on only when the string stored under "s1" equals the MD5 of
		// this device's unique identifier with "hp" appended. The check runs whether or not the
		// settings sentinel was found.
		if (PlayerPrefs.GetString("s1")==CommonUtils.MD5(SystemInfo.deviceUniqueIdentifier+"hp")) commonVars.second_saving = true;
		} 
	/// <summary>
	/// Applies the shadow and FPS choices to the scene, persists them, then returns to GUI frame 0.
	/// resetSettingsToDefault relies on this to apply and save its defaults.
	/// </summary>
	virtual public void  backFromSettingsBtn (){if (commonVars.cast_shadows) (GameObject.Find("Directional light").GetComponent(typeof(Light)) as Light).shadows = LightShadows.Hard;
else (GameObject.Find("Directional light").GetComponent(typeof(Light)) as Light).shadows = LightShadows.None;
commonVars.fps_gui_text.SetActive (commonVars.show_fps);
saveSettings (  );
gotoAndStop (0);} 
	/// <summary>
	/// PlayerPrefs.DeleteAll removes every key, including the sentinel and "s1", before the
	/// defaults are set. The closing backFromSettingsBtn call writes the sentinel again.
	/// </summary>
	virtual public void  resetSettingsToDefault (){closeSettingBox (  );
deleteSettings (  );
commonVars.manipulationSpeed = 4;

	// Default line speed is screen_scaling squared plus one, so a screen_scaling of 2 gives 5; at
	// a scaling of exactly 1 it is 3.
	if (screen_scaling!=1) {
			commonVars.line_move_speed = (screen_scaling*screen_scaling) + 1;
	}
	else {
		commonVars.line_move_speed = 3;
	}
	commonVars.line_on_screen_scale = 34;
commonVars.plan_2d_lines_snap_size = 5; 
commonVars.cam_to_object_when_selecting = true;
commonVars.cast_shadows = false;
commonVars.quickdrag = true;
commonVars.show_tips = true;
commonVars.show_startup_screen = true;
commonVars.opensaveprojects_with_filemanager = false;
commonVars.show_fps = false;
backFromSettingsBtn (  );} 
	virtual public void  deleteSettings (){PlayerPrefs.DeleteAll();} 
	virtual public int  boolToInt ( bool  b){if (b) return 1;
else return 0;} 
	/// <summary>
	/// Any positive number reads as true, and zero or a negative number as false. A key that was
	/// never stored comes back from GetInt as 0 and therefore reads as false.
	/// </summary>
	virtual public bool  intToBool ( int  value){if (value>0) return true;
else return false;} 
	/// <summary>
	/// The undo history is updated before the colour change, so an undo returns the object's
	/// previous colour.
	/// </summary>
	virtual public void  colorconfirm_btn_Click (Color  color){updateUndoHistory (  );
createPrimitivesClass.colorizeObject(commonVars.temp_changing_object, color);} 
	virtual public void  setMaterialToSelected (string  shader){Debug.Log("setMaterialToSelected shader:"+shader);
createPrimitivesClass.setMaterialToSelected (shader);} 
	virtual public IEnumerator  loadImageAsync ( string  url,   Boo.Lang.ICallable  func ){Debug.Log("LOADING IMAGE. URL:"+url);

	url = "file://localhost/" + url.Replace("\\","/");
	
var www  = new WWW(url);
	yield return www;
Debug.Log("www:"+www.error);
		  } 
	/// <summary>
	/// Any meshmode other than "normal" switches back to "normal".
	/// </summary>
	virtual public void  toggle_wireframe_btn_Click (){if (commonVars.meshmode=="normal") {
commonVars.meshmode = "wireframe";
} else {
commonVars.meshmode = "normal";
}} 
	virtual public void  objectcomponents_txt_Enable (){createPrimitivesClass.showComponents();} 
	/// <summary>
	/// Turns both manipulators off only when the mode is not already "select". The selection-mode
	/// buttons set selectionMode before calling this, so plus, minus and normal still change even
	/// when select mode is already active.
	/// </summary>
	virtual public void  toggleselectionmode (){if (commonVars.mode!="select") {
translateManipulatorClass.toggleTranslManip("off");
rotateManipulatorClass.toggleRotateManip("off");
commonVars.mode = "select";
}} 
	virtual public void  selectionmanip_btn_Click (){commonVars.selectionMode = "normal";
toggleselectionmode (  );} 
	virtual public void  selectionmanipplus_btn_Click (){commonVars.selectionMode = "plus";
toggleselectionmode (  );} 
	virtual public void  selectionmanipminus_btn_Click (){commonVars.selectionMode = "minus";
toggleselectionmode (  );} 
	virtual public void  selectionmanipclear_btn_Click (){createPrimitivesClass.deselect_all (  );} 
	virtual public void  selectionmanipall_btn_Click (){createPrimitivesClass.select_all (  );} 
	virtual public void  manippanel_btn_Click (){commonVars.mode = "translate";
translateManipulatorClass.toggleTranslManip("on");
rotateManipulatorClass.toggleRotateManip("on");} 
	virtual public void  orbitpanel_btn_Click (){commonVars.mode = "view";
translateManipulatorClass.toggleTranslManip("off");
rotateManipulatorClass.toggleRotateManip("off");} 
	virtual public void  group_btn_Click (){createPrimitivesClass.group (  );} 
	virtual public void  ungroup_btn_Click (){createPrimitivesClass.ungroup (  );} 
	virtual public void  open_group_btn_Click (){createPrimitivesClass.open_group (  );} 
	virtual public void  close_group_btn_Click (){createPrimitivesClass.close_group (  );} 
	/// <summary>
	/// Only raises takeScreenshot_trigger and hides parts of the 2D GUI; the capture itself happens
	/// in takeScreenshot_2. The wait window is shown only when the GUI is on frame 0.
	/// </summary>
	virtual public void  takeScreenshot_fnc (){takeScreenshot_trigger = 1;
hide_part_of_gui_2d ( );
if (gui_current_frame==0) elswitcher_please_wait_wnd = true;
playSound(5);} 
	/// <summary>
	/// Clears the selection and hides the grid and the FPS text so they do not appear in the image,
	/// then restores them after the capture. Frame 0 captures without the GUI and frame 1 with it.
	/// The JPEG is named after the current date and time, saved at quality 95, and the GUI then
	/// moves to frame 12.
	/// </summary>
	virtual public void  takeScreenshot_2 (){commonVars.selectedObjects.Clear (  );
commonVars.grid.SetActive (false);
commonVars.fps_gui_text.SetActive (false);
if (gui_current_frame==0) dimScreenshot.screenshotWithGUI = false;
else if (gui_current_frame==1) dimScreenshot.screenshotWithGUI = true;
string picturesFolder = getHouseplanPath("NativePictures")+"/";
dimScreenshot.takeScreenshotToFile((picturesFolder+CommonUtils.currentDateTimeString()+".jpg"), (gui_current_frame>0), 95);
show_part_of_gui_2d (  );
commonVars.grid.SetActive (true);
commonVars.fps_gui_text.SetActive (commonVars.show_fps);
elswitcher_please_wait_wnd = false;
gotoAndStop (12);} 
	/// <summary>
	/// Nothing changes unless 2D mode is on. Setting currentSelectedLineIndex to -1 also drops the
	/// current line selection.
	/// </summary>
	virtual public void  hide_part_of_gui_2d (){if (commonVars.mode2d) {
elswitcher_bottom_menu_wnd_2d = false;
elswitcher_toppanel_wnd = false;
elswitcher_menu_btn_2 = false;
elswitcher_change_mode_btn_copy40483 = false;
elswitcher_toggle_visibility_wnd = false;
currentSelectedLineIndex = -1;
}} 
	/// <summary>
	/// Turns back on only three of the five panels that hide_part_of_gui_2d switches off; the top
	/// panel and the visibility window stay hidden.
	/// </summary>
	virtual public void  show_part_of_gui_2d (){if (commonVars.mode2d) {
elswitcher_bottom_menu_wnd_2d = true;
elswitcher_menu_btn_2 = true;
elswitcher_change_mode_btn_copy40483 = true;
}} 
	virtual public void  speed1_btn_Click (){commonVars.manipulationSpeed = 0.3f;} 
	virtual public void  speed2_btn_Click (){commonVars.manipulationSpeed = 1;} 
	virtual public void  speed3_btn_Click (){commonVars.manipulationSpeed = 3;} 
	virtual public void  sculpt_btn_Click (){commonVars.mode = "sculpt";} 
	/// <summary>
	/// The main camera draws nothing while rendering, and render_mode 1 marks a full-scene render
	/// as opposed to a material sample. The previous preview texture is destroyed before a new one
	/// of the parsed size is created, and x_iter restarts at 0.
	/// </summary>
	virtual public void  raytracer_startRender (){commonVars.render_camera = Camera.main.GetComponent<Camera>();
// int.Parse throws on empty or non-numeric text, so it runs before render_mode and the camera mask
// are changed.
commonVars.render_resolution_height = int.Parse(commonVars.render_resolution_height_txt);
commonVars.render_resolution_width = int.Parse(commonVars.render_resolution_width_txt);
Camera.main.cullingMask = 0;
commonVars.mode = "none";
commonVars.render_mode = 1;
UnityEngine.Object.Destroy(commonVars.renderImagePreview);
commonVars.renderImagePreview = new Texture2D (commonVars.render_resolution_width, commonVars.render_resolution_height);
commonVars.x_iter = 0;
commonVars.renderCompleted = false;} 
	virtual public void  raytracer_pauseRender (){} 
	/// <summary>
	/// A culling mask of 1 lets the main camera draw layer 0 only.
	/// </summary>
	virtual public void  raytracer_stopRender (){commonVars.x_iter = 0;
commonVars.renderCompleted = true;
Camera.main.cullingMask = 1;} 
	virtual public void  raytracer_save_as ( string  path){commonVars.SaveTextureToFilePNG(commonVars.renderImagePreview, path);} 
	/// <summary>
	/// Renders into a fixed 100 by 100 texture through "sample_camera" with render_mode 0. The
	/// previous sample texture is destroyed first.
	/// </summary>
	virtual public void  raytracer_renderMaterialSample (){samplefull.SetActive (true);
commonVars.render_camera = GameObject.Find("sample_camera").GetComponent<Camera>();
Debug.Log(commonVars.render_camera.depth);
commonVars.render_mode = 0;
UnityEngine.Object.Destroy(commonVars.render_material_sample);
commonVars.render_material_sample = new Texture2D(100, 100);
commonVars.x_iter = 0;
commonVars.renderCompleted = false;} 
	/// <summary>
	/// The index is zero-based, so an index of 0 creates "lego1".
	/// </summary>
	virtual public void  createLego ( int  legoIndex){createPrimitivesClass.createPrimitive("lego"+(legoIndex+1).ToString());} 
	/// <summary>
	/// These overloads forward to the five-argument builder with a null material and drop the
	/// returned object. The Rect forms pass rect.x and rect.y as the start point and rect.width and
	/// rect.height as the end point.
	/// </summary>
	public static void  DrawWallsMesh3D ( Rect  rect,   float  width,   float  height){Main_Interface.DrawWallsMesh3D(new Vector3(rect.x, rect.y, 0), new Vector3(rect.width, rect.height, 0), width, height, null);} 
	public static void  DrawWallsMesh3D ( Rect  rect,   float  width,   float  height,   Material  material){Main_Interface.DrawWallsMesh3D(new Vector3(rect.x, rect.y, 0), new Vector3(rect.width, rect.height, 0), width, height, material);} 
	public static void  DrawWallsMesh3D ( Rect  rect,   float  size){Main_Interface.DrawWallsMesh3D(new Vector3(rect.x, rect.y, 0), new Vector3(rect.width, rect.height, 0), size, size, null);} 
	public static void  DrawWallsMesh3D ( Vector3  start,   Vector3  end,   float  size){Main_Interface.DrawWallsMesh3D(start, end, size, size, null);} 
	public static void  DrawWallsMesh3D ( Vector3  start,   Vector3  end,   float  width,   float  height){Main_Interface.DrawWallsMesh3D(start, end, width, height, null);} 
	/// <summary>
	/// Builds an open-bottomed unit box from five quads around the origin, with two ends at z =
	/// ±0.5, two sides at x = ±0.5 and a top at y = 0.5. The quads are parented to an empty object,
	/// which is then stretched and turned to span from start to end.
	/// </summary>
	public static GameObject  DrawWallsMesh3D ( Vector3  start,   Vector3  end,   float  width,   float  height,   Material  material){Vector3  heading = end-start;
float  distance = heading.magnitude;
var  wallsPlane  = new GameObject();
wallsPlane.transform.position = new Vector3(0,0,0); 
GameObject Quad1 = GameObject.CreatePrimitive(PrimitiveType.Quad);
GameObject Quad2 = GameObject.CreatePrimitive(PrimitiveType.Quad);
GameObject Quad3 = GameObject.CreatePrimitive(PrimitiveType.Quad);
GameObject Quad4 = GameObject.CreatePrimitive(PrimitiveType.Quad);
GameObject Quad5 = GameObject.CreatePrimitive(PrimitiveType.Quad);
Vector3 pos1 = Quad1.transform.position; pos1.z = -0.5f; Quad1.transform.position = pos1;
Vector3 pos2 = Quad2.transform.position; pos2.z = 0.5f; Quad2.transform.position = pos2;
Vector3 pos3 = Quad3.transform.position; pos3.x = -0.5f; Quad3.transform.position = pos3;
Vector3 pos4 = Quad4.transform.position; pos4.x = 0.5f; Quad4.transform.position = pos4;
Vector3 pos5 = Quad5.transform.position; pos5.y = 0.5f; Quad5.transform.position = pos5;
// Each quad is turned to lie on its face of the unit box; Quad1 keeps the primitive's default
// facing.
Quaternion rot2 = Quad2.transform.localRotation; Vector3 euler2 = rot2.eulerAngles; euler2.y = 180; rot2.eulerAngles = euler2; Quad2.transform.localRotation = rot2;
Quaternion rot3 = Quad3.transform.localRotation; Vector3 euler3 = rot3.eulerAngles; euler3.y = -270; rot3.eulerAngles = euler3; Quad3.transform.localRotation = rot3; 
Quaternion rot4 = Quad4.transform.localRotation; Vector3 euler4 = rot4.eulerAngles; euler4.y = -90; rot4.eulerAngles = euler4; Quad4.transform.localRotation = rot4; 
Quaternion rot5 = Quad5.transform.localRotation; Vector3 euler5 = rot5.eulerAngles; euler5.x = 90; rot5.eulerAngles = euler5; Quad5.transform.localRotation = rot5; 
Quad1.transform.parent = wallsPlane.transform;
Quad2.transform.parent = wallsPlane.transform;
Quad3.transform.parent = wallsPlane.transform;
Quad4.transform.parent = wallsPlane.transform;
Quad5.transform.parent = wallsPlane.transform;
// Only the top carries "wallsTop"; the four upright quads are tagged "wallsQuad", which
// toggleWallsTransparency tests when deciding whether to drop the selection.
Quad1.tag = "wallsQuad";
Quad2.tag = "wallsQuad";
Quad3.tag = "wallsQuad";
Quad4.tag = "wallsQuad";
Quad5.tag = "wallsTop";
Quad1.name = "Quad1";
Quad2.name = "Quad2";
Quad3.name = "Quad3";
Quad4.name = "Quad4";
Quad5.name = "Quad5";
// The collider sizes are read while the parent is still unscaled and at the origin, so they record
// the unit quad's bounds rather than the final wall size. The top quad gets no object_properties.
Quad1.AddComponent<object_properties>(); var op  =  Quad1.GetComponent("object_properties") as object_properties;
op.object_color = Color.white;
op.nonstandard_texture_number = -1;
op.collider_size_x = Quad1.GetComponent<Collider>().bounds.size.x;
op.collider_size_z = Quad1.GetComponent<Collider>().bounds.size.z;

Quad2.AddComponent<object_properties>(); op  =  Quad2.GetComponent("object_properties") as object_properties;
op.object_color = Color.white;
op.nonstandard_texture_number = -1;
op.collider_size_x = Quad2.GetComponent<Collider>().bounds.size.x;
op.collider_size_z = Quad2.GetComponent<Collider>().bounds.size.z;

Quad3.AddComponent<object_properties>(); op  =  Quad3.GetComponent("object_properties") as object_properties;
op.object_color = Color.white;
op.nonstandard_texture_number = -1;
op.collider_size_x = Quad3.GetComponent<Collider>().bounds.size.x;
op.collider_size_z = Quad3.GetComponent<Collider>().bounds.size.z;

Quad4.AddComponent<object_properties>(); op  =  Quad4.GetComponent("object_properties") as object_properties;
op.object_color = Color.white;
op.nonstandard_texture_number = -1;
op.collider_size_x = Quad4.GetComponent<Collider>().bounds.size.x;
op.collider_size_z = Quad4.GetComponent<Collider>().bounds.size.z;

// Length along local z is the distance plus seven eighths of the width, so the wall runs past both
// endpoints. For example, a distance of 4 and a width of 0.5 give 4 + 0.5 − 0.0625 = 4.4375.
Vector3 wallsScale = wallsPlane.transform.localScale;
wallsScale.x = width;
wallsScale.y = height;
wallsScale.z = distance+(width - width/8);
wallsPlane.transform.localScale = wallsScale;
// The parent sits at the midpoint, and LookAt(end) turns its local z axis along the segment, so
// the scaled z length lies between the two points.
wallsPlane.transform.position = start+((end-start)/2.0f);
wallsPlane.transform.LookAt(end);

// Mesh colliders are removed from both ends and the top, leaving colliders only on the two long
// sides Quad3 and Quad4. DestroyImmediate removes them at once rather than at the end of the
// frame.
UnityEngine.Object.DestroyImmediate(Quad1.GetComponent(typeof(MeshCollider)) as MeshCollider);
UnityEngine.Object.DestroyImmediate( Quad2.GetComponent(typeof(MeshCollider)) as MeshCollider);
UnityEngine.Object.DestroyImmediate( Quad5.GetComponent(typeof(MeshCollider)) as MeshCollider);

// The parent is an empty GameObject with no Renderer, so a material goes to the quads.
if (material!=null) foreach (Renderer quadRenderer in wallsPlane.GetComponentsInChildren<Renderer>()) quadRenderer.material = material;
return wallsPlane;} 
	/// <summary>
	/// Uses the same scale and placement as the quad builder but on a single cube primitive, which
	/// keeps its own collider and its single renderer.
	/// </summary>
	public static GameObject  DrawWallsMesh3D_cube ( Vector3  start,   Vector3  end,   float  width,   float  height,   Material  material){GameObject  box  =  GameObject.CreatePrimitive(PrimitiveType.Cube);
Vector3  heading = end-start;
float  distance = heading.magnitude;
Vector3 boxScale = box.transform.localScale;
boxScale.x = width;
boxScale.y = height;
boxScale.z = distance+(width - width/8);
box.transform.localScale = boxScale;
box.transform.position = start+((end-start)/2.0f);
box.transform.LookAt(end);
if (material!=null) box.GetComponent<Renderer>().material = material;
return box;} 
	/// <summary>
	/// Height and depth are reset to 2.7 and 0.5 before the first dialog, so those are the values
	/// the dialogs show. The height dialog then calls makeWalls2, which opens the thickness dialog
	/// leading to makeWalls3.
	/// </summary>
	virtual public void  makeWalls (){settings.walls_height = 2.7f;
settings.walls_depth = 0.5f;
enterNumDialog(Localization.usr_wallheight, settings.walls_height, new MoveUpCallback(this.makeWalls2));} 
	virtual public void  makeWalls2 ( float  wallHeight){print ("makeWalls2()");
settings.walls_height = wallHeight;
enterNumDialog(Localization.usr_wallthickness, settings.walls_depth, new MoveUpCallback(createPrimitivesClass.makeWalls3));} 
	virtual public void  changeWalls_depth_only (){enterNumDialog(Localization.usr_wallthickness, settings.walls_depth, new MoveUpCallback(this.changeWalls_depth_only2));} 
	virtual public void  changeWalls_depth_only2 ( float  wallDepth){rememberWallsTextures ( );
settings.walls_depth = wallDepth;
// makeWalls3 shifts the hidden floors to the walls, so they are made anew first, as on leaving 2D.
if (settings.squaresLabelsCordsArr.Count>0) generateHiddenAutofloors();
deleteWalls ( );
createPrimitivesClass.makeWalls3(settings.walls_depth);
restoreWallsTexturesTrigger = 1;
} 
	virtual public void  changeWalls_height_only (){commonVars.selectionMaterial = selectionMaterial;
enterNumDialog(Localization.usr_wallheight, settings.walls_height, new MoveUpCallback(this.makeWalls_height_only2));} 
	/// <summary>
	/// Entering exactly 2.71237 only sets elswitcher_element214; walls_height is then left
	/// unchanged and no walls are rebuilt. restoreWallsTexturesTrigger is raised in both cases.
	/// </summary>
	virtual public void  makeWalls_height_only2 ( float  wallHeight){rememberWallsTextures ( );
if (wallHeight==2.71237f) elswitcher_element214 = true;
else {
	settings.walls_height = wallHeight;
	if (settings.squaresLabelsCordsArr.Count>0) generateHiddenAutofloors();
	deleteWalls();
	createPrimitivesClass.makeWalls3(settings.walls_depth);
}
restoreWallsTexturesTrigger = 1;} 
	/// <summary>
	/// Before walls turn transparent, a selected wall quad is deselected, and when anything is
	/// selected the GUI dialogs and colour box are closed. Wall textures are remembered before the
	/// shader change so they can be restored when the walls become opaque again.
	/// </summary>
	virtual public void  toggleWallsTransparency (){if (commonVars.wallsAreTransparent) {
createPrimitivesClass.makeWallsUntransparent();
commonVars.wallsAreTransparent = false;
createPrimitivesClass.changeDoorsWindowsShaderToMobile();
restoreWallsTexturesTrigger = 1;
} else {
	if (commonVars.selectedObjects.Count>0) {
		if ((commonVars.selectedObjects[0]!=null)&&((commonVars.selectedObjects[0] as GameObject).tag=="wallsQuad")) createPrimitivesClass.deselect_all();
		close_gui_dialogs();
		show_gui_colorBox = false;
	}
rememberWallsTextures();
createPrimitivesClass.makeWallsTransparent();
commonVars.wallsAreTransparent = true;
createPrimitivesClass.changeDoorsWindowsShaderToTransparent();
}} 
	virtual public void  toggle_2D_3D_mode (){if (square_drawing_mode) cancel_square_drawing();
if (gui_current_frame==0) {
	// Walls are made opaque before entering 2D, but the flag is then set back to true, so the
	// transparent choice stays recorded while the walls are opaque.
	if (commonVars.wallsAreTransparent) {
		toggleWallsTransparency();
		commonVars.wallsAreTransparent = true;
	}
	rememberWallsTextures();
	// Frame 1 is the 2D GUI. The camera's current background is stored before it switches to the
	// flat light grey used for the plan.
	gotoAndStop(1); commonVars.mode2d = true; if (commonVars.hide_3D_models_in_2D_mode) Camera.main.cullingMask = 0;
	cam_bg_color_in_3d_mode = Camera.main.backgroundColor;
	Camera.main.backgroundColor = ColorUtils.hexToRGB("#ededed");
} 
else {
		// Leaving 2D regenerates the hidden floors first when plan squares exist, then returns to
		// frame 0 and updates the walls from the plan.
		if (settings.squaresLabelsCordsArr.Count>0) generateHiddenAutofloors();
		gotoAndStop(0); commonVars.mode2d = false; 
		updateWallsAfter2D();
		if (commonVars.hide_3D_models_in_2D_mode) Camera.main.cullingMask = 1;
		if (cam_bg_color_in_3d_mode!=null) Camera.main.backgroundColor = commonVars.camera_background_color;
}} 
	/// <summary>
	/// Recomputes the plan bounds and stores the midpoint of the first two touches as the zoom
	/// centre. For touches at (100, 200) and (300, 400), the centre is (200, 300).
	/// </summary>
	virtual public void  UpdateTouchZoomCenter (){plan_bounds = calculatePlanBounds();
Vector2 touch1 = commonVars.GetTouchPos(0);
Vector2 touch2 = commonVars.GetTouchPos(1);
touch_center_last_point_for_zoom = new Vector2((touch1.x + touch2.x)/2, (touch1.y + touch2.y)/2);} 
}
