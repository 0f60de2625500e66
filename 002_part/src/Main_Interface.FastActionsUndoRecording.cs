/*
 * Runs the fast-action menu for the selected scene object, the snapshot-based undo history, and
 * the recording and upload of user sessions, plus the top-panel and back-button handlers.
 * updateFastActionMenu2 fills creagui_list_fast_actions_list_array with labels chosen by the first
 * selected object's tag. fastAction later receives one of those labels and dispatches on the same
 * string. Before each fast action, updateUndoHistory stores a serialized copy of the project, and
 * undo reopens these copies by walking back through commonVars.undoHistoryArray with
 * currentUndoPos. Most handlers log to clicks_array through record_click; finishRecord packs those
 * logs, a project copy and a screenshot into one .ssz file, and sendRecord uploads such files over
 * FTP.
 */
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System;

public partial class Main_Interface : MonoBehaviour
{
    /// <summary>
    /// Dispatches on the label text itself, so item must equal one of the Localization strings or
    /// literal entries that updateFastActionMenu2 put into the list; id is not read.
    /// </summary>
    public virtual void fastAction(int id, string item)
    {
        // item - выбранный пункт в листбоксе действий
        // id - его номер

        record_click("fastAction", item);

        // The project is snapshotted before the action changes anything, so one undo step returns
        // to the state just before this action.
        updateUndoHistory();

        GameObject selected_go;

        // Starts from the object remembered by updateFastActionMenu2, so an action still has a
        // target when the selection has been cleared since the menu was built.
        selected_go = last_go;

        if(commonVars.selectedObjects.Count > 0)
        {
            // The first selected object also becomes commonVars.temp_changing_object, which is the
            // object that the place-on-surface, rise and sink branches move.
            commonVars.temp_changing_object = commonVars.selectedObjects[0] as GameObject;
            selected_go = commonVars.temp_changing_object;
        }

        // Only the y Euler angle is changed, so the object turns about the vertical axis and keeps
        // its tilt. For example, y 30 becomes 210; y 270 becomes 450, which is the same rotation
        // as 90.
        if(item == Localization.usr_rotate180)
        {
            if(selected_go.tag == "createdObjects")
            {
                Quaternion rotation;
                Vector3 euler;

                rotation = selected_go.transform.rotation;
                euler = rotation.eulerAngles;
                euler.y = selected_go.transform.rotation.eulerAngles.y+180;
                rotation.eulerAngles = euler;
                selected_go.transform.rotation = rotation;
            }
        }
        else if(item == Localization.usr_rotate90)
        {
            if(selected_go.tag == "createdObjects")
            {
                Quaternion rotation;
                Vector3 euler;

                rotation = selected_go.transform.rotation;
                euler = rotation.eulerAngles;
                euler.y = selected_go.transform.rotation.eulerAngles.y+90;
                rotation.eulerAngles = euler;
                selected_go.transform.rotation = rotation;
            }
        }
        else if(item == Localization.usr_placetocenter)
        {

        }
        else if(item == Localization.usr_placetocorner)
        {
            // Falls through when no branch matches, so an unknown label runs nothing beyond the
            // click record and the undo snapshot already taken.
            placeObjectToNearestCorner(selected_go);
        }
        else if(item == Localization.usr_placeonsurface)
        {
            float oldY;

            // The height is saved outside the try so that the catch can put the object back if the
            // search or the bounds lookup fails.
            oldY = commonVars.temp_changing_object.transform.position.y;

            try
            {
                float minDistance;
                GameObject objectForBounds;

                float distance;
                GameObject[] allObjects;

                float supportHeight;
                float objectHeight;
                float newY;

                Vector3 position;

                minDistance = float.PositiveInfinity;

                objectForBounds = null;

                allObjects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));

                foreach(GameObject candidate in allObjects)
                {
                    if(candidate.tag == "createdObjects" && candidate != commonVars.temp_changing_object)
                    {
                        // Picks the support by Manhattan distance in the horizontal plane and
                        // ignores height. Example: with the object at x=0, z=0, a candidate at (1,
                        // 2) scores 3 and one at (2, 0) scores 2, so the second one is chosen.
                        distance = Mathf.Abs(commonVars.temp_changing_object.transform.position.x-candidate.transform.position.x)+Mathf.Abs(commonVars.temp_changing_object.transform.position.z-candidate.transform.position.z);
                        if(distance < minDistance)
                        {
                            minDistance = distance;
                            objectForBounds = candidate;
                        }
                    }
                }

                // If no other createdObjects object exists, objectForBounds is still null here and
                // the exception sends control to the catch, which restores oldY.
                supportHeight = objectForBounds.GetComponent<Collider>().bounds.size.y;
                objectHeight = commonVars.temp_changing_object.GetComponent<Collider>().bounds.size.y;

                // Uses bounds sizes, not positions, so the centre is set to the support's height
                // plus half the object's own height. Example: a 0.8 support and a 0.4 object give
                // y = 1.0, so the bottom rests at 0.8 when the support stands on y = 0.
                newY = supportHeight+(objectHeight/2);

                position = commonVars.temp_changing_object.transform.position;
                position.y = newY;
                commonVars.temp_changing_object.transform.position = position;
            }
            catch(System.Exception)
            {
                if(commonVars.temp_changing_object != null)
                {
                    Vector3 position;

                    position = commonVars.temp_changing_object.transform.position;
                    position.y = oldY;
                    commonVars.temp_changing_object.transform.position = position;
                }
            }
        }
        else if(item == Localization.usr_rise)
        {
            // The number entered in the dialog is passed to moveUpObjectOnDistance, which scales
            // it by commonVars.scelation before adding it to the height of temp_changing_object.
            enterNumDialog("Введите высоту (в сантиметрах)",string.Empty,new CompilerGenerated.MoveUpCallback(moveUpObjectOnDistance));
        }
        else if(item == Localization.usr_sink)
        {
            moveDownObjectToTheFloor();
        }
        else if(item == Localization.usr_placebypushing)
        {

        }
        else if(item == Localization.usr_cantseeselected)
        {

        }
        else if(item == Localization.usr_selectprevious)
        {
            // With a selection present, up to three history steps are taken, so that restoring the
            // object that is already selected does not count as a change. The loop stops once the
            // first selected object differs from the one saved before.
            if(commonVars.selectedObjects.Count > 0)
            {
                object firstSelected;

                firstSelected = commonVars.selectedObjects[0];

                selectLastObject();

                // RuntimeServices.EqualityOperator compares the two untyped list entries with the
                // Boo runtime's equality rules.
                if(RuntimeServices.EqualityOperator(firstSelected,commonVars.selectedObjects[0]))
                {
                    selectLastObject();
                }

                if(RuntimeServices.EqualityOperator(firstSelected,commonVars.selectedObjects[0]))
                {
                    selectLastObject();
                }
            }
            else
            {
                selectLastObject();
            }
        }
        else if(item == Localization.usr_surroundwithchairs)
        {
            GameObject chair;
            // Each chair is created with addFurniture and then given the table's x and z, keeping
            // the chair's own y, before its random offset is added. Random.Range with int bounds,
            // as in the rotation steps, returns 0 to 9. With float bounds it returns 0 to 0.4.
            chair = addFurniture(-1,"stul/s0");
            {
                Vector3 position = chair.transform.position;
                position.x = selected_go.transform.position.x;
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                position.z = selected_go.transform.position.z;
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                // This chair ends up 1.6 to 2.0 units along +x and up to 0.4 along +z from the
                // table. It is then turned 90 to 99 degrees the other way.
                position.x = chair.transform.position.x+(1.6f+UnityEngine.Random.Range(0,0.4f));
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                position.z = chair.transform.position.z+UnityEngine.Random.Range(0,0.4f);
                chair.transform.position = position;
            }
            {
                Quaternion rotation = chair.transform.rotation;
                Vector3 euler = rotation.eulerAngles;
                euler.y = chair.transform.rotation.eulerAngles.y-(90+UnityEngine.Random.Range(0,10));
                rotation.eulerAngles = euler;
                chair.transform.rotation = rotation;
            }


            chair = addFurniture(-1,"stul/s1");
            {
                Vector3 position = chair.transform.position;
                position.x = selected_go.transform.position.x;
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                position.z = selected_go.transform.position.z;
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                // This chair ends up 1.8 to 2.2 units along +z and is turned 180 to 189 degrees.
                position.z = chair.transform.position.z+(1.8f+UnityEngine.Random.Range(0,0.4f));
                chair.transform.position = position;
            }
            {
                Quaternion rotation = chair.transform.rotation;
                Vector3 euler = rotation.eulerAngles;
                euler.y = chair.transform.rotation.eulerAngles.y+(180+UnityEngine.Random.Range(0,10));
                rotation.eulerAngles = euler;
                chair.transform.rotation = rotation;
            }

            chair = addFurniture(-1,"stul/s0");
            {
                Vector3 position = chair.transform.position;
                position.x = selected_go.transform.position.x;
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                position.z = selected_go.transform.position.z;
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                // Subtracting (1.3 - r) with r in 0..0.4 moves this chair 0.9 to 1.3 units along
                // -z and, on the next step, the same range along -x. This puts it on the diagonal,
                // where the 45 to 54 degree turn applies.
                position.z = chair.transform.position.z-(1.3f-UnityEngine.Random.Range(0,0.4f));
                chair.transform.position = position;
            }
            {
                Vector3 position = chair.transform.position;
                position.x = chair.transform.position.x-(1.3f-UnityEngine.Random.Range(0,0.4f));
                chair.transform.position = position;
            }
            {
                Quaternion rotation = chair.transform.rotation;
                Vector3 euler = rotation.eulerAngles;
                euler.y = chair.transform.rotation.eulerAngles.y+(45+UnityEngine.Random.Range(0,10));
                rotation.eulerAngles = euler;
                chair.transform.rotation = rotation;
            }
            playSound(2);
        }
        else if(item == Localization.usr_randtexture)
        {
            if(selected_go.tag == "wallsQuad")
            {
                // The int Range excludes its upper bound, so walls get a standard texture index
                // from 56 to 94.
                setStandardTextureToObject(UnityEngine.Random.Range(56,95));
                object_properties wallProperties = (object_properties)selected_go.GetComponent("object_properties");
                // The tiling sliders are kept at 100 times the tiling value passed to
                // changeTextureTilingOfObject: 200 for 2 here and 30 for 0.3 on floors. This keeps
                // the property panel consistent with the applied tiling.
                wallProperties.tiling_slider_w = 200;
                wallProperties.tiling_slider_h = 200;
                createPrimitivesClass.changeTextureTilingOfObject(selected_go,2,2);
            }
            else if(selected_go.tag == "floor" || selected_go.tag == "autofloor")
            {
                int[] floorTextures;
                object_properties op = (object_properties)selected_go.GetComponent("object_properties");
                op.tiling_slider_w = 30;
                op.tiling_slider_h = 30;
                floorTextures = new int[] {5,10,15,9};
                // Range(0, Length) over an int array gives an index from 0 to 3, so each of the
                // four listed textures can be picked.
                setStandardTextureToObject(floorTextures[UnityEngine.Random.Range(0,floorTextures.Length)]);
                createPrimitivesClass.changeTextureTilingOfObject(selected_go,0.3f,0.3f);
            }
        }
        else if(item == Localization.usr_objectinfo) 
        {
            Mesh mesh;
            Collider collider;
            // The mesh is read from the first child's MeshFilter, so this expects the object's
            // geometry to sit on child 0. Mesh.triangles holds three indices per triangle, so the
            // logged tris value is the index count.
            mesh = ((MeshFilter)selected_go.transform.GetChild(0).GetComponent(typeof(MeshFilter))).mesh;
            collider = selected_go.GetComponent<Collider>();
            log(" Name:"+selected_go.name+"\n verts:"+mesh.vertices.Length+"\n tris:"+mesh.triangles.Length+"\n normals:"+mesh.normals.Length+"\n uvs:"+mesh.uv.Length+"\n collider.bounds.size:"+collider.bounds.size+"\n transform.scale:"+selected_go.transform.localScale);
            elswitcher_log_wnd = true;
        }
        else if(item == Localization.usr_generatefloor)
        {
            elswitcher_generate_floor_wnd = true;
        }
        else if(item == "makeAndroidPurchase(chairs)")
        {
            makeAndroidPurchase("chairs");
        }
        else if(item == "makeAndroidPurchase("+commonVars.second_saving_str+")")
        {
            // The label is built at compare time from commonVars.second_saving_str, so it matches
            // only a menu entry built from the same current value.
            makeAndroidPurchase(commonVars.second_saving_str);
        }
        else if(item == "SPLIT SESSION 1.SSZ")
        {
            // Splits the joined file Sessions/1.ssz into the Sessions folder; the menu offers this
            // entry only when elswitcher_element214 is set and nothing is selected.
            CommonUtils.splitJoinedFile(getHouseplanPath("Sessions")+"/1.ssz",getHouseplanPath("Sessions"));
        }

    }

    /// <summary>
    /// Rebuilds the fast-action labels for the first selected object; the strings added here are
    /// the same ones fastAction compares against.
    /// </summary>
    public virtual void updateFastActionMenu2()
    {
        ArrayList actions;
        actions = new ArrayList();

        if(commonVars.selectedObjects.Count > 0)
        {

            GameObject go;
            go = commonVars.selectedObjects[0] as GameObject;

            object_properties op;
            op = (object_properties)go.GetComponent<object_properties>();

            // Furniture actions need a createdObjects object whose name does not start with
            // floorppp and that has object_properties. If the component is missing, the branch
            // adds nothing and the tag test stops the wall and floor branches too.
            if(go.tag == "createdObjects" && !go.name.StartsWith("floorppp") )
            {
                if(op != null) 
                {
                    actions.Add(Localization.usr_rotate180);
                    actions.Add(Localization.usr_rotate90);    

                    // The chair action is offered only for assets whose path contains stoli/.
                    if(op.object_asset_path.Contains("stoli/")) actions.Add(Localization.usr_surroundwithchairs);

                    actions.Add(Localization.usr_rise);
                    actions.Add(Localization.usr_sink);
                    actions.Add(Localization.usr_placeonsurface);
                }
            }
            else if(go.tag == "wallsQuad")
            {
                actions.Add(Localization.usr_randtexture);
            }
            else if(go.tag == "floor" || go.tag == "autofloor")
            {
                actions.Add(Localization.usr_randtexture);
            }           
            // Stored for fastAction, which falls back to this object when the selection is empty
            // at the time the action is chosen.
            last_go = go;
        }
        else
        {
            if(commonVars.enable_test_funcs_floorGeneration_and_square_calculating && settings.squaresLabelsTextArr.Count > 0) actions.Add(Localization.usr_generatefloor);
            if(elswitcher_element214) actions.Add("SPLIT SESSION 1.SSZ"); // выводим только если был установлен флаг
        }

        // Offered whenever selection history exists, with or without a current selection.
        if(commonVars.lastSelectedObjects.Count > 0) actions.Add(Localization.usr_selectprevious);

        // The list widget reads a string array, so the ArrayList is converted once here after all
        // entries are added.
        creagui_list_fast_actions_list_array = CommonUtils.ArrayListToStringArray(actions);
    }

    //статический вариант
    public static void updateFastActionMenu()
    {
        // BroadcastMessage calls updateFastActionMenu2 on every component of full_cam_group and
        // its children that has that method. This lets static code reach the instance method.
        commonVars.full_cam_group.BroadcastMessage("updateFastActionMenu2");
    }

    //статический вариант
    public static void updateUndoHistory1()
    {
        // Reaches the instance method updateUndoHistory from static code by broadcast to
        // full_cam_group and its children.
        commonVars.full_cam_group.BroadcastMessage("updateUndoHistory");
    }

    public virtual void moveUpObjectOnDistance(float distance)
    {
        try
        {
            Vector3 position;

            position = commonVars.temp_changing_object.transform.position;
            // distance comes from the height dialog and is multiplied by commonVars.scelation
            // before it is added to y.
            position.y = commonVars.temp_changing_object.transform.position.y+(distance*commonVars.scelation);
            commonVars.temp_changing_object.transform.position = position;
        }
        catch(System.Exception)
        {
            // Any failure, such as a null temp_changing_object, is only logged, and the position
            // is left as it was.
            UnityEngine.Debug.Log("moveUpObjectOnDistance() EXCEPTION! distance:"+distance+"  commonVars.temp_changing_object:"+commonVars.temp_changing_object);
        }
    }

    public virtual void moveDownObjectToTheFloor()
    {
        try
        {
            Vector3 position;

            position = commonVars.temp_changing_object.transform.position;
            // Setting the centre to half the collider's height puts the bottom at y = 0 for an
            // object whose pivot is at the centre of its bounds. Example: a height of 0.9 gives y
            // = 0.45.
            position.y = commonVars.temp_changing_object.GetComponent<Collider>().bounds.size.y/2;
            commonVars.temp_changing_object.transform.position = position;
        }
        catch(System.Exception)
        {
            UnityEngine.Debug.Log("moveDownObjectToTheFloor() EXCEPTION! commonVars.temp_changing_object:"+commonVars.temp_changing_object);
        }
    }

    /// <summary>
    /// Restores the newest entry in commonVars.lastSelectedObjects as the only selection.
    /// Manipulators are switched off first, and the camera is recentred when
    /// cam_to_object_when_selecting is set.
    /// </summary>
    public virtual void selectLastObject()
    {
        if(commonVars.lastSelectedObjects.Count > 0)
        {
            createPrimitivesClass.deselect_all();

            translateManipulatorClass.toggleTranslManip("off");
            rotateManipulatorClass.toggleRotateManip("off");

            createPrimitivesClass.selectObject(commonVars.lastSelectedObjects[commonVars.lastSelectedObjects.Count-1] as GameObject,false);
            if(commonVars.cam_to_object_when_selecting) createPrimitivesClass.cameraGroupToCenterOfSelected(null);

            // Two entries are removed from the end after the selection is made, so each call moves
            // the history back by two list positions.
            commonVars.lastSelectedObjects.RemoveAt(commonVars.lastSelectedObjects.Count-1);
            commonVars.lastSelectedObjects.RemoveAt(commonVars.lastSelectedObjects.Count-1);
        }
    }


    // For undo actions!

    public virtual void undo()
    {
        if(commonVars.useUndoHistory)
        {
            // currentUndoPos is 0 or negative and counts back from the newest snapshot. Example
            // with 3 snapshots: pos 0 opens index 2, pos -1 opens index 1, and at pos -2 the test
            // 2 < 2 fails, so index 0 is never reopened.
            if((currentUndoPos*-1) < commonVars.undoHistoryArray.Count-1)
            {
                openProject("",(string)commonVars.undoHistoryArray[commonVars.undoHistoryArray.Count-1+currentUndoPos]);
                currentUndoPos--;
            }
        }
    }

    public virtual void updateUndoHistory()
    {
        print("updateUndoHistory()");

        if(commonVars.useUndoHistory)
        {
            // After one or more undos, the next snapshot overwrites a slot instead of growing the
            // list, and currentUndoPos moves one step back toward 0.
            if(currentUndoPos < 0)
            {
                // The overwrite callback reads currentUndoPos when it runs. If save_string calls
                // it before returning, the slot is Count+pos before the increment: with Count 3
                // and pos -2, that is index 1. If the callback runs later, it sees the incremented
                // value.
                OpenSaveProject.save_string(new CompilerGenerated.StringCallback(updateUndoHistory_overwrite));
                currentUndoPos++;
            }
            else
            {
                OpenSaveProject.save_string(new CompilerGenerated.StringCallback(updateUndoHistory_append));
            }
        }

    }

    public virtual void updateUndoHistory_overwrite(string projectData)
    {
        // currentUndoPos must be negative here, or the index would be Count or larger.
        commonVars.undoHistoryArray[commonVars.undoHistoryArray.Count+currentUndoPos] = projectData;
    }

    public virtual void updateUndoHistory_append(string projectData)
    {
        commonVars.undoHistoryArray.Add(projectData);
    }


    // For image loading

    public virtual void recieveImageLoadingResult(string result)
    {
        UnityEngine.Debug.Log("recieveImageLoadingResult:"+result);

        // result is a file path, an empty string for nothing chosen, or the marker <!error!>. Only
        // a path starts loading the texture onto temp_changing_object, and an empty string does
        // nothing.
        if(result != string.Empty && result != "<!error!>")
        {
            StartCoroutine_Auto(setFileTextureToObject(result,commonVars.temp_changing_object) );
        }

        if(result == "<!error!>") 
        {
            alert(Localization.usr_cantloadpicalert);
        }
    }

    public virtual void sendRecord()
    {
        // Same as sendRecord(false): files go to the Sessions/ remote folder, and the success flag
        // is discarded.
        sendRecord(false);
    }

    public virtual bool sendRecord(bool isMail)
    {
        if(commonVars.sendRecords_useLogSystem)
        {
            // Without logging enabled or an internet connection, nothing is sent and false is
            // returned.
            if(WebUtility.checkInternetConnection())
            {
                bool isSendingFinished;
                string path;
                string[] files;

                path = getHouseplanPath("Sessions");

                files = CommonUtils.getFilesInDirAsArray(path,".ssz","path");
                isSendingFinished = false;

                if(files.Length > 0)
                {
                    // The FTP client is created only when needed, with credentials read from
                    // PlayerPrefs, and is dropped after the loop so that each call builds a new
                    // one.
                    if(ftpClient == null) ftpClient = new ftp("ftp://sessions.example/",PlayerPrefs.GetString("sessions_ftp_user"),PlayerPrefs.GetString("sessions_ftp_password"));

                    for(int i = 0; i < files.Length; i++)
                    {
                        string filepath;
                        string filenameWithExt;
                        string folderfrom;

                        filepath = files[i];

                        filenameWithExt = CommonUtils.getFileNameWithExtFromPath(filepath);
                        folderfrom = null;

                        if(isMail) folderfrom = "Mail/";
                        else folderfrom = "Sessions/";

                        // The remote path keeps the local file name and adds Mail/ or Sessions/ in
                        // front, depending on isMail.
                        isSendingFinished = ftpClient.upload(folderfrom+filenameWithExt,filepath);

                        // A local file is deleted only after its own upload succeeds, so files
                        // that failed stay on disk for a later call.
                        if(isSendingFinished) System.IO.File.Delete(filepath);
                    }
                }

                ftpClient = null;

                // Reflects only the last file's upload. Example: if the first of two uploads fails
                // and the second succeeds, the method returns true. With no files it returns
                // false.
                return isSendingFinished;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    public virtual void record_click(string func_name, object extra_parameter)
    {
        string[] record;
        // Each record is four strings: action name, extra value, incremental_time_from_start and
        // real time since startup. extra_parameter must not be null, because ToString is called on
        // it.
        record = new string[]{func_name,extra_parameter.ToString(),incremental_time_from_start.ToString(),Time.realtimeSinceStartup.ToString()};

        clicks_array.Add(record);
    }

    public virtual void record_gui_click(int gui_id)
    {
        string[] record;
        // GUI click records hold three fields: the GUI id and the two timestamps.
        record = new string[]{gui_id.ToString(),incremental_time_from_start.ToString(),Time.realtimeSinceStartup.ToString()};

        gui_clicks_array.Add(record);
    }

    public virtual void finishRecord(bool isMail, string email, string message)
    {
        // Empty arguments keep the previously stored email and message, so a later call can reuse
        // them.
        if(email != string.Empty) lastFeedbackEmail = email;
        if(message != string.Empty) lastFeedbackMessage = message;


        // When the message is to be sent by the email intent, the web POST is skipped.
        if(isMail && !send_with_gmail) // если сформированное письмо будем отправлять по gmail - то не отправляем сообщение с сайта
        {
            string[] postParameters;
            String escapedMessage;
            string[] postValues;

            postParameters = new string[]{"message","email","device_id","device_info"};

            escapedMessage = lastFeedbackMessage;
            // The message is not URL-escaped; quote, apostrophe, ampersand and question mark
            // become placeholder tokens instead. Example: Tom's "room"? becomes Tom|lquote|s
            // |quote|room|quote||question|.
            escapedMessage = escapedMessage.Replace("\"","|quote|").Replace("'","|lquote|").Replace("&","|amp|").Replace("?","|question|");

            postValues = new string[]{escapedMessage,WWW.EscapeURL(lastFeedbackEmail),WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier),WWW.EscapeURL(getAllSystemInfoAsSingleString())};

            WebUtility.send_POST_Request_WithoutReturn("http://feedback.example/houseplan/add_message.php",postParameters,postValues);
        }

        string timestamp;
        string path;
        string jsonFile;
        string projectFile;
        string htmlFile;
        string screenshotPath;
        string projectFileTempZ;
        string[] records;

        timestamp = CommonUtils.currentDateTimeString();

        path = getHouseplanPath("Sessions");
        jsonFile = path+"/"+timestamp+".ssn";
        projectFile = path+"/"+timestamp+".prj";
        htmlFile = path+"/"+timestamp+".html";

        System.IO.File.WriteAllText(htmlFile,getAllSessionInfoAsHTMLString(timestamp,clicks_array.Count));
        // Three click logs are stored in one file, separated by the [!clk_arr_splitter!] marker in
        // this order: clicks, GUI clicks, touches. Each log is packed by packClicksArray.
        System.IO.File.WriteAllText(jsonFile,packClicksArray(clicks_array)+"[!clk_arr_splitter!]"+packClicksArray(gui_clicks_array)+"[!clk_arr_splitter!]"+packClicksArray(touches_record_array));
        System.IO.File.WriteAllText(projectFile,OpenSaveProject.save_string_non_recursively());

        screenshotPath = null;

        // The second argument sets the thumbnail size passed to makeThumbnailScreenshotSession:
        // 900 for mail, 300 otherwise.
        if(isMail) screenshotPath = makeThumbnailScreenshotSession(timestamp,900);
        else screenshotPath = makeThumbnailScreenshotSession(timestamp,300);

        // The device identifier and !!! are put in front of the .ssz name, so the name does not
        // begin with the timestamp.
        projectFileTempZ = path+"/"+SystemInfo.deviceUniqueIdentifier+"!!!"+timestamp+".ssz";
        records = new string[]{jsonFile,screenshotPath,projectFile,htmlFile};

        // The four files of this record (<timestamp>.*) are packed. They are deleted only after
        // packing, so they end up inside the .ssz.
        CommonUtils.multipleFilesToSingleFile(path,timestamp+".*",projectFileTempZ);

        System.IO.File.Delete(jsonFile);
        System.IO.File.Delete(screenshotPath);
        System.IO.File.Delete(projectFile);
        System.IO.File.Delete(htmlFile);

        if(send_with_gmail)
        {
            // The packed .ssz is attached to an email intent, and the flag is reset so that only
            // this one record goes out by email.
            WebUtility.sendEmailIntentAndroidNative("feedback@houseplan.example",string.Empty,"Houseplan",new string[]{projectFileTempZ});
            send_with_gmail = false;
        }      
    }

    /// <summary>
    /// Joins fields with a backtick and records with a tilde. Example: records [a, b] and [c] give
    /// a`b~c, and an empty list gives an empty string.
    /// </summary>
    public virtual string packClicksArray(ArrayList clicks)
    {
        string result;
        result = string.Empty;

        for(int i = 0; i < clicks.Count; i++)
        {
            string recordText;
            string[] fields;

            if(i != 0)
            {
                result += "~";
            }

            fields = clicks[i] as string[];
            recordText = string.Empty;

            for(int fieldIndex = 0; fieldIndex < (fields).Length; fieldIndex++)
            {
                if(fieldIndex != 0)
                {
                    recordText += "`";
                }
                recordText += fields[fieldIndex];
            }

            result += recordText;
        }

        return result;
    }
    public virtual void change_mode_btn_CLICK()
    {
        record_click("change_mode_btn_CLICK",string.Empty);
        // An unfinished line is cancelled before the mode switch.
        if(addLineMode) cancelAddingLines();

        // Outside frame 1, walk mode and open windows are shut before toggle_2D_3D_mode runs.
        if(gui_current_frame != 1)
        {
            walkModeOff();
            elswitcher_templates_wnd = false;
            close_gui_dialogs();
        }

        toggle_2D_3D_mode();

        // A backup is made only when backups are enabled and the frame rate is above 18.
        if(commonVars.make_project_backups && commonVars.framerate > 18)
        {
            makeCurrentProjectBackup();
        }
    }
    public virtual void toggle_freeze_wnd_close_btn_CLICK()
    {
        if(elswitcher_toggle_freeze_wnd == true)
        {
            elswitcher_toggle_freeze_wnd = false;
            // The recorded value is the new state of the freeze window.
            record_click("toggle_freeze_wnd_close_btn_CLICK","false");
        }
        else
        {
            elswitcher_toggle_freeze_wnd = true;
            record_click("toggle_freeze_wnd_close_btn_CLICK","true");
        }
    }
    public virtual void menu_btn_CLICK(string button_type)
    {
        record_click("menu_btn_CLICK",button_type);
        // Each press flips the top panel between open and closed.
        if(elswitcher_toppanel_wnd == true)
        {
            elswitcher_toppanel_wnd = false;
        }
        else
        {
            elswitcher_toppanel_wnd = true;
        }
    }
    public virtual void back_btn_CLICK(string button_type)
    {
        record_click("back_btn_CLICK",button_type);
        log("back_btn_CLICK gui_current_frame:"+gui_current_frame);
        // Only the first matching case runs, so an open top panel is closed without going back a
        // screen. The exit dialog appears only when no earlier case matches.
        if(elswitcher_toppanel_wnd == true)
        {
            elswitcher_toppanel_wnd = false;
        }
        else if(gui_current_frame == 6 || gui_current_frame == 13)
        {
            // Frames 6 and 13 stop the webcam if it is running before returning to frame 0, and
            // turn off camera auto-rotation.
            if(WebCamHelper.camIsPlaying) WebCamHelper.stopCamera();
            gotoAndStop(0);
            commonVars.camera_auto_rotation_mode = false;
        }
        else if(gui_current_frame == 1)
        {
            if(addLineMode)
            {
                // On frame 1, back finishes a line in progress or cancels square drawing before it
                // would switch the 2D/3D mode.
                addLine();
            }
            else if(square_drawing_mode)
            {
                cancel_square_drawing();
            }
            else
            {
                toggle_2D_3D_mode();
            }
        }
        else if(gui_current_frame == 5 || gui_current_frame == 2)
        {
            gotoAndStop(0);
            // Leaving frames 5 or 2 turns wall transparency back on when
            // commonVars.lastWallsTransparency is false, and makes a backup when backups are
            // enabled.
            if(!commonVars.lastWallsTransparency) toggleWallsTransparency();

            if(commonVars.make_project_backups) makeCurrentProjectBackup();
        }
        else if(gui_current_frame == 3 || gui_current_frame == 9)
        {
            backFromSettingsBtn();
            gotoAndStop(0);
        }
        else if(gui_current_frame == 7)
        {
            commonVars.camera_auto_rotation_mode = false;
            gotoAndStop(0);
        }
        else if(gui_current_frame == 10 || elswitcher_back_button_in_projmenu == true)
        {
            gotoAndStop(0);
        }
        else if(gui_current_frame == 11)
        {
            delete_floor();
            gotoAndStop(0);
        }
        else if(gui_current_frame == 12)
        {
            // Frame 12 returns to frame 1 in 2D mode and to frame 0 otherwise.
            if(commonVars.mode2d)
            {
                gotoAndStop(1);
            }
            else
            {
                gotoAndStop(0);
            }
        }
        else if(show_gui_colorBox)
        {
            show_gui_colorBox = false;
        }
        else if(elswitcher_walls_properties_wnd || elswitcher_some_properties_wnd || elswitcher_object_properties_wnd)
        {
            elswitcher_walls_properties_wnd = false;
            elswitcher_some_properties_wnd = false;
            elswitcher_object_properties_wnd = false;
        }
        else if(commonVars.walkmode)
        {
            walkModeOff();
        }
        else
        {
            // The exit callback runs only on confirmation; nothing is passed for the other answer.
            yesNoDialog(Localization.usr_reallyexit,new CompilerGenerated.CancelCallback(exit),null);
        }
    }
    public virtual void exitToMaimMenu_CLICK()
    {
        record_click("exitToMaimMenu_CLICK",string.Empty);
        yesNoDialog(Localization.usr_reallyexit_mainmenu,new CompilerGenerated.CancelCallback(exit),null);
    }
    public virtual void save_project_btn_CLICK()
    {
        record_click("save_project_btn_CLICK",string.Empty);
        close_gui_dialogs();
        elswitcher_toppanel_wnd = false;
        saveSameProject();
    }
    public virtual void save_as_project_btn_CLICK()
    {
        record_click("save_as_project_btn_CLICK",string.Empty);
        close_gui_dialogs();
        save_as();
    }
    public virtual void new_project_btn_CLICK()
    {
        record_click("new_project_btn_CLICK",string.Empty);
        close_gui_dialogs();
        elswitcher_toppanel_wnd = false;
        createNewProject();
    }
    public virtual void open_project_btn_CLICK()
    {
        record_click("open_project_btn_CLICK",string.Empty);
        close_gui_dialogs();
        open_click();
    }
    public virtual void settings_btn_CLICK()
    {
        record_click("settings_btn_CLICK",string.Empty);
        // When called from frame 1, the mode is toggled before the settings frame opens.
        if(gui_current_frame == 1)
        {
            toggle_2D_3D_mode();
        }
        close_gui_dialogs();
        gotoAndStop(300);
        // Runs before settingBox receives saving_settings_arr and saving_names_arr. settingBox
        // gets unpackSettingsArray and backFromSettingsBtn as its callbacks.
        packSettingsArray();
        settingBox(saving_settings_arr,saving_names_arr,true,new CompilerGenerated.ArrayListAction(unpackSettingsArray),new CompilerGenerated.CancelCallback(backFromSettingsBtn),null,null,null);
        creadyn_enable_window_drag = false;
    }
    public virtual void walkmode_btn_CLICK()
    {
        record_click("walkmode_btn_CLICK",string.Empty);
        walkMode();
        elswitcher_toppanel_wnd = false;
        close_gui_dialogs();
        showTip("walk");

    }
    public virtual void auto_rotation_mode_btn_CLICK()
    {
        record_click("auto_rotation_mode_btn_CLICK",string.Empty);
        if(commonVars.walkmode) walkModeOff();
        if(gui_current_frame == 1) toggle_2D_3D_mode();
        close_gui_dialogs();
        // When auto-rotation is turned on, the screen moves to frame 7, and back_btn_CLICK turns
        // it off again from that frame. In both directions, the selection and the manipulators are
        // cleared afterwards.
        if(commonVars.camera_auto_rotation_mode) commonVars.camera_auto_rotation_mode = false;
        else
        {
            commonVars.camera_auto_rotation_mode = true;
            gotoAndStop(7);
        }
        elswitcher_toppanel_wnd = false;

        createPrimitivesClass.deselect_all();
        translateManipulatorClass.toggleTranslManip("off");
        rotateManipulatorClass.toggleRotateManip("off");
    }
    public virtual void screenshot_btn_CLICK()
    {
        record_click("screenshot_btn_CLICK",string.Empty);
        close_gui_dialogs();
        takeScreenshot_fnc();
        elswitcher_toppanel_wnd = false;
    }
    public virtual void fast_actions_turn_on_btn_CLICK()
    {
        record_click("fast_actions_turn_on_btn_CLICK",string.Empty);
        // The fast-actions window and its open button are switched as a pair, so exactly one of
        // them is shown.
        elswitcher_fast_actions_wnd = true;
        elswitcher_fast_actions_turn_on_btn = false;
    }
    public virtual void fast_actions_turn_off_btn_CLICK()
    {
        record_click("fast_actions_turn_off_btn_CLICK",string.Empty);
        elswitcher_fast_actions_wnd = false;
        elswitcher_fast_actions_turn_on_btn = true;
    }
}
