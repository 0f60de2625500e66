/*
 * Holds the application's global state in static fields, which other scripts such as
 * CompassDisplay read and write. Each field is set by its initializer, and then the static
 * constructor sets many of them again. Touch queries are routed either to Unity's Input or to
 * simulated touches in s_touches, depending on simulateInput. onUpdateFunc must run once per frame
 * to keep the mouse delta and an averaged framerate current. init must run after the scene is
 * loaded to find the named scene objects. Small helpers cover speed cycling, a line-drawing
 * material, directories, PNG saving and starting an asynchronous image load.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

public static class commonVars
{		
	/// <summary>
	/// Field initializers run before this body, so every value assigned here replaces the one from
	/// the declaration. A value changed only in a declaration below is therefore overwritten
	/// whenever this constructor also assigns that field.
	/// </summary>
	static commonVars()
	{
		// Инициализируем глобальные переменные в статическом конструкторе этого класса
		
		housePlan_Version = 1;
		vertionLic = "pro";
		
		enable_test_funcs_floorGeneration_and_square_calculating = true;
		
		hide_3D_models_in_2D_mode = true;

		
		mode = "select";
		selection_mode = true;
		lastmode = "select";
		viewmode = true;
		quickdrag = true;
		twofingersNavigation = true;
		meshmode = "normal";
		
		
		// These collections are non-generic, so callers must cast each element they read back.
		selectedObjects 	= new ArrayList();
		hiddenObjects 		= new ArrayList();
		
		
		selectionMode = "normal";
		manipulationSpeed = 4;
		
		
		
		
		// CompassDisplay.Start divides both components by 1000 before using them as an offset.
		compasPositionAdjust = new Vector2 (1,0);
		
			rotationmode = Space.World;
			
			useFingerManipulator = true;
			
	    	 // The mobile flag chooses the URL prefix in loadImageAsync. Any platform not listed
	    	 // here counts as desktop.
	    	 if(Application.platform == RuntimePlatform.Android 
			 || Application.platform == RuntimePlatform.IPhonePlayer
			 || Application.platform == RuntimePlatform.BB10Player
			 || Application.platform == RuntimePlatform.WP8Player
			 || Application.platform == RuntimePlatform.TizenPlayer)
				mobile = true; 
			else
				mobile = false;	
	    	
	    	
	    	lastTranslateOrScaleMode = "translate";
	    	
	    	allmodes=true;
			placeOfLastCreatedObject = Vector3.zero;
				cam_to_object_when_selecting = true;
			
			show_tips = true;
			show_startup_screen = true;
			mode2d_tips = true;
			mode3d_tips = true;
			floor_tips = true;
			floor_tips_freezed = true;
			walk_tips = true;
			square_drawing_tips = true;
			
			componentListOfCurObj = string.Empty;
		
			rotation_snap = 10;
			scelation = 0.02F;
			
			sculpt_radius = 0.3F;
			sculpt_pull = 2.0F;
		
			sculpt_mode = 1;
			
			strength1 = 1;
			falloff_type = 10;
			customFalloff = 2;
			
			render_mode = 1;
			
			renderCompleted = true;
			
			render_resolution_width = 720;
			render_resolution_height = 360;
			
			render_resolution_width_txt = "720";
			render_resolution_height_txt = "360";
			
			create_sizing_box_temp_l = 100.0F;
			create_sizing_box_temp_w = 100.0F;
			create_sizing_box_temp_h = 100.0F;
			
			line_move_speed = 3.0F;
			line_on_screen_scale = 34;
			walls_scale = 0.05F;
			
			visibility_of_2d_plan_show_furniture = true;
			visibility_of_2d_plan_show_camera = true;
			visibility_of_2d_plan_show_lines = true;
			
			freezing_of_floor = true;
			
			plan_2d_lines_snap_size = 5;
			plan_2d_lines_angle_snap_size = 15;
			enable2DangleSnapping = true;
			longTapLength = 150;
			doubleTapLength = 55;
			
			aligned_3D_lines_to_center = new Vector2 (999999, 999999);
			
			debugString = string.Empty;
			// Creating this 1x1 texture allocates a second one, because the field initializer
			// already created a texture.
			debugImg = new Texture2D (1, 1);
			
			undoHistoryArray = new ArrayList();
		
			make_project_backups = true;
			
			lastSelectedObjects = new ArrayList();
			
			cameraWasShownOnThePlan = true;
			furnitureWasShownOnThePlan = true;
			
			rotateCameraOnFirstPrijectOpen_trigger = true;
			
			second_saving_str = "savefunc";
			
			
			updateInterval = 0.5F;
			// The first FPS window ends on the first frame, so framerate (which the camera and
			// the manipulators divide by) is never 0 once a frame has run.
			timeleft = 0;
	}
	
	//***********************************************************
	
	public static int housePlan_Version = 1;
	public static bool version_for_4PDA = false;
	public static string vertionLic = "pro";
	public static bool show_TestVersion_Dilogs;
	public static bool sendRecords_useLogSystem;
	public static bool enable_test_funcs_floorGeneration_and_square_calculating = true;
	public static bool hide_3D_models_in_2D_mode = true;
	public static string mode = "select";
	public static bool selection_mode = true;
	public static bool blockSelection;
	public static bool blockViewMode;
	public static bool mode2d;
	public static string lastmode = "select";
	public static bool viewmode = true;
	public static bool quickdrag = true;
	public static bool quickdrag2;
	public static bool twofingersNavigation = true;
	public static string meshmode = "normal";
	
	/// <summary>
	/// Holds the current selection. lastSelectedObjects and hiddenObjects are separate lists of the
	/// same non-generic kind.
	/// </summary>
	public static ArrayList selectedObjects = new ArrayList();
	
	public static ArrayList hiddenObjects = new ArrayList();
	
	public static string selectionMode = "normal";
	
	
		
	/// <summary>
	/// changeManipulationSpeed cycles this value through 1, 10 and 0.1. The starting value of 4 is
	/// not part of that cycle, so the first call sets it to 1.
	/// </summary>
	public static float manipulationSpeed = 4;
	
	public static Vector2 compasPositionAdjust = new Vector2 (1,0);
	
	public static int objectsKolvo;
	
	public static Space rotationmode = Space.World;
	
	public static bool useFingerManipulator = true;
	public static bool useSelectionWhenManipulate;
	
	/// <summary>
	/// Set only by the platform check in the static constructor.
	/// </summary>
	public static bool mobile;
	
	public static string lastTranslateOrScaleMode = "translate";
	
	public static bool allmodes = true;
	public static bool clicking_on_gui;
	public static Vector3 placeOfLastCreatedObject = Vector3.zero;
		public static bool return_to_center_question_asked;
		public static bool cam_to_object_when_selecting = true;
	
		public static bool show_tips = true;
		public static bool show_startup_screen = true;
		public static bool mode2d_tips = true;
		public static bool mode3d_tips = true;
		public static bool floor_tips = true;
		public static bool floor_tips_freezed = true;
		public static bool walk_tips = true;
		public static bool square_drawing_tips = true;
		
		public static bool opensaveprojects_with_filemanager;
		
		public static bool show_fps;
		
		public static bool use_antialiasing_in_screenshots;
		
		public static string componentListOfCurObj = string.Empty;
	
		public static bool simulatingPhysics;
		public static bool independentAnimation;
		
		public static bool onBtnOrbit;
		public static bool onBtnZoom;
		public static bool onBtnScale;
		public static bool onScaleDeg;
		public static bool oneofviewbtns;

		public static int rotation_snap = 10;
		
		public static int translation_snap;
		public static int scale_snap;
	
		public static Material selectionMaterial;
		
		public static Vector3 selected_object_original_scale;
		
		public static int current_selected_length;
		public static int current_selected_width;
		public static int current_selected_height;
		
		
		public static float slider_length_value;
		public static float slider_width_value;
		public static float slider_height_value;
		
		
		public static float scelation = 0.02F;
		
		public static bool createFloorMode;
		
		
		public static float sculpt_radius = 0.3F;
		public static float sculpt_pull = 2.0F;
		public static bool sculpt_invert;
	
		public static int sculpt_mode = 1;
		
		public static int strength1 = 1;
		public static int falloff_type = 10;
		public static int customFalloff = 2;

		
		public static bool randomRadius;
		public static bool randomPull;
		public static bool randomMode;
		
		
		public static int render_mode = 1;
		
		public static Texture2D renderImagePreview;
		public static int x_iter;
		
		public static bool renderCompleted = true;
		
		public static int render_resolution_width = 720;
		public static int render_resolution_height = 360;
		
		public static string render_resolution_width_txt = "720";
		public static string render_resolution_height_txt = "360";
		
		public static Texture2D render_material_sample;

		public static Camera render_camera;
		
		public static Color camera_background_color;
	
	
	
	//***********************************************************
	//This is a global variable to temp store the url
	public static string tempImageUrl;
	
	public static GameObject temp_changing_object;
	
	public static GUITexture bottompanelbg;
	public static GUITexture bottompanel2bg;

	public static GameObject trmanip;
	public static GameObject full_cam_group;
	
	public static GameObject fullcamgroup_cam;
	public static GameObject fullcamgroup_protivoves;
	public static GameObject grid;
	
	public static GameObject fps_gui_text;
	
	
	public static float create_sizing_box_temp_l = 100.0F;
	public static float create_sizing_box_temp_w = 100.0F;
	public static float create_sizing_box_temp_h = 100.0F;
	
	public static bool cast_shadows;
	
	
	public static float line_move_speed = 3.0F;
	public static int line_on_screen_scale = 34;
	public static float walls_scale = 0.05F;
	
	public static bool visibility_of_2d_plan_show_furniture = true;
	public static bool visibility_of_2d_plan_show_camera = true;
	public static bool visibility_of_2d_plan_show_lines = true;
	public static bool freezing_of_furniture;
	public static bool freezing_of_floor = true;
	public static bool freezing_of_doors_windows_other;
	
	public static int plan_2d_lines_snap_size = 5;
	public static float plan_2d_lines_angle_snap_size = 15;
	public static bool enable2DangleSnapping = true;
	public static int longTapLength = 150;
	public static int doubleTapLength = 55;

	
	public static Vector2 lines_offset_3d_for_2d;
	
	
	public static Vector2 aligned_3D_lines_to_center = new Vector2 (999999, 999999);
    
		
		public static bool wallsAreTransparent;
		public static bool lastWallsTransparency;
		public static bool walkmode;
		
		public static bool camera_auto_rotation_mode;
		
		
		public static string debugString = string.Empty;
		public static Texture2D debugImg = new Texture2D(1, 1);
		
		public static bool newProjectWallsRememberTrigger;
		
		public static bool useUndoHistory;
    	public static ArrayList undoHistoryArray = new ArrayList();
    	
    	public static bool make_project_backups = true;
    	
    	public static bool onChangingOrientationChangeFPSposition;
    	public static Vector3 onChangingOrientationChangeFPSposition_lastpos;
   	
   		public static int unblockSelectionInNextFrameTrigger;
    	
    	public static ArrayList lastSelectedObjects = new ArrayList();
		
		public static bool cameraWasShownOnThePlan = true;
		public static bool furnitureWasShownOnThePlan = true;
		public static int linesWasFreezedOnThePlanMode;
		
		public static bool rotateCameraOnFirstPrijectOpen_trigger = true;
		
		public static bool second_saving;
		public static string second_saving_str = "savefunc";
		
	//*******************************************************
	
	// variables for s_fpsCounter
	public static float updateInterval = 0.5F;
	/// <summary>
	/// Running totals for onUpdateFunc: accum sums per-frame rates, frames counts them, and
	/// timeleft counts down to the next average.
	/// </summary>
	public static float accum = 0;
	public static int frames = 0;
	public static float timeleft;
	/// <summary>
	/// Average frames per second over the last completed window. It stays at 0 until onUpdateFunc
	/// has run once.
	/// </summary>
	public static float framerate;

	// variables for simulation of input
	public static bool simulateInput = false;
	/// <summary>
	/// In simulation mode touchCount() returns s_touches.Length, not this counter.
	/// </summary>
	public static int s_touchCount;
	/// <summary>
	/// Each element stores screen x and y, and its z holds a phase code: 1 means began, 2 moved and
	/// 3 ended, as the GetTouchPhase methods read it.
	/// </summary>
	public static Vector3[] s_touches;
	/// <summary>
	/// The previous frame's simulated touches. touchDeltaPos subtracts these from s_touches, index
	/// by index.
	/// </summary>
	public static Vector3[] s_touches_old;
	
	//***********************************************************
	
	
	
	public static Touch GetTouch ( int num  )
	{
		// Always reads Unity's Input, even when simulateInput is true.
		return Input.GetTouch (num);
	}
	
	/// <summary>
	/// Gets the touch position.
	/// </summary>
	/// <returns>
	/// The touch position.
	/// </returns>
	/// <param name='num'>
	/// Number.
	/// </param>
	public static Vector2 GetTouchPos (int num)
	{
		// The simulated branch reads x and y of s_touches[num] and returns (0,0) when the array is
		// empty. The real branch returns Vector2.zero when no finger is down.
		if (simulateInput)
		{
			if (s_touches.Length > 0)
				return new Vector2 (s_touches[num].x, s_touches[num].y);
			else
				return new Vector2 (0, 0);
		}
		else
		{
			if (Input.touchCount > 0)
				return Input.GetTouch(num).position;
			else
				return Vector2.zero;
		}
	}
	
	/// <summary>
	/// Gets the touch phase begin.
	/// </summary>
	/// <returns>
	/// The touch phase begin.
	/// </returns>
	/// <param name='num'>
	/// Number.
	/// </param>
	public static bool GetTouchPhaseBegin (int num)
	{
		// Each phase check requires that touch num exists, in either mode. Without a touch it
		// returns false instead of reading an index that does not exist.
		if (!simulateInput)
			return Input.touchCount > 0 && Input.GetTouch (num).phase == TouchPhase.Began;
		else
			return s_touches.Length > num && s_touches[num].z == 1;
	}
	
	/// <summary>
	/// Gets the touch phase end.
	/// </summary>
	/// <returns>
	/// The touch phase end.
	/// </returns>
	/// <param name='num'>
	/// Number.
	/// </param>
	public static bool GetTouchPhaseEnd (int num)
	{
		// In simulation mode, phase code 3 means ended.
		if (!simulateInput)
			return Input.touchCount > 0 && Input.GetTouch (num).phase == TouchPhase.Ended;
		else
			return s_touches.Length > num && s_touches[num].z == 3;
	}
		
	/// <summary>
	/// Gets the touch phase move.
	/// </summary>
	/// <returns>
	/// The touch phase move.
	/// </returns>
	/// <param name='num'>
	/// Number.
	/// </param>
	public static bool GetTouchPhaseMove (int num)
	{
		// In simulation mode, phase code 2 means moved.
		if (!simulateInput)
			return Input.touchCount > 0 && Input.GetTouch (num).phase == TouchPhase.Moved;
		else
			return s_touches.Length > num && s_touches[num].z == 2;
	}
	
	/// <summary>
	/// Touches the count.
	/// </summary>
	/// <returns>
	/// The count.
	/// </returns>
	public static int touchCount ()
	{
		// In simulation mode, s_touches must be assigned before this is called, because its length
		// is the count.
		if (simulateInput)
			return s_touches.Length;
		else
			return Input.touchCount;
	}
	
	/// <summary>
	/// Touches the delta position.
	/// </summary>
	/// <returns>
	/// The delta position.
	/// </returns>
	/// <param name='num'>
	/// Number.
	/// </param>
	public static Vector2 touchDeltaPos (int num)
	{
		// Simulated delta is new minus old, the same sign as Unity's deltaPosition;
		// s_touches_old must be the same length as s_touches.
		if (!simulateInput)
			return Input.GetTouch (num).deltaPosition;
		else
			return new Vector2 (s_touches[num].x - s_touches_old[num].x, s_touches[num].y - s_touches_old[num].y);
	}
	
	
	/// <summary>
	/// The mouse movement since the previous onUpdateFunc call, in pixels. Its z is taken from
	/// Input.mousePosition, whose z is normally 0.
	/// </summary>
	public static Vector3 mouseDelta;
	public static Vector3 lastmousecoords;
	
	
	/// <summary>
	/// Call once per frame. On the first call, lastmousecoords is zero, so mouseDelta equals the
	/// full cursor position.
	/// </summary>
	public static void onUpdateFunc() {
		//-----MOUSE DETLA---------------------------------------
		mouseDelta = Input.mousePosition - lastmousecoords;
		lastmousecoords = Input.mousePosition;
		
		
		
		//---------------------------------------------FPS---
		
		timeleft -= Time.deltaTime;
		// Adds one instantaneous frame rate scaled by timeScale. For example, with deltaTime 1/60
		// and timeScale 1, each frame adds 60. Over the 0.5 s window about 30 frames add about
		// 1800, and 1800 / 30 gives a framerate of 60.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
			
		// Averages and resets once the window has run out. Because timeleft starts at 0, the first
		// call averages a single frame.
		if( timeleft <= 0.0 )
		{
			framerate = accum / frames;
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}	
	}
	
	/// <summary>
	/// GameObject.Find searches by name and returns null for names that are not found or for
	/// inactive objects. Each field stays null until this runs.
	/// </summary>
	public static void init() {
		trmanip = GameObject.Find("tr_manipulator");
		full_cam_group =  GameObject.Find("full_camera_group");
		fullcamgroup_protivoves =  GameObject.Find("protivovesCube");
		fullcamgroup_cam =  GameObject.Find("camera");
		fps_gui_text = GameObject.Find("FPS GUI Text");
		grid = GameObject.Find("grid");
	}

	public static void changeManipulationSpeed() {
		// The tests are exact float comparisons. Any value other than 1 or 10, including 0.1,
		// falls through to 1, which closes the cycle 1 → 10 → 0.1 → 1.
		if (manipulationSpeed == 1) {
			manipulationSpeed = 10;
		}
		else if (manipulationSpeed == 10) {
			manipulationSpeed = 0.1f;
		}
		else {
			manipulationSpeed = 1;
		}
	}
	
	

	//Creates an OpenGL material for drawing lines etc.
	public static Material lineMaterial;
	
	/// <summary>
	/// Creates the material only once. Unity's Object-to-bool conversion is false for null or
	/// destroyed objects, so a destroyed material is created again here.
	/// </summary>
	public static void CreateLineMaterial() {
	    if (!lineMaterial) {
	        // The shader source disables depth writes and culling and passes through per-vertex
	        // colors, so lines take their colors from the vertices.
	        lineMaterial = new Material( 
	            "Shader \"Lines/Colored Blended\" {" +
	            "SubShader { Pass { " +
	            "    ZWrite Off Cull Off Fog { Mode Off } " +
	            "    BindChannels {" +
	            "      Bind \"vertex\", vertex Bind \"color\", color }" +
	            "} } }" );
	        // HideAndDontSave keeps the material out of the hierarchy and out of saved scenes, and
	        // stops Unity from unloading it with a scene.
	        lineMaterial.hideFlags = HideFlags.HideAndDontSave;
	        lineMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
	    }
	}
	
	public static void createDirIfNotExist(object path)
	{		
		// The path arrives as object and is cast to string, so any other type throws
		// InvalidCastException. CreateDirectory also creates any missing parent directories.
		if(!System.IO.Directory.Exists( (string)path ))
		{
			System.IO.Directory.CreateDirectory( (string)path );
		}
	}

	public static bool toggleb(object bl)
	{
		// Converts the argument with Boo's runtime truth test, then returns the opposite.
		return !Boo.Lang.Runtime.RuntimeServices.ToBool(bl);
	}

	public static void log(object msg) 
	{
		Debug.Log( msg );
	}

	/// <summary>
	/// FileMode.Create replaces an existing file at the path. EncodeToPNG needs a readable texture.
	/// </summary>
	public static void SaveTextureToFilePNG(Texture2D texture, string path)
	{			
		byte[] bytes = texture.EncodeToPNG();
		System.IO.FileStream file = System.IO.File.Open( path, System.IO.FileMode.Create );
		System.IO.BinaryWriter binary = new System.IO.BinaryWriter(file);
		binary.Write(bytes);
		file.Close();
	}
	
	public static WWW loadImage_www;
	public static ICallable loadImage_funcAfterLoad;
	public static bool loadImage_Trigger;

	/// <summary>
	/// Only starts the request. Nothing here waits for it or calls func; the callback, the WWW
	/// object and the trigger are left in the static fields above.
	/// </summary>
	public static void loadImageAsync(string url, ICallable func) 
	{
		if (mobile == false)
			url = "file://localhost/" + url.Replace("\\", "/");
		else
			url = "file://" + url.Replace("\\", "/");
		
		loadImage_funcAfterLoad = func;
	
		Debug.Log("LOADING IMAGE. URL:" + url);
		loadImage_www = new WWW(url);
		loadImage_Trigger = true;
	}
}
