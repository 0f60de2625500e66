/*
 * Places furniture and sizing primitives in the scene, applies textures from built-in grids,
 * files, the webcam or a cropped image, and toggles a first-person walk mode. Texture calls act on
 * commonVars.temp_changing_object, so callers must set it first, as redrawWallsTextures does. Each
 * object's object_properties component records its asset path, texture source, tiling, colour and
 * collider footprint, and restoreWallsTextures replays those records. Created objects get the tag
 * "createdObjects" and a name ending in "|x|y|z|" bounds. size_cubes_create both writes and parses
 * that name format.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang;

public partial class Main_Interface : MonoBehaviour
{
    public virtual void restoreWallsTextures()
    {
        // i counts walls in the order FindGameObjectsWithTag returns them, so saved entries are
        // matched to walls by position, not by identity.
        int i = 0;
        GameObject[] wallObjects = GameObject.FindGameObjectsWithTag("walls");
        for (int wi = 0; wi < wallObjects.Length; wi++)
        {
            GameObject wall = wallObjects[wi];
            int childIndex = 0;
            // childIndex follows transform order. Only the first four children are restored from
            // the saved array for this wall, and children beyond that are left as they are.
            foreach (Transform child in wall.transform)
            {
                GameObject childObject = child.gameObject;
                object_properties obprop = (object_properties)childObject.GetComponent("object_properties");
                // Walls beyond the number of saved entries are skipped, leaving their current
                // textures in place.
                if (i < settings.wallsPropertiesArray.Count)
                {
                    object[] savedProperties = (object[])settings.wallsPropertiesArray[i];
                    if (childIndex < 4)
                    {
                        object_properties loaded = savedProperties[childIndex] as object_properties;
                        obprop.object_asset_path = loaded.object_asset_path;
                        obprop.previous_standard_textures = loaded.previous_standard_textures;
                        obprop.nonstandard_texture_used_now = loaded.nonstandard_texture_used_now;
                        obprop.nonstandard_texture_number = loaded.nonstandard_texture_number;
                        obprop.texture_from_disk_path = loaded.texture_from_disk_path;
                        obprop.object_color = loaded.object_color;
                        obprop.tiling_slider_w = loaded.tiling_slider_w;
                        obprop.tiling_slider_h = loaded.tiling_slider_h;
                        obprop.top_image = loaded.top_image;
                        obprop.object_texture = loaded.object_texture;
                        obprop.collider_size_x = loaded.collider_size_x;
                        obprop.collider_size_z = loaded.collider_size_z;
                        // Copying the fields alone changes nothing on screen; the redraw turns
                        // them into material changes.
                        redrawWallsTextures(childObject, obprop);
                    }
                }
                childIndex++;
            }
            i++;
        }

        // Emptying the list after one pass means a second call restores nothing until the list is
        // filled again.
        settings.wallsPropertiesArray.Clear();
    }

    public virtual void redrawWallsTextures(GameObject newobject, object_properties obprop)
    {
        // setStandardTextureToObject reads its target from this shared field rather than from a
        // parameter, so it must be set before that call.
        commonVars.temp_changing_object = newobject;
        // A file texture takes precedence over a grid index. An index of -1 means no standard
        // texture was chosen, so only tiling and colour are applied.
        if (obprop.texture_from_disk_path != string.Empty)
        {
            createPrimitivesClass.texturizeObject(newobject, obprop.object_texture); 
        }
        else if(obprop.nonstandard_texture_number > -1)
        {
            setStandardTextureToObject(obprop.nonstandard_texture_number);
        }
		// Slider values are stored scaled by 100, so the default slider value of 100 gives a
		// tiling of 1, matching recoverStandardObjectTexture.
		createPrimitivesClass.changeTextureTilingOfObject(newobject, obprop.tiling_slider_w / 100, obprop.tiling_slider_h / 100);
        createPrimitivesClass.colorizeObject(newobject, obprop.object_color);
    }

    //add furniture
    public virtual GameObject addFurniture(int index)
    {
        // The click is recorded only here, so creation through the two-argument overload with
        // index -1 (sizing primitives) is not recorded.
        record_click("addFurniture", index.ToString());
        return addFurniture(index, string.Empty);
    }
    public virtual GameObject addFurniture(int index, string asset_name)
    {
		string categoryFolder = "shkafi";
		// With no category chosen yet, the first entry of the category list in
		// changeFurnitureCategory is used.
		if(current_furniture_icons_category_text != null)categoryFolder = current_furniture_icons_category_text;
		
        string path = null;
        if(index == -1)
        {
            // Index -1 means asset_name is already a full resource path, as for "1cm_Cube". No
            // undo entry is made in that case.
            path = asset_name;
        }
        else 
        {
            updateUndoHistory();
            // For example, index 3 in category folder "stoli" loads the resource "stoli/s3".
            path = categoryFolder + "/s" + index; 
        }
        

        Vector3 pos = commonVars.full_cam_group.transform.position;
        // The object appears up to 2 units from the camera group on x and z, at height 0.1.
        GameObject newobject = (GameObject)Instantiate(Resources.Load(path), new Vector3(pos.x + Random.value * 2, 0.1f, pos.z + Random.value * 2), Quaternion.identity);
        // For example, index 3 with objectsKolvo 7 gives "s3_p7". The counter is incremented
        // further down, so the next object gets a new suffix.
        newobject.name = "s" + index + "_p" + commonVars.objectsKolvo;

        BoxCollider bcoll = newobject.GetComponent<BoxCollider>();


        //размер коллайдера
        if (bcoll == null)
        {
            foreach (Transform t in newobject.transform)
            {
                // A marker child carries the collider size in its name, split on 'R' with '_' as
                // the decimal point. For example, "collider_sizeR1_5R0_8R2" splits into four parts
                // and gives size (1.5, 0.8, 2).
                if (t.gameObject.name.StartsWith("collider_size"))
                {
                    string[] collider_size_scale = t.gameObject.name.Split(char.Parse("R"));
                    // The marker child is destroyed, since only its name is needed. Unity defers
                    // Destroy to the end of the frame, so the loop over children can continue.
                    Destroy(t.gameObject);
                    newobject.AddComponent<BoxCollider>();
                    BoxCollider addedCollider = newobject.GetComponent(typeof(BoxCollider)) as BoxCollider;
                    addedCollider.size = new Vector3(float.Parse(collider_size_scale[1].Replace(char.Parse("_"), char.Parse("."))), float.Parse(collider_size_scale[2].Replace(char.Parse("_"), char.Parse("."))), float.Parse(collider_size_scale[3].Replace(char.Parse("_"), char.Parse("."))));
                }
            }  
        }
        if (newobject.GetComponent<Collider>() != null)
        {
            // The bounds are appended, for example "s3_p7|1.5|0.8|2|". size_cubes_create later
            // cuts the name at the first '|' and parses parts 1 to 3.
            newobject.name = newobject.name + "|" + newobject.GetComponent<Collider>().bounds.size.x + "|" + newobject.GetComponent<Collider>().bounds.size.y + "|" + newobject.GetComponent<Collider>().bounds.size.z + "|";
        }

		
        // This tag is what the overlap check below and the walk-mode placement search for.
        newobject.tag = "createdObjects";
        newobject.AddComponent<object_properties>(); 
        object_properties op = newobject.GetComponent("object_properties") as object_properties;
		op.object_asset_path = path;
        op.object_color = Color.white;
		// -1 marks no standard texture, which redrawWallsTextures tests with "> -1".
		op.nonstandard_texture_number = -1;
        // The two sizing primitives use preset top images instead of a loaded resource.
        if (asset_name.Equals("1cm_Cube"))
        {
            op.top_image = sizing_box_top_image; 
        }
        else if (asset_name.Equals("1cm_Cylinder"))
        {
            op.top_image = sizing_cylinder_top_image; 
        }
        else if(index != -1){
			op.top_image = Resources.Load(categoryFolder + "/t" + index) as Texture2D;	
		}
		else
		{
            // The top image name is derived from the asset path: the folder up to the first '/',
            // then "t", then the text after the last 's'. For example, "folder/s12" gives
            // "folder/t12". A path without '/' gives an empty folder, so "s5" becomes "t5".
            int numberStart = asset_name.LastIndexOf("s") + 1;
			op.top_image = Resources.Load(asset_name.Substring(0, asset_name.IndexOf("/") + 1) + "t" + asset_name.Substring(numberStart, asset_name.Length - numberStart)) as Texture2D;	
		}
        
        // With no collider, GetComponent returns null and the property access throws. The object
        // is then kept at its spawn height with no stored footprint.
        try
        {
            op.collider_size_x = newobject.GetComponent<Collider>().bounds.size.x;
            op.collider_size_z = newobject.GetComponent<Collider>().bounds.size.z;
            // Raising the object by half its bounds height puts its lower face at the spawn
            // height, assuming the pivot is at the centre of the bounds.
            newobject.transform.Translate(0, newobject.GetComponent<Collider>().bounds.size.y / 2, 0);
        }
        catch (System.Exception)
        {
            print("No collider");
        }
        commonVars.objectsKolvo++;
        createPrimitivesClass.selectObject(newobject, false);
        createPrimitivesClass.cameraGroupToCenterOfSelected(null);


        // Only grid-created furniture plays the sound and is moved apart from other objects.
        // Sizing primitives skip this block.
        if (index != -1)
        {

            playSound(1);
            commonVars.placeOfLastCreatedObject = newobject.transform.position;

            bool overlaps = false;
            foreach (GameObject other in GameObject.FindGameObjectsWithTag("createdObjects"))
            {
                // The object is itself tagged "createdObjects", so the inequality test keeps it
                // from matching itself.
                if (newobject.collider.bounds.Intersects(other.collider.bounds) && newobject != other)
                {
                    overlaps = true;
                }
            }
            if (overlaps)
            {
                // This loops while an overlap remains, stepping 0.2 along z each pass; it only
                // ends once a free spot is found.
                while (overlaps)
                {
                    Vector3 new_position = newobject.transform.position;
                    new_position.z += 0.2f;
                    newobject.transform.position = new_position;
                    overlaps = false;
                    foreach (GameObject other in GameObject.FindGameObjectsWithTag("createdObjects"))
                    {
                        if (newobject.collider.bounds.Intersects(other.collider.bounds) && newobject != other)
                        {
                            overlaps = true;
                        }
                    }

                }
                // The camera is recentred because the object has moved since the first centring
                // call.
                createPrimitivesClass.cameraGroupToCenterOfSelected(null);
            }

        }
        return newobject;
    }
    //change furniture category
    public virtual void changeFurnitureCategory(int category, Texture2D[] furniture_icons_array)
    {
		UnityEngine.Object icon;
        // The category number is 1-based, so category 1 selects the first folder. A number of 0 or
        // above the list length makes the indexing throw.
        string[] names = new string[] { "shkafi", "tumbochki", "krovati", "stoli", "kresla", "stul", "vannaya", "svetilniki", "tehnika", "dveri", "okna", "rozetki", "kitchen" };
        current_furniture_icons_category = category;
        // This text is the folder that addFurniture uses to build resource paths.
        current_furniture_icons_category_text = names[category - 1];
        UnityScript.Lang.Array icons = new UnityScript.Lang.Array();
        int iconNumber = 0;
        // Icons are loaded as "folder/0", "folder/1" and so on, until the first missing number, so
        // a gap in the numbering hides every later icon.
        while(true)
        {
            try
            {            
                icon = Resources.Load(names[category - 1] + "/" + iconNumber) as Texture2D;
                if (icon != null)icons.Add(icon);
                else
                {
                    break;
                }
                iconNumber++;
            }
            catch (System.Exception ie)
            {
                print(ie);
                break;
            }
        }
        
        // The grid is replaced, not appended to, so icons from the previous category disappear.
        icongrid_furniture_grid_icons = icons.ToBuiltin(typeof(Texture2D)) as Texture2D[];
    }
	
	//load textures
	public virtual void loadTextures()
	{
		UnityEngine.Object pattern;
		UnityScript.Lang.Array patterns = new UnityScript.Lang.Array();
		// Numbering starts at 1 here, so grid slot 0 holds "patterns/1".
		int patternNumber = 1;
		while (true)
		{
			try
			{            
				pattern = Resources.Load("patterns/" + patternNumber) as Texture2D;
				if (pattern != null)patterns.Add(pattern);
				else
				{
					break;
				}
				patternNumber++;
			}
			catch (System.Exception ie)
			{
				print(ie);
				break;
			}
		}
		icongrid_textures_grid_icons  = patterns.ToBuiltin(typeof(Texture2D)) as Texture2D[];
	}
	
    //set standard texture
    public virtual void setStandardTextureToObject(int index)
    {
        // This is also reached from redrawWallsTextures during a restore, which then records a
        // click and an undo step too.
        record_click("setStandardTextureToObject", index);
        updateUndoHistory();
        // Choosing any texture stops a live webcam preview that index 0 of the custom grid may
        // have started.
        if (WebCamHelper.camIsPlaying)WebCamHelper.stopCamera();
        
        object_properties obprop = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
        
        // Index 1 in the custom frame only opens a picker and changes no texture yet, so the
        // original textures are not captured for it.
        if (gui_current_frame != 13 || index != 1)
        {
            // The originals are captured only once. Repeated texture changes keep the first set,
            // so recoverStandardObjectTexture returns to the object's initial look.
            if (obprop.previous_standard_textures == null)
            {
                obprop.previous_standard_textures = new UnityScript.Lang.Array();
                foreach (Transform child in commonVars.temp_changing_object.transform)
                {
                    try
                    {
                        // Children without a Renderer throw here and are skipped by the empty
                        // catch. recoverStandardObjectTexture skips the same children in the same
                        // order, which keeps the list aligned.
                        if (child.name != "3d_selection_cube")obprop.previous_standard_textures.Add(child.GetComponent<Renderer>().material.mainTexture);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            obprop.nonstandard_texture_used_now = true;
            obprop.nonstandard_texture_number = index;
            // A custom texture (frame 13) is recorded by its file, which its name holds.
            obprop.texture_from_disk_path = gui_current_frame == 13 && index > 1 ? icongrid_textures_grid_custom_icons[index].name : string.Empty;
            obprop.object_texture = gui_current_frame == 13 && index > 1 ? icongrid_textures_grid_custom_icons[index] : this.icongrid_textures_grid_icons[index];
            // For the sizing cube, texture state on the child parts is reset, so only the parent's
            // record describes the texture.
            if (obprop.object_asset_path == "1cm_Cube")
            {
                foreach (Transform child2 in commonVars.temp_changing_object.transform)
                {
                    if (child2.gameObject.name != "3d_selection_cube")
                    {
                        object_properties childProperties = (object_properties)child2.gameObject.GetComponent("object_properties");
                        childProperties.texture_from_disk_path = string.Empty;
                        childProperties.nonstandard_texture_used_now = false;
                        childProperties.nonstandard_texture_number = -1;
                    }
                }
            }
        }
        // In the custom grid index 0 is live webcam capture, index 1 opens an image picker; other
        // indexes are grid textures.
        if (gui_current_frame == 13 && index == 0)
        {
            // The camera width is set before startCamera is called.
            WebCamHelper.cam_width = 256;
            createPrimitivesClass.texturizeObject(commonVars.temp_changing_object, WebCamHelper.startCamera());
        }
        else if (gui_current_frame == 13 && index == 1)
        {
            if (imgLoad.android)
            {
                // The two strings are the receiver object name and the method name for the gallery
                // result.
                imgLoad.loadImageWithAndroidGallery("full_camera_group", "recieveImageLoadingResult");
            }
            else
            {
                // The dialog calls fileready when confirmed, and fileready reads the chosen path
                // from creafb_chosenFileTextfield.
                creafb_ok_btn_function = new CancelCallback(fileready);
                creafb_showFileOpenDialog = true;
                creafb_saveOrOpen = "Открыть";
                creafb_cancelText = "Отмена";
                creafb_filter = new [] {".jpg",".png"};
                creafbUseFilter = true;
            }
        }
        else {
            if (gui_current_frame == 13)
            {
                createPrimitivesClass.texturizeObject(commonVars.temp_changing_object, icongrid_textures_grid_custom_icons[index]);
            }
            else
            {
                createPrimitivesClass.texturizeObject(commonVars.temp_changing_object, icongrid_textures_grid_icons[index]);
            }       
        }

        
   
    }

    //файл готов?
    public virtual void fileready()
    {
        // The texture goes to whichever object is current when the dialog is confirmed, not when
        // it was opened.
        StartCoroutine_Auto(setFileTextureToObject(creafb_chosenFileTextfield, commonVars.temp_changing_object));
    }

    public virtual void setfiletexture(string path, GameObject go)
    {
        Debug.Log("setfiletexture: " + path);
        // Takes an explicit path and target instead of the dialog field and the shared current
        // object.
        StartCoroutine_Auto(setFileTextureToObject(path, go));
    }

    //загрузка текстуриз файла
    public virtual IEnumerator setFileTextureToObject(string path, GameObject target)
    {
        Debug.Log("setFileTextureToObject");
        // A null path, an empty path or "cancel" in any letter case loads nothing and leaves the
        // object unchanged.
        if (path != null && path != string.Empty && path != string.Empty && !(path.ToLower() == "cancel"))
        {
            object_properties op = (object_properties)target.GetComponent("object_properties");
            // Same one-time capture of the original textures as in setStandardTextureToObject, so
            // a file texture can also be undone.
            if (op.previous_standard_textures == null)
            {
                op.previous_standard_textures = new UnityScript.Lang.Array();
                foreach (Transform child in target.transform)
                {
                    try
                    {
                        if (child.name != "3d_selection_cube")op.previous_standard_textures.Add(child.GetComponent<Renderer>().material.mainTexture);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            // The path is recorded before the load finishes, so it is set even if the load reports
            // an error.
            op.texture_from_disk_path = path;
            //carga imagen
            string url = path;
            if (commonVars.mobile == false)url = "file://localhost/" + url.Replace("\\", "/");
            else {
                url = "file://" + url.Replace("\\", "/");
            }
            WWW www = null;
            Debug.Log("LOADING IMAGE. URL:" + url);
            www = new WWW(url);
            // The coroutine is suspended here until the request completes.
            yield return www;
            Debug.Log("www:" + www.error);
            if (www.error != null && www.error != string.Empty)
            {
                // Only an alert is shown; the code below still runs on the result.
                alert(Localization.usr_brokentexturesalert);
            }

            Texture2D downloaded = www.texture;
            // The pixels are copied into a new texture named after the path.
            // setStandardTextureToObject reads that name back when this texture is later chosen
            // from the custom grid.
            Texture2D newtex = new Texture2D(downloaded.width, downloaded.height);
            newtex.name = path;
            newtex.SetPixels(downloaded.GetPixels());
            newtex.Apply();
            Destroy(downloaded);
            www.Dispose();

            // Images larger than 256 pixels in either dimension are passed to imgEdit.resize with
            // a 256 by 256 size.
            if (newtex.width > 256 || newtex.height > 256) imgEdit.resize(newtex, 256, 256, true, true);
            // если необходимо ужать картинку до 256пкс. Не делать этого было-бы верхом безответственности.

            createPrimitivesClass.texturizeObject(target, newtex);
            op.object_texture = newtex;
            // Every loaded file is appended to the custom texture grid, so the grid grows with
            // each load.
            icongrid_textures_grid_custom_icons = (Texture2D[])CommonUtils.pushToBuiltinArray(icongrid_textures_grid_custom_icons, newtex);
        }
    }
    //Функция для просмотра картинок. Снабжена окончанием. Необходимо дождаться загрузки  - yield return StartCoroutine_Auto(loadImageYield(путь, Текстура2D));
    public virtual IEnumerator loadImageYield(string url, Texture2D target)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            url = "file://" + url.Replace("\\", "/");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            url = url.Replace("\\", "/");
        }
        else
        {
            url = "file://localhost/" + url.Replace("\\", "/");
        }
        WWW www = null;
        Debug.Log("LOADING IMAGE. URL:" + url);
        www = new WWW(url);
        yield return www;
        Debug.Log("www:" + www.error);

        // target is a by-value parameter, so the image is copied into the caller's texture.
        Texture2D loaded = www.texture;
        // Resizing first lets the SetPixels array match the texture size.
        target.Resize(loaded.width, loaded.height);
        target.SetPixels(loaded.GetPixels());
        target.Apply();
        Destroy(loaded);
        www.Dispose();
    }

    //get photo from webcam and container
    public virtual void finalizeWebcamTexture(){
                    
        // Does nothing unless the webcam preview from custom grid index 0 is running.
        if(WebCamHelper.camIsPlaying){
            playSound(4);
			string realPath = this.getHouseplanPath("Textures");

			string saveto = realPath + "/";
			// The name joins the time and a random number from 1 to 9999. For example, 14:05:09
			// and 42 give "Tex_14_05_0942.jpg".
			saveto = saveto + "Tex" + System.DateTime.Now.ToString("_HH_mm_ss") +
					Random.Range(1, 10000) +
					".jpg";
			
			// The frame is brightened by a factor of 1.5 before it is saved.
			WebCamHelper.SaveTextureToFile_PNG_or_JPG(imgEdit.brightness(WebCamHelper.takePictureFromCamera(), 1.5f), saveto);
			
			object_properties obprop = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
			obprop.texture_from_disk_path = saveto;

            // The saved file is reloaded through the normal file path, so the object ends up with
            // the downscaled file copy, which is also added to the custom grid.
            StartCoroutine_Auto(setFileTextureToObject(saveto, commonVars.temp_changing_object));
        }
    }
	
	/// <summary>
	/// Saves the cropped image in the same way as a webcam capture, but with no brightening and no
	/// camera check.
	/// </summary>
	public virtual void finalizeCroppedTexture(Texture2D cropped_tex)
	{
			
		string realPath = this.getHouseplanPath("Textures");

		string saveto = realPath + "/";
		saveto = saveto + "Tex" + System.DateTime.Now.ToString("_HH_mm_ss") +
				Random.Range(1, 10000) +
				".jpg";
		
		WebCamHelper.SaveTextureToFile_PNG_or_JPG(cropped_tex, saveto);
		
		object_properties obprop = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
		obprop.texture_from_disk_path = saveto;

		StartCoroutine_Auto(setFileTextureToObject(saveto, commonVars.temp_changing_object));
	}

    //recover prev texture
    public virtual void recoverStandardObjectTexture()
    {
        object_properties obprop = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
        if (obprop.previous_standard_textures != null)
        {
            int i = 0;
            // Objects tagged "wallsQuad" have their own texture cleared instead of having child
            // textures restored.
            if (commonVars.temp_changing_object.tag != "wallsQuad")
            {
                foreach (Transform child in commonVars.temp_changing_object.transform)
                {
                    try
                    {
                        if (child.name != "3d_selection_cube")
                        {
                            // i advances only after an assignment, so children skipped during
                            // capture are also skipped here and the list stays aligned.
                            child.GetComponent<Renderer>().material.mainTexture = (Texture)obprop.previous_standard_textures[i];
                            i++;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            else commonVars.temp_changing_object.GetComponent<Renderer>().material.mainTexture = null;
            // Setting the list to null lets the next texture change capture fresh originals.
            obprop.previous_standard_textures.Clear();
            obprop.previous_standard_textures = null;
        }
        // Tiling, sliders and the texture flags are reset even when no originals were saved.
        createPrimitivesClass.changeTextureTilingOfObject(commonVars.temp_changing_object, 1, 1);
        obprop.tiling_slider_w = 100;
        obprop.tiling_slider_h = 100;
        obprop.nonstandard_texture_used_now = false;
        obprop.nonstandard_texture_number = -1;
    }

    //texture tiling sliders setting
    public virtual void setTilingSliders()
    {
        // If the current object or its properties are missing, the empty catch leaves the slider
        // values as they were.
        try
        {
            object_properties properties = (object_properties)commonVars.temp_changing_object.GetComponent("object_properties");
            float tilingW = properties.tiling_slider_w;
            float tilingH = properties.tiling_slider_h;
            creagui_sv_cur_texture_tiling_slider_w = tilingW;
            creagui_sv_cur_texture_tiling_slider_h = tilingH;
            // Both pairs of slider fields get the same values.
            creagui_sv_cur_texture_tiling_slider_w_c93990 = tilingW;
            creagui_sv_cur_texture_tiling_slider_h_c93990 = tilingH;
        }
        catch (System.Exception)
        {
        }
    }

    //1cm cube and cylinder creation functions
    public virtual void size_cubes_create_box()
    {
        // Both sizing helpers pass no name, so the size comes from the shared temp values that the
        // change_create_sizing_box_temp methods set.
        size_cubes_create("1cm_Cube", null);
    }
    public virtual void size_cubes_create_cylinder()
    {
        size_cubes_create("1cm_Cylinder", null);
    }
    public virtual GameObject size_cubes_create(string what, string newName__be_accurate_with_it)
    {   
        // Index -1 means no undo entry, no sound and no overlap shift, as in addFurniture.
        GameObject go = addFurniture(-1, what);
        if (newName__be_accurate_with_it != null)
        {
            // The name must follow addFurniture's "prefix|x|y|z|" format. Each size is divided by
            // 0.02, so "s-1_p4|0.5|0.3|0.2|" gives l=25, h=15, w=10. These values overwrite the
            // shared temp sizes.
            string[] name_components = newName__be_accurate_with_it.Split(char.Parse("|"));
            commonVars.create_sizing_box_temp_l = float.Parse(name_components[1]) / 0.02f;
            commonVars.create_sizing_box_temp_h = float.Parse(name_components[2]) / 0.02f;
            commonVars.create_sizing_box_temp_w = float.Parse(name_components[3]) / 0.02f;
        }
        if (what == "1cm_Cube")
        {
            if (newName__be_accurate_with_it != null)go.name = newName__be_accurate_with_it;
            // The cube is scaled as a whole and its child colliders are rebuilt. For the cylinder
            // below, only the first child is scaled.
            createPrimitivesClass.changeObjectScelation(go, commonVars.create_sizing_box_temp_l, commonVars.create_sizing_box_temp_h, commonVars.create_sizing_box_temp_w);
            createPrimitivesClass.setMeshCollidersToChildrenFor1cmCube(go, commonVars.create_sizing_box_temp_l, commonVars.create_sizing_box_temp_h, commonVars.create_sizing_box_temp_w);
        }
        else createPrimitivesClass.changeObjectScelation(go.transform.GetChild(0).gameObject, commonVars.create_sizing_box_temp_l, commonVars.create_sizing_box_temp_h, commonVars.create_sizing_box_temp_w);
        Vector3 newPosition = go.transform.position;
        // The object is raised by half of the scaled bounds height after scaling.
        newPosition.y = go.transform.position.y + go.GetComponent<Collider>().bounds.size.y / 2;
        go.transform.position = newPosition;
        if (newName__be_accurate_with_it == null)
        {
            if (go.GetComponent<Collider>() != null)
            {
                // The prefix before the first '|' is kept, and the sizes are rewritten as bounds
                // times local scale.
                string first_part = go.name.Substring(0, go.name.IndexOf("|"));
                go.name = first_part + "|" + go.GetComponent<Collider>().bounds.size.x * go.transform.localScale.x + "|" + go.GetComponent<Collider>().bounds.size.y * go.transform.localScale.y + "|" + go.GetComponent<Collider>().bounds.size.z * go.transform.localScale.z + "|";
            }
        }
        else
        {
            // A given name is kept exactly, so restoring the same name again parses the same
            // sizes.
            go.name = newName__be_accurate_with_it;
        }
        object_properties op = go.GetComponent("object_properties") as object_properties;
        // The footprint is read after scaling, so it matches the final size.
        op.collider_size_x = go.GetComponent<Collider>().bounds.size.x;
        op.collider_size_z = go.GetComponent<Collider>().bounds.size.z;
        return go;
    }
    /// <summary>
    /// Sets one of the temp sizes that size_cubes_create uses when it is called without a name.
    /// </summary>
    public virtual void change_create_sizing_box_temp_l(float size)
    {
        commonVars.create_sizing_box_temp_l = size;
    }
    public virtual void change_create_sizing_box_temp_w(float size)
    {
        commonVars.create_sizing_box_temp_w = size;
    }
    public virtual void change_create_sizing_box_temp_h(float size)
    {
        commonVars.create_sizing_box_temp_h = size;
    }
    public virtual void change_create_sizing_box_temp_all(float size)
    {
        commonVars.create_sizing_box_temp_l = size;
        commonVars.create_sizing_box_temp_w = size;
        commonVars.create_sizing_box_temp_h = size;
    }

    //rect diagonal
    public virtual float rectDiagonal(Rect r)
    {
        // Uses width and height as a second point. For example, x=1, y=1, width=4, height=5 gives
        // sqrt(9+16)=5.
        return Mathf.Sqrt(Mathf.Pow(Mathf.Abs(r.x - r.width), 2f) + Mathf.Pow(Mathf.Abs(r.y - r.height), 2f));
    }  
    //abs val
    public virtual int module(int value)
    {
        // Zero gives zero. For int.MinValue, the negation wraps back to int.MinValue in the
        // default unchecked context.
        return value <= 0 ? value * -1 : value;
    }
    //walk mode on-off
    public virtual void walkMode()
    {
        createPrimitivesClass.deselect_all();
        // Walk mode always starts from the 3D view.
        if (commonVars.mode2d) toggle_2D_3D_mode();
        if (commonVars.walkmode == false)
        {
            Vector3 camGroupPosition = commonVars.full_cam_group.transform.position;
            // The main camera is turned off so the spawned controller's view is the one used.
            maincamera.active = false;
            if (commonVars.mobile)
            {

                fpsmobile = (GameObject)Instantiate(Resources.Load("FPS_controller/fps mobile controller"));
                fpsmobile.active = true;
                // The mobile controller is not positioned here; the trigger flag is set instead.
                changeFPSPositionWalkModeTrigger = 1;
				
            }
            else
            {
                
                fpsPC = (GameObject)Instantiate(Resources.Load("FPS_controller/fps pc controller"));
                
                Vector3 fpsPosition = fpsPC.transform.position;
                fpsPosition.x = camGroupPosition.x;
                fpsPC.transform.position = fpsPosition;
                // x and z are copied from the camera group and y stays at the prefab's height.
                fpsPosition = fpsPC.transform.position;
                fpsPosition.z = camGroupPosition.z;
                fpsPC.transform.position = fpsPosition;
                // The controller is moved in -0.2 steps along x so that it starts outside
                // furniture.
                CommonUtils.moveGameObjectOutOfIntersectObjects(fpsPC, "createdObjects", "x", -0.2f);
                fpsPC.active = true;
            }
            commonVars.walkmode = true;
			
        	elswitcher_close_walk_mode_btn = true;
			
        }
        else
        {
            walkModeOff();
        }
    }

    //walk mode off
    public virtual void walkModeOff()
    {
        // The close button is hidden even when walk mode was not active.
        elswitcher_close_walk_mode_btn = false;

        if (commonVars.walkmode)
        {

            commonVars.walkmode = false;
            // The controller to destroy is chosen by the mobile flag, so the flag must not change
            // between turning walk mode on and off.
            if (commonVars.mobile)
            {
                fpsmobile.active = false;
                Destroy(fpsmobile);
            }
            else
            {
                fpsPC.active = false;
                Destroy(fpsPC);
            }

            maincamera.active = true;
        }

    }
    //add furniture btn
    public virtual void addFurnitureButtonClick()
    {
        
		if(commonVars.walkmode)walkModeOff();
		// The basic licence goes to frame 5 instead of the furniture frame.
		if(commonVars.vertionLic == "basic"){
			gotoAndStop(5);
		} else {
			gotoAndStop(2);		
			commonVars.lastWallsTransparency = commonVars.wallsAreTransparent; //04.08.2012 automatic 3d walls off/on on 2 3d mode change
			// The previous wall state is saved first so it can be restored later, and then walls
			// are made transparent if they are not already.
			if (commonVars.wallsAreTransparent == false)toggleWallsTransparency();
		}
		
		elswitcher_templates_wnd = false;
		close_gui_dialogs();
    }
}
