/*
 * Lets the user draw a floor polygon point by point and wrap it as a selectable object. It also
 * toggles property windows, crops textures, shows one-time tips, plays sounds and shares
 * screenshots. A floor is built in order: start_floor enters floor mode, createFloor makes the
 * mesh from the first point, and createFloor_addVertices appends each further point. finish_floor
 * then centers the mesh and parents it under a new "floorppp" object, which open_object_props_menu
 * later recognizes. The floor steps share pointIndex, tris, currentFloor, floor_mesh and
 * currentFloor_go_parent, while cropping and sharing run as callback chains that carry state in
 * lastCropTex and screenshot_share_service_name.
 */
using UnityEngine;
using System.Collections;

public partial class Main_Interface : MonoBehaviour{

	/// <summary>
	/// Compares every ordered pair of children of "walls", so each matching pair is logged twice,
	/// once in each order. The room list is then logged and each entry drawn as a debug line.
	/// </summary>
	public virtual void createDemoFurniture (){
		GameObject walls_parent = GameObject.Find("walls");
		int childs_count = walls_parent.transform.childCount;
		ArrayList rooms_array = new ArrayList();
		for(int wallIndex = 0;wallIndex < childs_count;wallIndex++){
			GameObject cur_wall = walls_parent.transform.GetChild(wallIndex).gameObject;
			for(int otherWallIndex = 0;otherWallIndex < childs_count;otherWallIndex++){
				GameObject cur_wall2 = walls_parent.transform.GetChild(otherWallIndex).gameObject;
				// A pair matches when the two walls share an x or a z position and have an equal
				// localScale; the index check drops a wall paired with itself.
				if ( cur_wall.transform.position.x == cur_wall2.transform.position.x || cur_wall.transform.position.z == cur_wall2.transform.position.z ) {
					if( cur_wall.transform.localScale == cur_wall2.transform.localScale )
						if(wallIndex != otherWallIndex)
							Debug.Log (cur_wall.name+" "+cur_wall2.name);
				}
			}
		}
		Debug.Log ("rooms_array count:" + rooms_array.Count + " rooms_array: " + rooms_array);
		for(int roomIndex = 0;roomIndex < rooms_array.Count;roomIndex++){
			// Entries are cast to Rect, so any other value in the list would throw
			// InvalidCastException.
			Rect room = (Rect) rooms_array[roomIndex];
			Debug.Log ("r: " + room + "   r.size: " + room.size);
			Debug.DrawLine (new Vector3(room.x, room.y, 5), new Vector3(room.width, room.height, 5), Color.yellow);
		}
	}


	/// <summary>
	/// open_object_props_menu toggles, so while any properties window is open the first call closes
	/// all three and the second reopens the one that fits the current selection.
	/// </summary>
	public virtual void reopen_object_props_menu_if_opened (){
		if( elswitcher_object_properties_wnd || elswitcher_walls_properties_wnd || elswitcher_some_properties_wnd){
			open_object_props_menu();
			open_object_props_menu();
		}
	}

	public virtual void open_object_props_menu_if_closed (){
		// Acts only when gui_current_frame is 0, 6 or 13: an open window is closed and reopened to
		// match the selection, and a closed one is just opened.
		if( gui_current_frame == 0 || gui_current_frame == 6 || gui_current_frame == 13 ) {
			if(elswitcher_object_properties_wnd || elswitcher_walls_properties_wnd || elswitcher_some_properties_wnd){
				open_object_props_menu();
				open_object_props_menu();
			}else{
				open_object_props_menu();
			}
		}
	}
	public virtual void open_object_props_menu (){
		// When no window is open, one is chosen from the selection; otherwise all three are
		// closed. An empty selection opens the walls window, two or more selected objects open
		// nothing, and miss1move is set in every case.
		if(!elswitcher_object_properties_wnd && !elswitcher_walls_properties_wnd && !elswitcher_some_properties_wnd){
			// A single selection picks the window by tag or name: parents made by finish_floor
			// carry the "floorppp" prefix and get the same window as wall quads. The object is
			// kept in temp_changing_object for later cropping and colouring.
			if( commonVars.selectedObjects.Count == 1 ){
				GameObject cur_temp_go = commonVars.selectedObjects[0] as GameObject;
				if (cur_temp_go.tag == "wallsQuad")
					elswitcher_some_properties_wnd = true;
				else if( (cur_temp_go.name.StartsWith("floorppp")) )
					elswitcher_some_properties_wnd = true;
				else
					elswitcher_object_properties_wnd = true;
				commonVars.temp_changing_object = commonVars.selectedObjects[0] as GameObject;
			} else if( commonVars.selectedObjects.Count <= 1 )
				elswitcher_walls_properties_wnd = true;
		}else{
			elswitcher_object_properties_wnd = false;
			elswitcher_walls_properties_wnd = false;
			elswitcher_some_properties_wnd = false;
		}
		miss1move = true;
	}

	/// <summary>
	/// Cropping starts only when the object's nonstandard texture is in use and is larger than 5
	/// pixels in both dimensions. The texture is kept in lastCropTex because the result arrives
	/// later through endCropTexture.
	/// </summary>
	public virtual void cropTexture (){
		object_properties cur_obj_prop = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
		if(cur_obj_prop.nonstandard_texture_used_now){
			Texture2D originalTex = cur_obj_prop.object_texture;
			if( originalTex.width > 5 && originalTex.height > 5){
				lastCropTex = originalTex;
				cropImageWithGuinity(originalTex, new RectCallback(endCropTexture));
			}
		}
	}
	/// <summary>
	/// Crop dialog callback: replaces lastCropTex with the cropped copy, applies it to the object
	/// being edited and passes it to finalizeCroppedTexture.
	/// </summary>
	public virtual void endCropTexture(Rect cropRect){
		Debug.Log ("nr:"+cropRect);
		Debug.Log ("lastCropTex:"+lastCropTex.width + "x" + lastCropTex.height);
		lastCropTex = imgEdit.CropTexture(lastCropTex, cropRect, false);
		Debug.Log ("lastCropTex:"+lastCropTex.width + "x" + lastCropTex.height);
		createPrimitivesClass.texturizeObject(commonVars.temp_changing_object, lastCropTex);
		finalizeCroppedTexture(lastCropTex);
	}





	/// <summary>
	/// Starts a new floor. tris is emptied and the quad's mesh cleared so the first point becomes
	/// vertex 0, and pointIndex restarts at 0.
	/// </summary>
	public virtual void createFloor(Vector3 point){
		tris = new int[0];
		GameObject newFloor = GameObject.CreatePrimitive(PrimitiveType.Quad);
		newFloor.name = ("floor" + Random.Range(1, 99999));
		newFloor.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Double-Sided Vertex Lit");
		newFloor.GetComponent<Renderer>().material.color = ColorUtils.hexToRGB("#e8c67e");
		Mesh mesh   = ((MeshFilter)newFloor.GetComponent(typeof(MeshFilter))).mesh;
		mesh.Clear();
		((MeshFilter)newFloor.GetComponent(typeof(MeshFilter))).mesh   = mesh;
		this.pointIndex = 0;
		this.currentFloor = newFloor;
		this.create_floor_base = true;
		this.createFloor_addVertices(point);
	}
	/// <summary>
	/// Appends one point as a vertex with an upward normal and a UV equal to its x and z, then
	/// extends the triangle list as a fan around vertex 0.
	/// </summary>
	public virtual void createFloor_addVertices(Vector3 point){
		floor_mesh = ((MeshFilter)currentFloor.GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = floor_mesh.vertices;
		Vector3[] normals = floor_mesh.normals;
		Vector2[] uv 	= floor_mesh.uv;
		vertices = (Vector3[])CommonUtils.pushToBuiltinArray(vertices, point);
		normals = (Vector3[])CommonUtils.pushToBuiltinArray(normals, Vector3.up);
		uv = (Vector2[])CommonUtils.pushToBuiltinArray(uv, new Vector2(vertices[(vertices.Length-1)].x, vertices[(vertices.Length-1)].z));
		// The first three points push only their own index, so after the third point tris holds
		// 0,1,2, the first triangle. Each later point closes a triangle with vertex 0 and the
		// previous point: the fourth point (pointIndex 3) adds 0,2,3 and the fifth adds 0,3,4.
		if (this.pointIndex > 2){
			this.tris = (int[])CommonUtils.pushToBuiltinArray(this.tris, 0);
			this.tris = (int[])CommonUtils.pushToBuiltinArray(this.tris, (this.pointIndex - 1));
			this.tris = (int[])CommonUtils.pushToBuiltinArray(this.tris, this.pointIndex);
		}else{
			this.tris = (int[])CommonUtils.pushToBuiltinArray(this.tris, this.pointIndex);
		}
		// pointIndex now equals the vertex count, ready for the next point.
		this.pointIndex++;
		floor_mesh.vertices  = vertices;
		floor_mesh.normals   = normals;
		floor_mesh.uv 		  = uv;
		floor_mesh.triangles = tris;
		floor_mesh.RecalculateBounds();
		floor_mesh.Optimize();
		((MeshFilter)currentFloor.GetComponent(typeof(MeshFilter))).mesh = floor_mesh;
	}
	/// <summary>
	/// finish_floor runs first so the floor gets its parent and drawing mode is left; destroying
	/// that parent then removes the floor.
	/// </summary>
	public virtual void delete_floor(){
		finish_floor();
		Destroy(currentFloor_go_parent);
		this.pointIndex = 0;
	}
	/// <summary>
	/// Same as delete_floor, then enters floor mode again so drawing restarts from nothing.
	/// </summary>
	public virtual void clear_and_rebuild_floor(){
		finish_floor();
		Destroy(currentFloor_go_parent);
		start_floor();
		this.pointIndex = 0;
	}
	/// <summary>
	/// Prepares drawing: walls become transparent, both manipulators and selection are disabled,
	/// created objects are hidden, and the floor tip is shown once.
	/// </summary>
	public virtual void start_floor(){
		if(!commonVars.wallsAreTransparent) toggleWallsTransparency();
		translateManipulatorClass.toggleTranslManip ("off");
		rotateManipulatorClass.toggleRotateManip ("off");
		commonVars.blockSelection = true;
		hideCreatedObjects ();
		commonVars.createFloorMode = true;
		this.create_floor_base = false;
		// A new floor has no points yet; finish_floor then leaves the last floor alone.
		this.currentFloor = null;
		this.pointIndex = 0;
		this.elswitcher_floor_drawing_helper_wnd = true;
		showTip ("floor");
	}
	/// <summary>
	/// Each try block catches its own failure and prints a message, so the restore steps after them
	/// still run. The method returns whatever currentFloor_go_parent holds at the end.
	/// </summary>
	public virtual GameObject finish_floor(){
		try{
			MeshFilter floorMesh   = ((MeshFilter)currentFloor.GetComponent(typeof(MeshFilter)));
			// Normals are recomputed before the orientation test, and a mesh found flipped is
			// turned over.
			floorMesh.mesh.RecalculateNormals();
			if(dmesh.isMeshFlipped(floorMesh.mesh)){
				dmesh.flipMesh(floorMesh.mesh);
			}
			currentFloor.GetComponent<Renderer>().material.shader = Shader.Find("Diffuse");
		}catch(System.Exception){ print("No floor! (finishing) 1"); }
		try{
			// The pivot moves to the vertex average before parenting, so the new parent sits at
			// the floor's center.
			centerMeshPivot(currentFloor);
			currentFloor_go_parent = new GameObject("floorppp" + Random.Range(1, 99999));
			currentFloor_go_parent.transform.position = currentFloor.transform.position;
			currentFloor.transform.parent = currentFloor_go_parent.transform;
			
			commonVars.createFloorMode = false;
			this.create_floor_base = false;
			
			
			// The quad primitive's own MeshCollider is removed, leaving the parent's collider,
			// built from floor_mesh, as the one that is hit.
			DestroyImmediate((MeshCollider)currentFloor.GetComponent(typeof(MeshCollider)));
			
			currentFloor_go_parent.AddComponent(typeof(MeshCollider));
			(currentFloor_go_parent.GetComponent(typeof(MeshCollider)) as MeshCollider).sharedMesh = floor_mesh;
			currentFloor_go_parent.tag = "floor";
			currentFloor_go_parent.AddComponent<object_properties>();
			object_properties properties = currentFloor_go_parent.GetComponent("object_properties") as object_properties;
			properties.object_color = Color.white;
			properties.nonstandard_texture_number = -1;
			properties.collider_size_x = currentFloor_go_parent.GetComponent<Collider>().bounds.size.x;
			properties.collider_size_z = currentFloor_go_parent.GetComponent<Collider>().bounds.size.z;
			createPrimitivesClass.colorizeObject(currentFloor_go_parent, ColorUtils.hexToRGB("#e8c67e"));

		}catch(System.Exception){ print("No floor! (finishing) 2");}
		// Undoes start_floor: helpers are destroyed, created objects shown, walls made opaque,
		// manipulators and selection restored.
		removeHelpers();
		showCreatedObjects ();
		if(commonVars.wallsAreTransparent) toggleWallsTransparency();
		translateManipulatorClass.toggleTranslManip ("on");
		rotateManipulatorClass.toggleRotateManip ("on");
		commonVars.blockSelection = false;
		this.elswitcher_floor_drawing_helper_wnd = false;
		commonVars.createFloorMode = false;
		this.create_floor_base = false;
		return currentFloor_go_parent;
	}
	public virtual void hideCreatedObjects (){
		foreach( UnityEngine.GameObject cur in UnityEngine.GameObject.FindGameObjectsWithTag("createdObjects") ) {
			cur.active = false;
		}
	}
	/// <summary>
	/// FindObjectsOfTypeAll also returns inactive objects, which is the state hideCreatedObjects
	/// leaves; FindGameObjectsWithTag finds only active ones.
	/// </summary>
	public virtual void showCreatedObjects (){
		foreach(GameObject cur in  UnityEngine.Object.FindObjectsOfTypeAll(typeof(GameObject)) ){
			if(cur.tag == "createdObjects")
				cur.active = true;
		}
	}
	/// <summary>
	/// Moves the mesh origin to the average of its vertices: each vertex shifts by minus the
	/// average and the transform by plus it. This keeps the shape in place while the object has no
	/// rotation or scale, as with the quad from createFloor. For a square (0,0,0), (2,0,0),
	/// (2,0,2), (0,0,2), the average is (1,0,1), the vertices run from (-1,0,-1) to (1,0,1), and
	/// the position grows by (1,0,1).
	/// </summary>
	public virtual void centerMeshPivot(GameObject go){
		try{
			Mesh mesh = ((MeshFilter)go.GetComponent(typeof(MeshFilter))).mesh;
			Vector3 center = new Vector3(0, 0, 0);
			int verticesLen = mesh.vertices.Length;
			int i = 0;
			while(i < verticesLen){
				center.x = center.x + mesh.vertices[i].x;
				center.y = center.y + mesh.vertices[i].y;
				center.z = center.z + mesh.vertices[i].z;
				i++;
			}
			center.x = center.x / verticesLen;
			center.y = center.y / verticesLen;
			center.z = center.z / verticesLen;
			Vector3[] vertices = mesh.vertices;
			i = 0;
			while(i < verticesLen){
				
				vertices[i] = new Vector3(mesh.vertices[i].x - center.x, mesh.vertices[i].y - center.y, mesh.vertices[i].z - center.z);
				i++;
			}
			((MeshFilter)go.GetComponent(typeof(MeshFilter))).mesh.vertices = vertices;
			((MeshFilter)go.GetComponent(typeof(MeshFilter))).mesh.RecalculateBounds();
			((MeshFilter)go.GetComponent(typeof(MeshFilter))).mesh.RecalculateNormals();
			// Together these three steps add center to the position, one axis at a time.
			Vector3 posX = go.transform.position;
			posX.x = go.transform.position.x + center.x;
			go.transform.position = posX;
			Vector3 posY = go.transform.position;
			posY.y = go.transform.position.y + center.y;
			go.transform.position = posY;
			Vector3 posZ = go.transform.position;
			posZ.z = go.transform.position.z + center.z;
			go.transform.position = posZ;
		}catch(System.Exception){print("No floor!");}
	}

	public virtual void removeColorFromObject (){
		createPrimitivesClass.colorizeObject(commonVars.temp_changing_object, Color.white);
	}
	public virtual void hide_color_box (){
		this.show_gui_colorBox = false;
	}

	/// <summary>
	/// Places a small flat marker at a point. The quad is turned 90 degrees about x so it lies in
	/// the ground plane, and the "helpers" tag lets removeHelpers destroy it when the floor is
	/// finished.
	/// </summary>
	public virtual void createHelperPlane(Vector3 pos){
		GameObject helperPlane = GameObject.CreatePrimitive(PrimitiveType.Quad);
		helperPlane.name = ("helper" + Random.Range(0, 10000));
		helperPlane.tag = "helpers";
		helperPlane.transform.position = pos;
		helperPlane.transform.Rotate(90, 0, 0);
		helperPlane.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
		helperPlane.renderer.material = this.floor_helper_material;
		playSound(3);
	}
	public virtual void removeHelpers(){
		foreach(UnityEngine.GameObject cur in  UnityEngine.GameObject.FindGameObjectsWithTag("helpers")){
			Destroy(cur);
		}
	}



	/// <summary>
	/// Numbers 1 to 7 choose a clip; any other number replays the clip already set on the
	/// AudioSource.
	/// </summary>
	public virtual void playSound(int sound_number){
		AudioSource source = GetComponent<AudioSource>();
		if(sound_number==1){
			source.clip = pop_sound;
		}
		else if(sound_number==2){
			source.clip = sound2;
		}
		else if(sound_number==3){
			source.clip = sound3;
		}
		else if(sound_number==4){
			source.clip = sound4;
		}
		else if(sound_number==5){
			source.clip = sound5;
		}
		else if(sound_number==6){
			source.clip = sound6_door;
		}else if(sound_number==7){
			source.clip = sound7_music1;
		}
		source.Play ();
	}
	public virtual void stopAllSounds(){
		AudioSource source = GetComponent<AudioSource>();
		source.Stop ();
	}
	public virtual void playDoorSound (){
		playSound(6);
	}

	/// <summary>
	/// Each tip shows only while its flag is set, and most clear the flag so they appear once.
	/// Names are compared with object.Equals, which compares text for a string argument.
	/// </summary>
	public virtual void showTip(object tip_name){
		turn_off_tips_function = new CancelCallback(turnOffTips);
		if(commonVars.show_tips){
			if(object.Equals(tip_name, "floor")){
				if(commonVars.floor_tips){
					tip(Localization.usr_tip_points, floor_tip_img);
					commonVars.floor_tips = false;
				}
			}
			else if(object.Equals(tip_name, "walk")){
				if(commonVars.walk_tips){
					if(commonVars.mobile)tip(Localization.usr_tip_2joystic); else tip(Localization.usr_tip_awsd);
					commonVars.walk_tips = false;
				}
			}
			else if(object.Equals(tip_name, "floor freezed")){
				// This tip needs both its own flag and freezing_of_floor.
				if(commonVars.floor_tips_freezed)if(commonVars.freezing_of_floor){
					tip(Localization.usr_tip_floorfrezed);
					commonVars.floor_tips_freezed = false;
				}
			}
			else if(object.Equals(tip_name, "2d")){
				// "2d" leaves its flag set and chains: the OK callback opens "2d 2", which clears
				// mode2d_tips.
				if(commonVars.mode2d_tips){
					tip(Localization.usr_tip_movefur);
					okfunc_creagui_tipsDialog = new CancelCallback(ShowTip2d2);
				}
			}
			else if(object.Equals(tip_name, "2d 2")){
				if(commonVars.mode2d_tips){
					tip(Localization.usr_tip_snap);
					commonVars.mode2d_tips = false;
				}
			}else if(object.Equals(tip_name, "2d_square_drawing")){
				if(commonVars.square_drawing_tips){
					tip(Localization.usr_tip_pointsfirst, floor_tip_img);
					commonVars.square_drawing_tips = false;
				}
			}
			else if(object.Equals(tip_name, "3d")){
				
				// The "3d" tips form a chain of four, each setting okfunc_creagui_tipsDialog to
				// the next step; only "3d 4" clears mode3d_tips.
				if(commonVars.mode3d_tips){
					okfunc_creagui_tipsDialog = new CancelCallback(ShowTip3d2);
					if(commonVars.show_TestVersion_Dilogs)
						tip(Localization.usr_tip_testver);
					else
						tip(Localization.usr_tip_hello);
				}
			}
			else if(object.Equals(tip_name, "3d 2")){
				if(commonVars.mode3d_tips){
					okfunc_creagui_tipsDialog = new CancelCallback(ShowTip3d3);
					tip(Localization.usr_tip_addbtn);
				}
			}
			else if(object.Equals(tip_name, "3d 3")){
				if(commonVars.mode3d_tips){
					okfunc_creagui_tipsDialog = new CancelCallback(ShowTip3d4);
					
					tip(Localization.usr_tip_propsbtn);
				}
			}
			else if(object.Equals(tip_name, "3d 4")){
				if(commonVars.mode3d_tips){
					tip(Localization.usr_tip_freezebtn);
					commonVars.mode3d_tips = false;
				}
			}
		}
	}
	public virtual void turnOffTips(){
		commonVars.show_tips = false;
		Debug.Log("turnOffTips");
	}
	public virtual void ShowTip3d2(){
		showTip("3d 2");
	}
	public virtual void ShowTip3d3(){
		showTip("3d 3");
	}
	public virtual void ShowTip3d4(){
		showTip("3d 4");
	}
	public virtual void ShowTip2d2(){
		showTip("2d 2");
	}



	/// <summary>
	/// The service name is kept for share_screenshot_p2, and the connection check decides whether
	/// to upload.
	/// </summary>
	public virtual void share_screenshot(string service_name){
		Debug.Log ("share_screenshot():"+service_name);
		screenshot_share_service_name = service_name;
		share_screenshot_p1(WebUtility.checkInternetConnection());
	}
	public virtual void share_screenshot_p1(bool result){
		Debug.Log ("share_screenshot_p1()");
		if(result){
			// Success continues in share_screenshot_p2 with the image address and failure in
			// share_screenshot_on_error. After the upload starts, a wait window opens and the
			// project is backed up.
			WebUtility.uploadImage(imgEdit.addWatermark(dimScreenshot.last_screenshot, vatirmaark), 0, new StringCallback(share_screenshot_p2), new StringCallback(share_screenshot_on_error));
			elswitcher_please_wait_wnd = true;
			makeCurrentProjectBackup();
		}else{
			alert(Localization.usr_nointernet2);
		}
	}
	/// <summary>
	/// Hides the wait window, reports the URL-escaped image address, device identifier and system
	/// info to the sharing server, then hands the address to the chosen service.
	/// </summary>
	public virtual void share_screenshot_p2(string url){
		Debug.Log("share_screenshot_p2()");
		elswitcher_please_wait_wnd = false;
		string[] keys = new string[]{
			"image_url",
			"device_id",
			"device_info"
		};
		string[] vals = new string[]{
			WWW.EscapeURL(url),
			WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier),
			WWW.EscapeURL(getAllSystemInfoAsSingleString())
		};
		WebUtility.send_POST_Request_WithoutReturn("http://sharing.example/houseplan/add_sharing_image.php", keys, vals);
		WebUtility.smartSharing(screenshot_share_service_name, url, Localization.usr_myflatinhp, url);
	}
	public virtual void share_screenshot_on_error(string error){
		elswitcher_please_wait_wnd = false;
		alert(Localization.usr_nointernetscreenshot);
	}


	/// <summary>
	/// Saves the current project under one fixed file name in the houseplan path, so every backup
	/// targets the same file.
	/// </summary>
	public virtual void makeCurrentProjectBackup(){
		string projectPath = (getHouseplanPath(string.Empty) + "/last_project_backup.prj");
		OpenSaveProject.save(projectPath,null);
	}
}
