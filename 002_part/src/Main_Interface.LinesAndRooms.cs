/*
 * Edits the 2D plan's wall lines and derives rooms and their area labels from them, all held in
 * settings. Each line is a Rect whose x/y hold its start point and whose width/height hold its end
 * point. Rooms are lists of Vector2 vertices in settings.squaresArr, and each computed room
 * appends one centroid to squaresLabelsCordsArr and one area text to squaresLabelsTextArr. Hand
 * drawing runs through a mode that saves the plan's camera, furniture and freezing settings on
 * entry and restores them on exit. Automatic detection prunes dangling lines, walks shared
 * endpoints to collect closed loops, drops repeats, builds hidden floor meshes and removes
 * overlapping ones, which needs autofloors and squaresArr to share index order.
 */
using UnityEngine;
using System.Collections;

public partial class Main_Interface : MonoBehaviour {
	
	/// <summary>
	/// Switches hand drawing of a room outline on or off and shows the tip in both directions.
	/// </summary>
	public virtual  void  toggleSquareDrawingMode (){
		

		// addLine turns line mode off here, but it also cancels any square drawing in progress, so
		// in that case the check below finds the mode off and enters it.
		if(addLineMode){
			addLine();
		}
		
		// Fresh lists are made on every toggle. addNewRoomSquare stores these lists by reference,
		// so reusing them would change rooms already saved.
		currentRoomSquare = new ArrayList();
		currentRoomWhatLinePoints = new ArrayList();

		// Leaving the mode keeps the stored rooms; only the mode flags and the saved plan settings
		// are touched.
		if(square_drawing_mode){
			finish_square_drawing();
		}else{
			square_drawing_mode = true;
			
			elswitcher_square_drawing_helper_wnd = true;
			elswitcher_bottom_menu_wnd_2d = false;
			
			// These three values must be saved before they are overwritten below, because
			// finish_square_drawing copies them back.
			commonVars.cameraWasShownOnThePlan = commonVars.visibility_of_2d_plan_show_camera;
			commonVars.furnitureWasShownOnThePlan = commonVars.visibility_of_2d_plan_show_furniture;
			commonVars.linesWasFreezedOnThePlanMode = freezing_mode;
			
			commonVars.visibility_of_2d_plan_show_camera = false;
			
			commonVars.visibility_of_2d_plan_show_furniture = false;
			
			// 0 is the state that toggleFreezingMode titles as nothing frozen, so lines stay
			// editable while drawing.
			freezing_mode = 0;
		}
		
		showTip("2d_square_drawing");
	}
	
	public virtual  void  rebuild_square_drawing (){
		
		// Cancelling leaves the mode and empties the current lists, so the toggle that follows
		// always enters the mode from a clean start.
		cancel_square_drawing();
		
		toggleSquareDrawingMode();

	}
	
	
	
	
	/// <summary>
	/// Restores exactly the three values saved when the mode was entered and leaves the current
	/// point lists untouched. If called without a prior entry, it restores whatever commonVars held
	/// from the last entry.
	/// </summary>
	public virtual  void  finish_square_drawing (){
		
			square_drawing_mode = false;
			elswitcher_square_drawing_helper_wnd = false;
			elswitcher_bottom_menu_wnd_2d = true;
			
			commonVars.visibility_of_2d_plan_show_camera = commonVars.cameraWasShownOnThePlan;
			
			commonVars.visibility_of_2d_plan_show_furniture = commonVars.furnitureWasShownOnThePlan;
			
			freezing_mode = commonVars.linesWasFreezedOnThePlanMode;
	
	}
	
	/// <summary>
	/// Safe to call when no drawing has started, since the lists are null-checked before being
	/// cleared.
	/// </summary>
	public virtual  void  cancel_square_drawing (){
		// cancel current drawind & clear drawn ares
		if(square_drawing_mode){
			finish_square_drawing();
		}
		
		if(currentRoomSquare != null){
			currentRoomSquare.Clear();
		}
		if(currentRoomWhatLinePoints != null){
			currentRoomWhatLinePoints.Clear();
		}
	}
	
	
	
	
	/// <summary>
	/// Rebuilds each stored room from the current line positions, so rooms follow their lines after
	/// the lines are moved. Labels are cleared first and calculateSquareOfRoom appends one per
	/// room, keeping them in room order.
	/// </summary>
	public virtual  void  update_all_square_drawings (){
		
		// recalculate and update squares area with actual cords
		
		if(settings.squaresArr != null){
			//update settings.squaresArr using  settings.squaresWhatLinePointsArr as a source vectors
			
			settings.squaresLabelsCordsArr.Clear();
			settings.squaresLabelsTextArr.Clear();
			for (int i = 0; i < settings.squaresArr.Count; i++) {
				
				var currentSquare = settings.squaresArr[i] as ArrayList;
					
					for (int vertexIndex = 0; vertexIndex < currentSquare.Count; vertexIndex++) {
						
						// Each entry is a Vector2(lineIndex, pointNum); this list must have at
						// least as many entries as the room has vertices.
						var currentIndexes = settings.squaresWhatLinePointsArr[i] as ArrayList;
							Vector2 linePoint = (Vector2)currentIndexes[vertexIndex];
							int lineIndex = (int)linePoint.x;
							int pointNum = (int)linePoint.y;
							
							var cur_line = (Rect)settings.linesArray[lineIndex];
						
						if(pointNum == 1){
							currentSquare[vertexIndex] = new Vector2(cur_line.left, cur_line.top);
						}else{
							currentSquare[vertexIndex] = new Vector2(cur_line.width, cur_line.height);
						}
						
					}
				
				//update all settings.squaresLabelsCordsArr  & settings.squaresLabelsTextArr
				
				settings.squaresArr[i] = currentSquare;
				
				calculateSquareOfRoom(currentSquare);
				
			}	
		}

		
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Empties every room list at once so that no label or line link outlives its room.
	/// </summary>
	public virtual  void  remove_all_square_drawings (){
		
		if(settings.squaresLabelsTextArr != null){
			settings.squaresLabelsTextArr.Clear();
		}
		
		if(settings.squaresLabelsCordsArr != null){
			settings.squaresLabelsCordsArr.Clear();
		}
		
		if(settings.squaresWhatLinePointsArr != null){
			settings.squaresWhatLinePointsArr.Clear();
		}
		
		settings.squaresArr.Clear();
		
	}
	
	
	
	
	/// <summary>
	/// The label is computed from roomPoints, while the room stored is currentRoomSquare together
	/// with its line links.
	/// </summary>
	public virtual  void  addNewRoomSquare ( ArrayList roomPoints  ){
	
		calculateSquareOfRoom(roomPoints);
		

		if(settings.squaresArr == null){
			settings.squaresArr = new ArrayList();
		}
		
		
		
		settings.squaresArr.Add(currentRoomSquare);
		
		settings.squaresWhatLinePointsArr.Add(currentRoomWhatLinePoints);
		
		// New lists are made so that later drawing does not add points to the room just stored.
		currentRoomSquare = new ArrayList();
		currentRoomWhatLinePoints = new ArrayList();
		
		
		finish_square_drawing();
		
		
		
		playSound(2);
	}
	
	
	
	/// <summary>
	/// Appends a label for one polygon: the truncated average of its vertices as the position and
	/// the shoelace area as text. An empty list throws on the integer division below.
	/// </summary>
	public virtual  void  calculateSquareOfRoom ( ArrayList roomPoints  ){
		
		var pointCount = roomPoints.Count;
		
		var avgPx = 0;
		var avgPy = 0;
		
		var square = 1;
		
		float sumHor = 0;
		float sumVer = 0;
		
		for (int i = 0; i < pointCount; i++) {
			var point = (Vector2)roomPoints[i];
			
			// The casts truncate the running sum after every addition, so the centroid is
			// whole-numbered.
			avgPx = (int)(avgPx + point.x);
			avgPy = (int)(avgPy + point.y);
			
			float horTerm = 0;
			float verTerm = 0;
			
			Vector2 next; 
			
			// The last vertex pairs with the first, closing the polygon.
			if(i >= pointCount - 1){
				next = (Vector2)roomPoints [0];
			}else{
				next = (Vector2)roomPoints [i +1];
			}
			
			horTerm = point.x * next.y;
			verTerm = point.y * next.x;
			sumHor += horTerm;
			sumVer += verTerm;
			
		}
		avgPx = avgPx / pointCount;
		avgPy = avgPy / pointCount;
		
		settings.squaresLabelsCordsArr.Add(new Vector2(avgPx,avgPy));
		
		// Shoelace formula, truncated to int. Example: (0,0),(10,0),(10,10),(0,10) gives sumHor
		// 200 and sumVer 0, so square is 100; the opposite winding gives -100.
		square = (int)((sumHor - sumVer)/2);
		
		// Mathf.Abs removes the winding sign before the area is scaled and formatted with two
		// decimals.
		settings.squaresLabelsTextArr.Add( (Mathf.Abs( (square*screen_scaling*commonVars.walls_scale / commonVars.scelation / 4000) ) / screen_scaling).ToString("f2") +  " м²");
	}
	
	public virtual  void  deleteLine (){
		
		// Rooms refer to lines by index, and removing a line shifts the indexes of the lines after
		// it. For that reason, every room is dropped whenever a line is deleted, and the user is
		// alerted only if labels existed.
		if( currentSelectedLineIndex >= 0 ){
			if(settings.squaresLabelsCordsArr.Count > 0){
				alert(Localization.usr_squaresarecleaned);
			}
			remove_all_square_drawings();
		}
		
		try{
			if(currentSelectedLineIndex >= 0){
				// linesArray and wallsPropertiesArray are removed at the same index. A failure is
				// printed, and the selection is cleared regardless.
				settings.linesArray.RemoveAt(currentSelectedLineIndex);
				settings.wallsPropertiesArray.RemoveAt(currentSelectedLineIndex);
				Debug.Log("settings.linesArray.Count:" + settings.linesArray.Count + " settings.wallsPropertiesArray.Count:" + settings.wallsPropertiesArray.Count);
			}
		}catch(System.Exception ex){
		print(ex);
		}
		currentSelectedLineIndex = -1;

	}
	
	/// <summary>
	/// Toggles line-adding mode. Square drawing is always cancelled first, and the selection is
	/// cleared.
	/// </summary>
	public virtual  void  addLine (){

		cancel_square_drawing();


        currentSelectedLineIndex = -1;

    	if(addLineMode){
    		addLineMode = false;
    		elswitcher_line_drawing_helper_wnd = false;
            elswitcher_bottom_menu_wnd_2d = true;
    		

            
    	}else{
    		addLineMode = true;
    		elswitcher_line_drawing_helper_wnd = true;
            elswitcher_bottom_menu_wnd_2d = false;
            
    		new_created_line_count = 0;
    		// The count on entry is what cancelAddingLines measures against.
    		old_line_count = settings.linesArray.Count;
    	}

	}
	
	/// <summary>
	/// Adds a copy of the selected line and selects it. With no selection (-1), the lookup throws,
	/// and the exception is printed.
	/// </summary>
	public virtual  void  duplicateLine (){
		try{
		var lineCopy = (Rect)settings.linesArray[currentSelectedLineIndex];
		var rnd = Random.Range(0, commonVars.line_on_screen_scale);
		// Both endpoints move by the same amount, so the copy stays parallel and keeps its length.
		// Example: (100,50)-(200,50) with rnd 3 becomes (77,27)-(177,27). Rect is a struct, so the
		// stored original is not changed.
		lineCopy.x -= 20 + rnd;
		lineCopy.y -= 20 + rnd;
		lineCopy.width -= 20 + rnd;
		lineCopy.height -= 20 + rnd;
		settings.linesArray.Add(lineCopy);
		
		currentSelectedLineIndex = settings.linesArray.Count -1;
		}catch(System.Exception ex){
		print(ex);
		}
	}
	
	public virtual  void  alignLines (){
		Rect line;
		int i;
		var lineCount = settings.linesArray.Count;
		
		// A snap size of zero or less leaves every line unchanged.
		if(commonVars.plan_2d_lines_snap_size > 0){
			var snap = commonVars.plan_2d_lines_snap_size;
			
			if(settings.linesArray != null){
				for (i = 0; i < lineCount; i++) {
					line = (Rect)settings.linesArray[i];

					// Each coordinate snaps to the nearest multiple of snap. Example: with snap 10, 14
					// becomes 10 and 15 becomes 20.
					settings.linesArray[i] = new Rect(
					    Mathf.Floor( (line.left  + snap / 2) / snap)   *   snap ,
						Mathf.Floor( (line.top  + snap / 2) / snap)   *   snap  ,
					
					
					    	Mathf.Floor( (line.width  + snap / 2) / snap)   *   snap ,
						Mathf.Floor( (line.height  + snap / 2) / snap)   *   snap  );

				}
			}
		}

	}
	
	
	
	/// <summary>
	/// A fixed four passes, rather than a loop that runs until nothing changes. Each pass removes
	/// lines that lack a neighbour at both ends.
	/// </summary>
	public virtual  void  deleteLinesWithoutNeighbours (){
		settings.linesArray = squareCalculating_removeLinesWithoutNeighbours(settings.linesArray);
		settings.linesArray = squareCalculating_removeLinesWithoutNeighbours(settings.linesArray);
		settings.linesArray = squareCalculating_removeLinesWithoutNeighbours(settings.linesArray);
		settings.linesArray = squareCalculating_removeLinesWithoutNeighbours(settings.linesArray);
	}
	
	
	/// <summary>
	/// Groups scene quads tagged "wallsQuad" and named Quad3 or Quad4 into rooms by collider
	/// contact, then colours each room. Nothing is grouped unless more than two tagged objects
	/// exist.
	/// </summary>
	public virtual  void  findRooms (){
		
		alreadyUsedQuads = new ArrayList();
		
		allRooms = new ArrayList();
		gos = GameObject.FindGameObjectsWithTag("wallsQuad");
		
		
		if(gos.Length > 2){
			foreach (GameObject go in gos){
				if (!alreadyUsedQuads.Contains(go)){
					if(go.name == "Quad3" || go.name == "Quad4"){
						alreadyUsedQuads.Add(go);
						currentRoom = new ArrayList();
						// The starting quad is marked as used and kept as firstQuad, but
						// currentRoom holds only the quads reached from it.
						firstQuad = go;
			            searchNextQuad(go);
					}
				}
			}
		}
		
		showRoomsInColors();
	}
	
	/// <summary>
	/// Recursive walk: the first unused quad that touches currentQuad joins the room and becomes
	/// the next currentQuad. The recursion depth grows with the number of quads in the chain.
	/// </summary>
	public virtual  void  searchNextQuad ( GameObject currentQuad  ){
		GameObject quad;
		 for (var i= 0; i < gos.Length; i++) {
		 	quad = gos[i];
		 	if (!alreadyUsedQuads.Contains(quad)){
		 		if(quad.name == "Quad3" || quad.name == "Quad4"){
		 			
		 			{
							// The x scale is set to 1.1 during the checks and set back to 1 on
							// each exit path below.
							var tmpScaleVector = currentQuad.transform.localScale;
							tmpScaleVector.x=1.1f;
							currentQuad.transform.localScale = tmpScaleVector;
		 			}
		 			
		 			// With more than two quads collected, touching firstQuad closes the loop. The
		 			// room is stored, and setting i to gos.Length ends this loop.
		 			if(currentRoom.Count > 2 && currentQuad.collider.bounds.Intersects(firstQuad.collider.bounds) && currentQuad != firstQuad){
		 				 allRooms.Add(currentRoom);
		 				 i = gos.Length;
		 			}else{
			 			if(currentQuad.collider.bounds.Intersects(quad.collider.bounds) && currentQuad != quad){
				 				Debug.Log("currentQuad Intersects go! (" + currentQuad.transform.parent.gameObject.name + " Intersects " + quad.transform.parent.gameObject.name + ")");
				 				
				 				currentRoom.Add(quad);
				 				alreadyUsedQuads.Add(quad);
				 				{
									var tmpScaleVector = currentQuad.transform.localScale;
									tmpScaleVector.x=1;
									currentQuad.transform.localScale = tmpScaleVector;
				 				}
				 				currentQuad = quad;
					            searchNextQuad(currentQuad);
				 				
				 				// Once the deeper call returns, this level stops scanning, so each
				 				// quad extends the chain at most once.
				 				break;
				 			}
		 			}
		 			{
						var tmpScaleVector = currentQuad.transform.localScale;
						tmpScaleVector.x=1;
						currentQuad.transform.localScale = tmpScaleVector;
		 			}
		 		}
		 	}
		 }
		 
		 
		 
	}
	

	
	/// <summary>
	/// Gives every room one random colour, applied as a texture to each of its quads.
	/// </summary>
	public virtual  void  showRoomsInColors (){
		
		Debug.Log("allRooms.Count:" + allRooms.Count);
		
		foreach (var room in allRooms){
			var roomColor = new Color(Random.Range(0f,1f),Random.Range(0f,1f),Random.Range(0f,1f));
			
			CommonUtils.printArray(room as ArrayList);
			
			foreach (GameObject quad in (room as ArrayList)){
				quad.renderer.material.mainTexture = ColorUtils.colorToTexture(roomColor);
			}
		}
		
	}
	
	
	/// <summary>
	/// Returns a pruned shallow copy; the caller's list is unchanged unless it assigns the result.
	/// A line is kept when some other line shares its start point and some other line shares its
	/// end point, each matched at either end with exact float equality. Example: (0,0)-(10,0),
	/// (10,0)-(10,10) and (10,10)-(0,0) all stay, while (10,10)-(20,20) is removed because nothing
	/// meets (20,20).
	/// </summary>
	public virtual  ArrayList  squareCalculating_removeLinesWithoutNeighbours ( ArrayList inputLinesArray  ){
		
		var currentLinesArray = ( inputLinesArray.Clone() ) as ArrayList;
		
		// searching the line points, that  have not neighbours
		Rect startNeighbour;
		Rect endNeighbour;
		Rect line;
		int lineIndex;
		int lineCount = currentLinesArray.Count;
		int startNeighbourIndex;
		int endNeighbourIndex;
		
		lineIndex = 0;
		
		for (; lineIndex< lineCount; lineIndex++){
			line = (Rect)currentLinesArray[lineIndex];
			var found = false;
			for (startNeighbourIndex= 0; startNeighbourIndex< lineCount; startNeighbourIndex++){
				startNeighbour = (Rect)currentLinesArray[startNeighbourIndex];
			
				if( (line.x == startNeighbour.x && line.y == startNeighbour.y)  ||  (line.x == startNeighbour.width && line.y == startNeighbour.height)   ){
					if(startNeighbourIndex != lineIndex){
						// The end-point search runs only inside a matching start neighbour, so
						// both conditions must hold.
						for ( endNeighbourIndex=0; endNeighbourIndex < lineCount; endNeighbourIndex++){
							endNeighbour = (Rect)currentLinesArray[endNeighbourIndex];
				
							if( (line.width == endNeighbour.x && line.height == endNeighbour.y)  ||  (line.width == endNeighbour.width && line.height == endNeighbour.height)   ){
								if(endNeighbourIndex != lineIndex){
									found = true;
								}
							}
						}					
					}
				} 
				
			}
			
			// After RemoveAt the next line moves into index lineIndex, and lineIndex++ then passes over it in this
			// call. Running the method again checks the lines that were passed over, and it also
			// drops lines whose only neighbour has just been removed.
			if(!found){
				currentLinesArray.RemoveAt(lineIndex);
				lineCount--;
			}
		}
	return currentLinesArray;	
	}
	
	/// <summary>
	/// Replaces settings.squaresArr with every closed loop found by walking shared endpoints. A
	/// walk that does not return to its start within 30 rounds is dropped.
	/// </summary>
	public virtual  void  squareCalculating_findRooms ( ArrayList currentLinesArray  ){
		//search for square
		
		settings.squaresArr.Clear();

		
		Rect line;
		Rect startLine;
		int attempt;
		int counter = 0;
		int lineIndex;
		int lineCount = currentLinesArray.Count;
		
		attempt = 0;
		// Runs lineCount*lineCount attempts. counter is incremented before use, so the first start line is
		// index 1 and the index wraps to 0 at lineCount. lineIndex != counter keeps the walk off the start line.
		for (attempt = 0; attempt < (lineCount * lineCount); attempt++){
			
			
			counter ++;
			if(counter >= lineCount){
				counter = 0;
			}
			
			// The walk has no randomness, so each start line is tried lineCount times and adds the
			// same room each time it closes. squareCalculating_removeDuplicateRooms later keeps
			// only one of them.
			startLine = (Rect)currentLinesArray[counter];
			
			var failsafe = 0;
			
			var startPoint = new Vector2(startLine.x, startLine.y);
			var walkPoint = new Vector2(startLine.x, startLine.y);
			
			var square = new ArrayList();
			
			square.Add(startPoint);

			// A walk from the start point follows shared endpoints from line to line. It stops
			// after 30 rounds or when it gets back to startPoint with more than two points. Setting
			// failsafe to 99999 ends the outer loop as well as the inner one.
			for(failsafe= 0; failsafe < 30; failsafe++){
				
				
				lineIndex = 0;
				for (lineIndex = 0; lineIndex < lineCount; lineIndex++){
					line = (Rect)currentLinesArray[lineIndex];
					
					var stepped = false;
					
					// The walk jumps to the far end of any line that touches walkPoint, checking
					// lines in index order. Excluding the start line at both ends forces the
					// return to come through other lines.
					if(walkPoint.x == line.x && walkPoint.y == line.y && lineIndex != counter){
						walkPoint.x = line.width;
						walkPoint.y = line.height;
						
						stepped = true;
					}else if(walkPoint.x == line.width && walkPoint.y == line.height && lineIndex != counter){
						walkPoint.x = line.x;
						walkPoint.y = line.y;
						
						stepped = true;
					}
					
					if(stepped){
						square.Add(walkPoint);
					}
					
					// Unity's Vector2 == compares within a small tolerance, while the endpoint
					// checks above use exact equality.
					if(walkPoint == startPoint && square.Count > 2){
						
						square = CommonUtils.removeDuplicatesFromArrayList(square);
						settings.squaresArr.Add(square);
						failsafe = 99999; break;
					}
					
				}
			}
			
		}
		
	}
	
	
	
	/// <summary>
	/// Rebuilds both label lists from settings.squaresArr with the same centroid and shoelace steps
	/// as calculateSquareOfRoom. It leaves squaresWhatLinePointsArr empty, so rooms found here have
	/// no line links.
	/// </summary>
	public virtual  void  squareCalculating_generate_labels (){
		
		settings.squaresLabelsTextArr.Clear();
		settings.squaresLabelsCordsArr.Clear();
		
		settings.squaresWhatLinePointsArr.Clear();
		
		for (int i = 0; i < settings.squaresArr.Count; i++) {
			
			var currentSquare = settings.squaresArr[i] as ArrayList;
			
			var pointCount = currentSquare.Count;
			var avgPx = 0;
			var avgPy = 0;
			
			var square = 1;
			
			
			float sumHor = 0;
			float sumVer = 0;
			
			
			for (int m = 0; m < pointCount; m++) {
				var point = (Vector2)currentSquare[m];
				
				avgPx = (int)(avgPx + point.x);
				avgPy = (int)(avgPy + point.y);
				
				float horTerm = 0;
				float verTerm = 0;
				
				Vector2 next; 
				if(m >= pointCount - 1){
					next = (Vector2)currentSquare [0];
				}else{
					next = (Vector2)currentSquare [m +1];
				}
				
				horTerm = point.x * next.y;
				verTerm = point.y * next.x;
				sumHor += horTerm;
				sumVer += verTerm;
			}
			
			avgPx = avgPx / pointCount;
			avgPy = avgPy / pointCount;
			
		
			settings.squaresLabelsCordsArr.Add(new Vector2(avgPx,avgPy));
			
			square = (int)((sumHor - sumVer)/2);
			
			settings.squaresLabelsTextArr.Add( (Mathf.Abs( (square*screen_scaling*commonVars.walls_scale / commonVars.scelation / 4000) ) / screen_scaling).ToString("f2") +  " м²");
			
			
		}
		
	}
	
	

	
	
	/// <summary>
	/// Rooms count as equal when their vertex sums match, so the same points in any order or
	/// rotation collapse to one. The first room kept for each sum keeps its position. Example:
	/// (0,0),(10,0),(10,10) has the sum (20,10).
	/// </summary>
	public virtual  ArrayList  squareCalculating_removeDuplicateRooms (){
		var seenSums = new ArrayList();
		var uniqueRooms = new ArrayList();
				
			for(var i = 0; i < settings.squaresArr.Count; i++){
				var room =  settings.squaresArr[i] as ArrayList ;
				var vertexSum = Vector2.zero;
				for(var j = 0; j < room.Count; j++){
					var vertex =	(Vector2)room[j];
					vertexSum += vertex;
				}
				if(!seenSums.Contains(vertexSum)){
					seenSums.Add(vertexSum);
					uniqueRooms.Add(settings.squaresArr[i]);
				}
				
			}
			settings.squaresArr = uniqueRooms;
			Debug.Log("prepre settings.squaresArr.Count:" + settings.squaresArr.Count + " settings.squaresLabelsTextArr.Count:" + settings.squaresLabelsTextArr.Count + " settings.squaresLabelsCordsArr.Count:" + settings.squaresLabelsCordsArr.Count);
			
				// The floors are returned in the same order as the rooms now in
				// settings.squaresArr.
				return  generateHiddenAutofloors();
		
	}
	
	/// <summary>
	/// Destroys earlier hidden floors, then builds one floor per room in squaresArr order and
	/// returns them in that order. Plan (x,y) maps to world (x,0,y) after scaling by walls_scale.
	/// </summary>
	public virtual  ArrayList  generateHiddenAutofloors (){
			foreach (var go in GameObject.FindObjectsOfTypeAll(typeof(GameObject))){
					if((go as GameObject).tag == "hiddenAutofloor"){
						Destroy(go as GameObject);
					}
				}
			
			var hiddenAutoFloors = new ArrayList();
			for (var i = 0; i < settings.squaresArr.Count; i++) {
				var currentSquare = settings.squaresArr[i] as ArrayList ;
				
				var pointCount = currentSquare.Count;
				
				for (var j = 0; j < pointCount; j++) {
					// Vertices are fed in the reverse of their stored order; the first one starts
					// the floor and the rest extend it.
					var vertex = (Vector2)currentSquare [pointCount-j-1];
					
					
					vertex.x = vertex.x * commonVars.walls_scale;
					vertex.y = vertex.y * commonVars.walls_scale;
					
					if (j == 0) {
							createFloor(new Vector3(vertex.x, 0, vertex.y));
					}else{
							createFloor_addVertices(new Vector3(vertex.x, 0, vertex.y));		
					}
					

				}
				
				var autoFloorGo = finish_floor();
				
				autoFloorGo.tag = "hiddenAutofloor";
				
				autoFloorGo.transform.parent = hiddenAutoFloorsGo.transform;
				
				hiddenAutoFloors.Add(autoFloorGo);

				
			}
			return hiddenAutoFloors;
	}
	
	/// <summary>
	/// A floor is removed when it intersects another floor that has fewer mesh vertices and a
	/// summed bounds size no larger than its own. Example: an 8-vertex floor of size (10,0,10) that
	/// overlaps a 4-vertex floor of size (5,0,5) is removed.
	/// </summary>
	public virtual  ArrayList  squareCalculating_removeOverlappingFloors ( ArrayList autofloors  ){
		
		// deleting one of two autofloors when they intersect
		
		var meshDebuggingString = "";
			
		
		var currentFloorIndex = 0;
		GameObject floor;
		GameObject otherFloor;
		int intersectNum;
		
		for (currentFloorIndex = 0; currentFloorIndex < autofloors.Count; currentFloorIndex++) {
							floor = autofloors[currentFloorIndex] as GameObject;
							intersectNum = 0;
						for (var currentCheckFloorIndex = 0; currentCheckFloorIndex < autofloors.Count; currentCheckFloorIndex++) {

							otherFloor = autofloors[currentCheckFloorIndex] as GameObject;
							
							
							// The vertex counts come from the mesh on each floor's first child.
							var vertexCount = ((floor.transform.GetChild(0).GetComponent(typeof(MeshFilter)) as MeshFilter).mesh.vertices).Length;
							var otherVertexCount = ((otherFloor.transform.GetChild(0).GetComponent(typeof(MeshFilter)) as MeshFilter).mesh.vertices).Length;
							
							
						if(currentFloorIndex != currentCheckFloorIndex){
						
						
							
							if(floor.collider.bounds.Intersects(otherFloor.collider.bounds) && (vertexCount > otherVertexCount)){

								if(!(
									otherFloor.collider.bounds.size.x + otherFloor.collider.bounds.size.y + otherFloor.collider.bounds.size.z > 
									floor.collider.bounds.size.x + floor.collider.bounds.size.y + floor.collider.bounds.size.z
									)
								){
								intersectNum ++;
								}
							}
							
						}
						}
						
						if(intersectNum > 0){
							
							// The room at the same index is removed too, which relies on
							// autofloors and squaresArr sharing index order. Stepping the index
							// back re-checks the floor that moved into this slot.
							autofloors.RemoveAt(currentFloorIndex);
							settings.squaresArr.RemoveAt(currentFloorIndex);
							
							currentFloorIndex--;
							Destroy(floor);
						}
					}
					
					// Applies the same test again to the floors left after the first loop.
					for (currentFloorIndex = 0; currentFloorIndex < autofloors.Count; currentFloorIndex++) {
							floor = autofloors[currentFloorIndex] as GameObject;
							intersectNum = 0;
						for (var currentCheckFloorIndex = 0; currentCheckFloorIndex < autofloors.Count; currentCheckFloorIndex++) {

							otherFloor = autofloors[currentCheckFloorIndex] as GameObject;
							
							
							var vertexCount = ((floor.transform.GetChild(0).GetComponent(typeof(MeshFilter)) as MeshFilter).mesh.vertices).Length;
							var otherVertexCount = ((otherFloor.transform.GetChild(0).GetComponent(typeof(MeshFilter)) as MeshFilter).mesh.vertices).Length;
							
							
						if(currentFloorIndex != currentCheckFloorIndex){
						
						
							
							if(floor.collider.bounds.Intersects(otherFloor.collider.bounds) && (vertexCount > otherVertexCount)){

								if(!(
									otherFloor.collider.bounds.size.x + otherFloor.collider.bounds.size.y + otherFloor.collider.bounds.size.z > 
									floor.collider.bounds.size.x + floor.collider.bounds.size.y + floor.collider.bounds.size.z
									)
								){
								intersectNum ++;
								}
							}
							
						}
						}
						
						if(intersectNum > 0){
							
							autofloors.RemoveAt(currentFloorIndex);
							settings.squaresArr.RemoveAt(currentFloorIndex);
							
							currentFloorIndex--;
							Destroy(floor);
						}
					}
					

					
					Debug.Log(meshDebuggingString);
			
			
			// Resets the local scale of each remaining floor to (1,1,1), one axis at a time.
			for (int m = 0; m < autofloors.Count; m++) {
							
							floor = autofloors[m] as GameObject;
							
							{
								var tmpScaleVector = floor.transform.localScale;
								tmpScaleVector.x = 1;
								floor.transform.localScale = tmpScaleVector;
							}
							{
								var tmpScaleVector = floor.transform.localScale;
								tmpScaleVector.y = 1;
								floor.transform.localScale = tmpScaleVector;
							}
							{
								var tmpScaleVector = floor.transform.localScale;
								tmpScaleVector.z = 1;
								floor.transform.localScale = tmpScaleVector;
							}
							
					}
			
		return autofloors;
	}
	
	/// <summary>
	/// Leaves line mode and removes, from the end, all lines added since entry except one. Example:
	/// 5 lines on entry and 9 now removes 3, leaving 6. If line mode was off, addLine turns it on
	/// and resets old_line_count, so the count is -1 and nothing is removed.
	/// </summary>
	public virtual  void  cancelAddingLines (){
		addLine();
		var removeLineCount = settings.linesArray.Count - old_line_count - 1;
		for(var i = 0; i < removeLineCount; i++){
			settings.linesArray.RemoveAt(settings.linesArray.Count-1);
		}
	}
	
	public virtual  void  toggleLineMode (){
			
			// Flips the endpoint-moving mode and shows the matching button image.
			if(move_points_together_mode){
				move_points_together_mode = false;
				button_image_linemode_2d_btn = linemode_first_image; 
			}else{

				move_points_together_mode = true;
				button_image_linemode_2d_btn = linemode_second_image; 
			}

	}
	
	public virtual  void  toggleFreezingMode (){
			// Cycles 0 → 1 (walls) → 2 (furniture) → 0 (nothing); any other value is left
			// unchanged.
			if(freezing_mode == 0){
				freezing_mode = 1;	button_image_toggle_freezing_btn = freezing_mode_second_image; what_to_freeze_title = Localization.usr_walls;
			}else if(freezing_mode == 1){
				freezing_mode = 2;	button_image_toggle_freezing_btn = freezing_mode_third_image; what_to_freeze_title = Localization.usr_furniture;
			}else if(freezing_mode == 2){
				freezing_mode = 0;	button_image_toggle_freezing_btn = freezing_mode_first_image; what_to_freeze_title = Localization.usr_nothing;
			}
	}
	
	
	/// <summary>
	/// Returns the bounding box of the line start points in screen terms, each offset first and
	/// then scaled. Example: left 10, offset 5 and size 2 give 30.
	/// </summary>
	public virtual  Rect  calculatePlanBounds (){
		
		// min starts very large and takes the smallest coordinates, while max takes the largest.
		// Only line start points are included. With no lines the result is built from the initial
		// extremes.
		var min = new Vector2(99999999, 99999999);
		var max = new Vector2(-99999999, -99999999);
		
		
		
		for(int i = 0; i < settings.linesArray.Count; i++){
			var  line = (Rect)settings.linesArray[i];
			var x = (line.left + lines_offsetX) * lines_sizeX;
			var y = (line.top + lines_offsetY) * lines_sizeY;
			if(x < min.x){
				min.x = x;
			}
			if(y < min.y){
				min.y = y;
			}
			
			
			if(x > max.x){
				max.x = x;
			}
			if(y > max.y){
				max.y = y;
			}
		}
		
		return new Rect(min.x, min.y, max.x - min.x, max.y -min.y);
		
	
	}
	
	/// <summary>
	/// Matches objects by name rather than by tag.
	/// </summary>
	public virtual  void  deleteWalls (){
		
		// Destroy waits for the end of the frame, so every object named "walls" is found at once.
		foreach (var go in GameObject.FindObjectsOfType(typeof(GameObject))){
			if((go as GameObject).name == "walls"){
				Destroy(go as GameObject);
			}
		}
		
	}
		
	/// <summary>
	/// The old walls are destroyed only at the end of the frame, so they still exist while
	/// makeWalls3 builds the new ones. The trigger is raised once the rebuild is done.
	/// </summary>
	public virtual  void  updateWallsAfter2D (){
		
		deleteWalls();

		createPrimitivesClass.makeWalls3(settings.walls_depth);
		
		restoreWallsTexturesTrigger = 1;
		
	}
	
	/// <summary>
	/// Rebuilds the wall property list with one object[4] per object tagged "walls". Each slot
	/// holds the object_properties of a child, in child order; missing children leave slots null,
	/// and children past the fourth are skipped. deleteLine removes entries from this list by line
	/// index.
	/// </summary>
	public virtual  void  rememberWallsTextures (){
		
		settings.wallsPropertiesArray.Clear();
		
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("walls")) {
			var wallProperties = new object[4];
			var slot = 0;
			foreach (Transform child in go.transform){
				if(slot < 4){
					wallProperties[slot] = (child.GetComponent("object_properties") as object_properties);
				}
				slot ++;
			}
			settings.wallsPropertiesArray.Add(wallProperties);
		}
		
	}
	
	
	
	
	
}
