/*
 * Turns the house plan into one delimited text and rebuilds the scene from such text.
 * "#splitter1#" divides the text into a header, a section of object records split by
 * "#objectSplitter#", line offsets and label shifts, the plan lines and, from the stepped save,
 * four area sections. Saving runs in one pass or as a step machine in static fields: save or
 * save_string arms it, each save_string__Iter call appends one object or line, and
 * save_string__End adds the areas and delivers the text to a file or a callback. open_string reads
 * that layout back, building walls from the lines before placing objects.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Text.RegularExpressions;
using Boo.Lang;

public static class OpenSaveProject
{

    /// <summary>
    /// Target path for the stepped save; set by save and read only when the finished text is
    /// written to the file.
    /// </summary>
    [System.NonSerialized]
    private static string last_url = string.Empty;

    // Start ТИПО РЕКУРСИВНЫЕ функции. Чтобы была поддержка sharepoint и apple
    
    // -------------------------------
    public static void save(string  url, ICallable funcToReturnTo) {
        // A save still running is finished first, so that this one does not take over its path.
        while (saving_recursively_now > 0)
            save_string__Iter();
        // The drained save has already delivered its own text, so these assignments affect only
        // the new save.
        OpenSaveProject.finalFunctionAfterSave = funcToReturnTo;
        OpenSaveProject.last_url = url;
        // savetofile makes save_string__End write last_url and call the callback with no
        // arguments; without it, the callback receives the text instead.
        OpenSaveProject.savetofile = true;
        // This only arms the machine at stage 1. Nothing is written until save_string__Iter has
        // been called often enough to reach save_string__End.
        save_string(funcToReturnTo);
    }
    // ----------------------
    public static void saveNonRecursively(string url)
    {
        // Writes the single-pass text at once. That text has no area sections, and no callback is
        // called.
        File.WriteAllText(url, save_string_non_recursively());
    }
    // string save_string() для котрого не включен рекурсионный алгоритм.
    public static string save_string_non_recursively()
    {
        string to_save = string.Empty;
        // The header ends with "#splitter1#", so the object records that follow become section 4
        // when open_string splits the text.
        to_save += "Houseplan3D" + "#splitter1#" + commonVars.housePlan_Version  + "#splitter1#" + settings.walls_height + "#splitter1#" + settings.walls_depth + "#splitter1#";
        
        // The counter only decides whether a separator goes before a record.
        int objectsSavedCounter = 0;
        GameObject[] gameObjArray_createdObjects = GameObject.FindGameObjectsWithTag("createdObjects");
        // Objects tagged createdObjects, floor and autofloor are combined into one list and
        // written as one run of records.
        gameObjArray_createdObjects = (GameObject[])CommonUtils.joinBuiltinArrays( gameObjArray_createdObjects, GameObject.FindGameObjectsWithTag("floor") );
        gameObjArray_createdObjects = (GameObject[])CommonUtils.joinBuiltinArrays( gameObjArray_createdObjects, GameObject.FindGameObjectsWithTag("autofloor") );
        
        foreach ( GameObject _gameObj in gameObjArray_createdObjects )
        {
            if ( objectsSavedCounter != 0 )
                to_save += "#objectSplitter#";

            // вначале Теги она NameCordsX,NameCordsY,NameCordsZ, задатки, и прочее, потом Scale
            object_properties  _ob_prop = (object_properties)_gameObj.GetComponent("object_properties");
            
            // Fields in the order open_string indexes them: 0 name, 1 tag, 2 asset path, 3 and 4
            // collider sizes, 5 and 6 tiling, 7 texture flag, 8 texture number, 9 to 12 colour, 13
            // to 15 position, 16 to 18 Euler angles, 19 to 21 scale, 22 disk texture path, 23
            // floor vertices.
            to_save += _gameObj.name + "#splitter2#"  // “_item.name” file name
                    + _gameObj.tag + "#splitter2#"   // tag
                    + _ob_prop.object_asset_path + "#splitter2#"  // asset path (if so)
                    + _ob_prop.collider_size_x + "#splitter2#"   // collider x size
                    + _ob_prop.collider_size_z + "#splitter2#"  // collider z szie.
                    + _ob_prop.tiling_slider_w + "#splitter2#" // tiling slider w
                    + _ob_prop.tiling_slider_h + "#splitter2#" // tiling slidewr h
                    + _ob_prop.nonstandard_texture_used_now + "#splitter2#"
                    + _ob_prop.nonstandard_texture_number + "#splitter2#"
                    + _ob_prop.object_color.r + "#splitter2#"
                    + _ob_prop.object_color.g + "#splitter2#"
                    + _ob_prop.object_color.b + "#splitter2#"
                    + _ob_prop.object_color.a + "#splitter2#"
                    + _gameObj.transform.position.x + "#splitter2#"
                    + _gameObj.transform.position.y + "#splitter2#"
                    + _gameObj.transform.position.z + "#splitter2#"
                    + _gameObj.transform.rotation.eulerAngles.x + "#splitter2#"  // don't forget that this values are
                    + _gameObj.transform.rotation.eulerAngles.y + "#splitter2#"  // unavalible for changes directly
                    + _gameObj.transform.rotation.eulerAngles.z + "#splitter2#"  // other way is make new quaternion..
                    + _gameObj.transform.localScale.x + "#splitter2#"
                    + _gameObj.transform.localScale.y + "#splitter2#"
                    + _gameObj.transform.localScale.z + "#splitter2#"
                    + _ob_prop.texture_from_disk_path;

             // Here the vertex field is chosen by the name prefix, while the stepped save chooses
             // it by the floor and autofloor tags. Any other object gets the literal No_Verts as
             // field 23.
             if (_gameObj.name.StartsWith("floorppp")) {
                 to_save += "#splitter2#";
                 // Each vertex is written as x,y,z, and vertices are joined by "#vert#". For
                 // example, two vertices give "0,0,0#vert#1,0,2".
                 Mesh _save_mesh_for_floor = ((MeshFilter)_gameObj.GetComponentInChildren (typeof(MeshFilter))).mesh;
                 for (int jk = 0; jk < _save_mesh_for_floor.vertices.Length; jk++) {
                     if (jk != 0)
                         to_save += "#vert#";
                     to_save += _save_mesh_for_floor.vertices [jk].x + "," + _save_mesh_for_floor.vertices [jk].y + "," + (_save_mesh_for_floor.vertices [jk].z);
                 }
             } else {
                 to_save += "#splitter2#No_Verts";
             }

            objectsSavedCounter++;
        }


        // This separator closes the last object record, or stands alone when there are none. In
        // that case the section starts with an empty record, which open_string skips.
        to_save += "#objectSplitter#";
        int skrytiiCounter = 0;
        GameObject[] gameObjSkrytaya = GameObject.FindGameObjectsWithTag( "wallsQuad" );           
            foreach ( GameObject _gameObj in gameObjSkrytaya )
            {
                if ( skrytiiCounter != 0 )
                    to_save += "#objectSplitter#";

                object_properties  _ob_prop = (object_properties)_gameObj.GetComponent("object_properties");
                // Wall faces use the same field positions. Field 2 repeats the name, fields 3, 4
                // and 13 to 21 are left empty, and field 22 is the disk texture path, so the
                // record has no field 23.
                to_save += _gameObj.name + "#splitter2#"  // “_item.name” file name
                        + _gameObj.tag + "#splitter2#"  // “_item.tag”
                        + _gameObj.name + "#splitter2#"  // “_item.name” забил, потом можно заменить на имя ассета
                        + "#splitter2#"
                        + "#splitter2#"
                        + _ob_prop.tiling_slider_w + "#splitter2#" // tiling slider w
                        + _ob_prop.tiling_slider_h + "#splitter2#" // tiling slidewr h
                        + _ob_prop.nonstandard_texture_used_now + "#splitter2#"
                        + _ob_prop.nonstandard_texture_number + "#splitter2#"
                        + _ob_prop.object_color.r + "#splitter2#"
                        + _ob_prop.object_color.g + "#splitter2#"
                        + _ob_prop.object_color.b + "#splitter2#"
                        + _ob_prop.object_color.a + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        +  _ob_prop.texture_from_disk_path;
                
                skrytiiCounter++;
            }

        // These four values become sections 5 to 8. The trailing separator opens section 9 for the
        // lines.
        to_save += "#splitter1#" + commonVars.lines_offset_3d_for_2d.x + "#splitter1#" +  commonVars.lines_offset_3d_for_2d.y + "#splitter1#" + commonVars.aligned_3D_lines_to_center.x + "#splitter1#" + commonVars.aligned_3D_lines_to_center.y + "#splitter1#";
        
        for (int ll = 0;ll < settings.linesArray.Count ; ll++){
            if (ll != 0)
                to_save += "#lineSplitter#";
            Rect _line_rect = (Rect)settings.linesArray [ll];
            // Each line is its Rect written as x,y,width,height, for example "0,0,300,0".
            to_save +=  _line_rect.x + "," +  _line_rect.y + "," + _line_rect.width + "," + _line_rect.height;
        }
        
        // The text ends after the lines. open_string then hits its index catches for sections 10
        // to 13 and keeps its current area lists.
        return to_save;
    }
    // END ----------------------

    // для начала
    public static  void save_string__Start() {
        // Starts a fresh text, so anything left from an earlier or abandoned save is dropped here.
        string_to_save_recursive = string.Empty;
        string_to_save_recursive = "Houseplan3D" + "#splitter1#" + commonVars.housePlan_Version  + "#splitter1#" + settings.walls_height + "#splitter1#" + settings.walls_depth + "#splitter1#";
        
        // The combined list is kept in a static field so that later calls can walk it one index at
        // a time.
        gameObjArray_createdObjects =  GameObject.FindGameObjectsWithTag( "createdObjects" );
        gameObjArray_createdObjects = (GameObject[])CommonUtils.joinBuiltinArrays( gameObjArray_createdObjects, GameObject.FindGameObjectsWithTag("floor") );
        gameObjArray_createdObjects = (GameObject[])CommonUtils.joinBuiltinArrays( gameObjArray_createdObjects, GameObject.FindGameObjectsWithTag("autofloor") );
        
        currentItem_createdObjects = 0;
        // Moves to stage 2 with the index at 0, so the next call writes the first object.
        saving_recursively_now = 2;
    }
    // для обычных объектов
    public static void save_string__Iter() {
        // Each call performs one step of the stage held in saving_recursively_now. Stage 1 runs
        // the start, 2 writes one object, 3 one wall face, and 4 one plan line; stage 0 does
        // nothing. The text is complete only after save_string__End has run and the stage is back
        // at 0.
        try {
        if (saving_recursively_now == 1) {
            save_string__Start();
        }else if (saving_recursively_now == 2) {
            // With no objects, the stage still advances. The separator added then leaves an empty
            // first record, which open_string skips.
            if (gameObjArray_createdObjects.Length > 0) {

                gameObj = gameObjArray_createdObjects [currentItem_createdObjects];
                // Index 0 marks the first record, which gets no leading separator.
                if (currentItem_createdObjects != 0)
                    string_to_save_recursive += "#objectSplitter#";
                // вначале Теги она NameCordsX,NameCordsY,NameCordsZ, задатки, и прочее, потом Scale
                object_properties  _ob_prop = (object_properties)gameObj.GetComponent("object_properties");
                
                string_to_save_recursive += gameObj.name + "#splitter2#"  // “_item.name” file name
                        + gameObj.tag + "#splitter2#"   // tag
                        + _ob_prop.object_asset_path + "#splitter2#"  // asset path (if so)
                        + _ob_prop.collider_size_x + "#splitter2#"   // collider x size
                        + _ob_prop.collider_size_z + "#splitter2#"  // collider z szie.
                        + _ob_prop.tiling_slider_w + "#splitter2#" // tiling slider w
                        + _ob_prop.tiling_slider_h + "#splitter2#" // tiling slidewr h
                        + _ob_prop.nonstandard_texture_used_now + "#splitter2#"
                        + _ob_prop.nonstandard_texture_number + "#splitter2#"
                        + _ob_prop.object_color.r + "#splitter2#"
                        + _ob_prop.object_color.g + "#splitter2#"
                        + _ob_prop.object_color.b + "#splitter2#"
                        + _ob_prop.object_color.a + "#splitter2#"
                        + gameObj.transform.position.x + "#splitter2#"
                        + gameObj.transform.position.y + "#splitter2#"
                        + gameObj.transform.position.z + "#splitter2#"
                        + gameObj.transform.rotation.eulerAngles.x + "#splitter2#"  // don't forget that this values are
                        + gameObj.transform.rotation.eulerAngles.y + "#splitter2#"  // unavalible for changes directly
                        + gameObj.transform.rotation.eulerAngles.z + "#splitter2#"  // other way is make new quaternion..
                        + gameObj.transform.localScale.x + "#splitter2#"
                        + gameObj.transform.localScale.y + "#splitter2#"
                        + gameObj.transform.localScale.z + "#splitter2#"
                        + _ob_prop.texture_from_disk_path;

                // Floor and autofloor records get their mesh vertices as field 23. A floor without
                // a MeshFilter leaves the field empty after its separator.
                if (gameObj.tag == "floor" || gameObj.tag == "autofloor") {
                    string_to_save_recursive += "#splitter2#";
                    MeshFilter _save_mesh_filter = (MeshFilter)gameObj.GetComponentInChildren (typeof(MeshFilter));
                    if (_save_mesh_filter != null) {
                        Mesh _save_mesh_for_floor = _save_mesh_filter.mesh;
                        for (int jk = 0; jk < _save_mesh_for_floor.vertices.Length; jk++) {
                            if (jk != 0)
                                string_to_save_recursive += "#vert#";
                            string_to_save_recursive += _save_mesh_for_floor.vertices [jk].x + "," + _save_mesh_for_floor.vertices [jk].y + "," + (_save_mesh_for_floor.vertices [jk].z);
                        }
                    }
                } else {
                    string_to_save_recursive += "#splitter2#No_Verts";
                }

                // After the last object, the stage moves to 3 and a separator is added, so the
                // first wall face needs no leading one.
                currentItem_createdObjects++;
                if (currentItem_createdObjects >= gameObjArray_createdObjects.Length) {
                    saving_recursively_now++;
                    currentItem_createdObjects = 0;

                    string_to_save_recursive += "#objectSplitter#";
                }
            } else {
                saving_recursively_now++;
                currentItem_createdObjects = 0;
                    string_to_save_recursive += "#objectSplitter#";
            }
        }else if (saving_recursively_now == 3) {
            // The wall-face list replaces the object list in the same field and is fetched only at
            // index 0. Later calls add the separator before their own record.
            if (currentItem_createdObjects == 0)
                gameObjArray_createdObjects =  GameObject.FindGameObjectsWithTag( "wallsQuad" );           
            else {
                    string_to_save_recursive += "#objectSplitter#";
            }
            if (gameObjArray_createdObjects.Length > 0) {
                gameObj = gameObjArray_createdObjects [currentItem_createdObjects];
                // вначале Теги она NameCordsX,NameCordsY,NameCordsZ, задатки, и прочее, потом Scale
                object_properties  _ob_prop = (object_properties)gameObj.GetComponent("object_properties");

                // Field 2 holds the parent name and face name joined by "/", the path
                // GameObject.Find looks up in open_string. A face with no parent throws here, and
                // the catch stops the whole save.
                string_to_save_recursive += gameObj.name + "#splitter2#"  // “_item.name” file name
                        + gameObj.tag + "#splitter2#"  // “_item.tag”
                        + gameObj.transform.parent.name + "/" + gameObj.name + "#splitter2#"  // the face's path, as every wall names its faces Quad1 to Quad4
                        + "#splitter2#"
                        + "#splitter2#"
                        + _ob_prop.tiling_slider_w + "#splitter2#" // tiling slider w
                        + _ob_prop.tiling_slider_h + "#splitter2#" // tiling slidewr h
                        + _ob_prop.nonstandard_texture_used_now + "#splitter2#"
                        + _ob_prop.nonstandard_texture_number + "#splitter2#"
                        + _ob_prop.object_color.r + "#splitter2#"
                        + _ob_prop.object_color.g + "#splitter2#"
                        + _ob_prop.object_color.b + "#splitter2#"
                        + _ob_prop.object_color.a + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        + "#splitter2#"
                        +  _ob_prop.texture_from_disk_path;
                
                currentItem_createdObjects++;
                // No separator follows the last face. Stage 4 begins with "#splitter1#", which
                // closes section 4.
                if (currentItem_createdObjects >= gameObjArray_createdObjects.Length) {
                    saving_recursively_now++;
                    currentItem_createdObjects = 0;

                }
            } else {
                // With no wall faces nothing is appended, and the object section ends with the
                // separator from stage 2.
                saving_recursively_now++;
                currentItem_createdObjects = 0;                    

            }
        }else if (saving_recursively_now == 4) {
            // это для линий
                 if (currentItem_createdObjects == 0)
                     string_to_save_recursive +=  "#splitter1#" + commonVars.lines_offset_3d_for_2d.x + "#splitter1#" +  commonVars.lines_offset_3d_for_2d.y + "#splitter1#" + commonVars.aligned_3D_lines_to_center.x + "#splitter1#" + commonVars.aligned_3D_lines_to_center.y + "#splitter1#";
                 else 
                     string_to_save_recursive += "#lineSplitter#";
            
                 if (settings.linesArray.Count > 0)
                 {
                         curRect = (Rect)settings.linesArray [currentItem_createdObjects];
                         string_to_save_recursive += curRect.x + "," +  curRect.y + "," + curRect.width + "," + curRect.height;
                     currentItem_createdObjects++;
                     if (currentItem_createdObjects>= settings.linesArray.Count) {
                         saving_recursively_now = 0;
                         currentItem_createdObjects = 0;
                         save_string__End();
                     }
                 } else {
                     saving_recursively_now = 0;
                     currentItem_createdObjects = 0;                                        
                     save_string__End();
                 }
                
        }
        }catch (Exception err) {
            // Any exception, such as an object without an object_properties component, abandons
            // the save. The stage goes to 0 and savetofile is cleared, no file is written, no
            // callback is called, and the partial text stays in string_to_save_recursive.
            Debug.Log("Can't save project: " + err);
            saving_recursively_now = 0;
            savetofile = false;
        }
    }
    // для закрывающей части и отправки на Хранитель. SAVING THE END.
    public static void save_string__End(){
        // добавили. области (площади)
            string_to_save_recursive += "#splitter1#";

            Vector2 point = new Vector2();

            // Label positions become section 10 as x,y pairs joined by "#CordsSplitter#". An empty
            // list leaves the section empty, which open_string skips.
            for (int ll = 0; ll < settings.squaresLabelsCordsArr.Count; ll++) {
                if (ll != 0)
                    string_to_save_recursive += "#CordsSplitter#";
                point = (Vector2)settings.squaresLabelsCordsArr [ll];
                string_to_save_recursive += point.x + "," + point.y;
            }

            string_to_save_recursive += "#splitter1#";

            // Label texts form section 11 and are written as they are, joined by
            // "#LabelsSplitter#".
            for (int ll = 0; ll < settings.squaresLabelsTextArr.Count; ll++) {
                if (ll != 0)
                    string_to_save_recursive += "#LabelsSplitter#";
                string_to_save_recursive +=  settings.squaresLabelsTextArr [ll];
            }

            string_to_save_recursive += "#splitter1#";
            ArrayList _line_points;

            // Section 12 holds one group of points per area. Groups are joined by "#LpSplitter#"
            // and points by "#LprSplitter#"; for example, two areas of two points give
            // "0,0#LprSplitter#1,0#LpSplitter#2,2#LprSplitter#3,2".
            for (int ll = 0; ll < settings.squaresWhatLinePointsArr.Count; ll++) {
                if (ll != 0)
                    string_to_save_recursive += "#LpSplitter#";
                _line_points = (System.Collections.ArrayList)settings.squaresWhatLinePointsArr [ll];
                for (int uu = 0; uu < _line_points.Count; uu++) {
                    if (uu != 0)
                        string_to_save_recursive += "#LprSplitter#";
                    point = (Vector2)_line_points [uu];
                    string_to_save_recursive += point.x + "," + point.y;
                }

            }
            string_to_save_recursive += "#splitter1#";

            ArrayList _square_points;

            // Section 13 has the same nested shape with its own two separators.
            for (int ll = 0; ll < settings.squaresArr.Count; ll++) {
                if (ll != 0)
                    string_to_save_recursive += "#SqarrSplitter#";
                _square_points = (System.Collections.ArrayList)settings.squaresArr [ll];
                for (int uu = 0; uu < _square_points.Count; uu++) {
                    if (uu != 0)
                        string_to_save_recursive += "#Sqarr2Splitter#";
                    point = (Vector2)_square_points [uu];
                    string_to_save_recursive += point.x + "," + point.y;
                }

            }

        // END добавили. области (площади)

            gameObjArray_createdObjects = null;
            // The object array is released and the machine left idle before the text is delivered.
            saving_recursively_now = 0;


        // With savetofile, the text goes to last_url and the callback receives no arguments.
        // Otherwise the callback receives the text as its single argument; without a callback, the
        // text only stays in string_to_save_recursive.
        if (savetofile)
            writeToFileForRecursive();
        else
        if (finalFunctionAfterSave != null)
                finalFunctionAfterSave.Call(new object[]{string_to_save_recursive});
        // Cleared after every finish, so a later save_string used alone delivers the text instead
        // of writing the file.
        savetofile = false;
    }
    public static void writeToFileForRecursive() {
        // File.WriteAllText creates or overwrites the file at last_url with the whole text.
        File.WriteAllText(last_url, string_to_save_recursive);
        if (finalFunctionAfterSave != null)
            finalFunctionAfterSave.Call(new object[0]);
    }
    // переменные для переноса между фреймами,
    [System.NonSerialized]
    public static int saving_recursively_now = 0;    // ТИПО РЕКУРСИВНЫЕ функции. Чтобы была поддержка sharepoint и apple
    // ------------
    [System.NonSerialized]
    private static GameObject[] gameObjArray_createdObjects;
    /// <summary>
    /// Index into the current stage's list (objects, wall faces or lines). It is reset to 0 at each
    /// stage change, and 0 marks the first item.
    /// </summary>
    [System.NonSerialized]
    private static int currentItem_createdObjects = 0;    // сколько объектов уже сохранено..
    /// <summary>
    /// Text built up across calls. save_string__Start resets it, and it is left in place after both
    /// a finish and a failure.
    /// </summary>
    [System.NonSerialized]
    private static string string_to_save_recursive = string.Empty;
    /// <summary>
    /// The object written by the current step.
    /// </summary>
    [System.NonSerialized]
    private static GameObject gameObj;
    /// <summary>
    /// The line written by the current step of stage 4.
    /// </summary>
    [System.NonSerialized]
    private static Rect  curRect;
    /// <summary>
    /// Set by save or save_string and called when the text is delivered; it is not cleared after
    /// use.
    /// </summary>
    [System.NonSerialized]
    private static ICallable finalFunctionAfterSave;
    /// <summary>
    /// Chooses between writing last_url and passing the text to the callback; only save sets it.
    /// </summary>
    [System.NonSerialized]
    private static bool savetofile;
    // END  переменные для переноса между фреймами

    // ОСНОВНАЯ функция - запускает следующие
    public static void save_string(ICallable funcToReturnTo) {
        // Arms the machine at stage 1 without touching the text. If a save is already running, the
        // next step restarts it from the start, because save_string__Start rebuilds everything.
        OpenSaveProject.finalFunctionAfterSave = funcToReturnTo;
        OpenSaveProject.saving_recursively_now = 1;
    }

    // запуск проекта  BEGIN

    public static int[] stringArrayToIntArray(string[] arr) {
        // int.Parse throws on any entry that is not an integer; an empty input array gives an
        // empty result.
        int[] resultArray = new int[arr.Length];
        for (int i = 0; i < arr.Length; i++) {
            resultArray [i] = int.Parse(arr [i]);
        }
        return resultArray;
    }
    public static float[] stringArrayToFloatArray(string[] arr) {
        // float.Parse throws on any entry that is not a number; an empty input array gives an
        // empty result.
        float[] resultArray = new float[arr.Length];
        for (int i = 0; i < arr.Length; i++) {
            resultArray [i] = float.Parse(arr [i]);
        }
        return resultArray;
    }
    public static UnityEngine.Vector3[] stringArrayToVector3Array(string[] arr) {
        var resultArray = new UnityEngine.Vector3[arr.Length];
        for (int i = 0; i < arr.Length; i++) {
            // Each entry needs at least three comma-separated numbers, for example "1,0.5,2" gives
            // (1, 0.5, 2). Extra parts are ignored, and fewer parts throw.
            var _coords = arr [i].Split(new char[] { ','});
            var _vector = new Vector3(float.Parse(_coords [0]), float.Parse(_coords [1]), float.Parse(_coords [2]));

            resultArray [i] = _vector;
        }
        return resultArray;
    }
    public static UnityEngine.Vector2[] stringArrayToVector2Array(string[] arr) {
        var resultArray = new UnityEngine.Vector2[arr.Length];
        for (int i = 0; i < arr.Length; i++) {
            // Each entry needs at least two comma-separated numbers, for example "3,4" gives (3,
            // 4). Fewer parts throw.
            var _coords = arr [i].Split(new char[] { ','});
            var _vector = new Vector2(float.Parse(_coords [0]), float.Parse(_coords [1]));

            resultArray [i] = _vector;
        }
        return resultArray;
    }
    public static void open(string url) {
        // Reads the whole file as text; open_string does all the parsing.
        var _stream = File.OpenText(url);
        string text = _stream.ReadToEnd();
        _stream.Close();
        open_string(text);
    }
    public static void openFromAsset(string url) {
        // Resources.Load returns null when no resource is found at the path, and then reading
        // .text throws.
        var _asset = Resources.Load(url) as TextAsset;
        open_string(_asset.text);
    }
    public static void open_string(string file_text) {
        // Section indices: 2 wall height, 3 wall depth, 4 objects, 5 to 8 offsets and label
        // shifts, 9 lines, 10 to 13 areas. The version in section 1 is not read.
        var proj = Regex.Split(file_text, "#splitter1#"); // proj[1] - версия программы ( 1 - старый вариант, 2- новый вариант)


        // These header parses have no catch, so a malformed header ends the load before anything
        // is built.
        settings.walls_height = float.Parse(proj [2]);
        settings.walls_depth = float.Parse(proj [3]);
        
        var gameObjectLoadedArray = Regex.Split(proj [4], "#objectSplitter#");
        
        // The scene must contain full_camera_group with a Main_Interface component. The floor,
        // furniture and texture calls below go through it.
        var mainScript = (Main_Interface)GameObject.Find("full_camera_group").GetComponent("Main_Interface");
        
        // длинна дополнительных 3д линий OFF SET для 3Д
        commonVars.lines_offset_3d_for_2d.x = float.Parse(proj [5]);
        commonVars.lines_offset_3d_for_2d.y = float.Parse(proj [6]);
        
        
        // сдвиг ЦИФР при рисовании линий
        commonVars.aligned_3D_lines_to_center.x = float.Parse(proj [7]);
        commonVars.aligned_3D_lines_to_center.y = float.Parse(proj [8]);
        
        // Lines are rebuilt, and walls made from them, before any object is read, because
        // wall-face records only look up faces that already exist. An empty field keeps the
        // current linesArray and builds no walls.
        var proj_field = proj [9];    // линии на плане
        if (proj_field != string.Empty ) {
            var _lines = Regex.Split(proj_field, "#lineSplitter#");
            settings.linesArray = new ArrayList();
            for (int gg = 0; gg < _lines.Length; gg++) {
                // Each line needs four comma-separated numbers. A shorter one throws here, outside
                // any catch.
                var _coords = Regex.Split(_lines [gg], ",");
                settings.linesArray.Add(new Rect(float.Parse(_coords [0]), float.Parse(_coords [1]), float.Parse(_coords [2]), float.Parse(_coords [3])));
            }
            createPrimitivesClass.makeWalls3(settings.walls_depth);    
        }
        
        
        // Each record loads inside its own try, so a bad record is logged and the rest still load.
        for (int cc = 0; cc < gameObjectLoadedArray.Length; cc++) {
            // An empty group leaves an empty record, with nothing to load.
            if (gameObjectLoadedArray [cc] == string.Empty) continue;
            try {
                var _fields = Regex.Split(gameObjectLoadedArray [cc], "#splitter2#");
                var _objectAssetPath = _fields [2];
                GameObject _new_gameobj_ = null;;
                
                var _objName = _fields [0];    // обязательное поле
                var _objTag = _fields [1];    // обязательное поле
                
                if (_objTag == "floor"||_objTag == "autofloor"  /* if "floor" */) {
                        // Field 23 holds the floor vertices. A vertex that fails to parse is
                        // logged and the previous value (zero for the first) is used instead, so
                        // an empty field yields one vertex at zero.
                        var _vertex_texts = Regex.Split(_fields [23], "#vert#");
                        var _vertex = Vector3.zero;
                        for (int gg = 0; gg < _vertex_texts.Length; gg++) {
                            var _coords = Regex.Split(_vertex_texts [gg], ",");
                            try {
                                    _vertex = new Vector3(float.Parse(_coords [0]), float.Parse(_coords [1]), float.Parse(_coords [2]));
                            } catch (Exception err) {
                                Boo.Lang.Builtins.print(err);
                                }
                            if ( gg == 0)
                                mainScript.createFloor(_vertex);
                            else 
                                mainScript.createFloor_addVertices(_vertex);
                            
                        }
                        
                        // The floor is started with the first vertex, extended by the rest, and
                        // finished here.
                        _new_gameobj_ = mainScript.finish_floor();
                    
                    // Only x and z come from the record; y is fixed at 0.1.
                    _new_gameobj_.transform.position = new Vector3(
                        float.Parse(_fields [13]), // x - 13, y - 14, z - 15
                        0.1f,
                        float.Parse(_fields [15])
                    );

                }else if (_objTag == "createdObjects" ) {
                    // These two asset names are size cubes created with their saved name; every
                    // other path is loaded as furniture.
                    if (_objectAssetPath == "1cm_Cube" || _objectAssetPath == "1cm_Cylinder")
                        _new_gameobj_ = mainScript.size_cubes_create(_objectAssetPath, _objName);
                    else
                        _new_gameobj_ = mainScript.addFurniture(-1, _objectAssetPath);
                    _new_gameobj_.transform.position = new Vector3(
                        float.Parse(_fields [13]), // x - 13, y - 14, z - 15
                        float.Parse(_fields [14]),
                        float.Parse(_fields [15])
                    );

                } else if (_objTag == "wallsQuad") {
                    // Walls are not created here. They must already exist under the saved path
                    // (field 2; a bare name in older files). If none is found, the record throws
                    // and is skipped.
                    _new_gameobj_ = GameObject.Find(_objectAssetPath);
                }
                // Any tag other than the three above leaves _new_gameobj_ null, so this line
                // throws and the catch skips the record.
                _new_gameobj_.name = _objName;
                _new_gameobj_.tag = _objTag;
                
                
                var _ob_prop = (object_properties) _new_gameobj_.GetComponent("object_properties");
                    // меняем по параметрам
                if (_objTag != "wallsQuad") {
                    // Wall records have empty fields 3 and 4, so these are read only for other
                    // objects.
                    _ob_prop.object_asset_path = _objectAssetPath;
                    _ob_prop.collider_size_x = float.Parse(_fields [3]);
                    _ob_prop.collider_size_z = float.Parse(_fields [4]);
                }
                    // Fields 5 to 12 are read for every record, walls included.
                    _ob_prop.tiling_slider_w = float.Parse(_fields [5]);
                    _ob_prop.tiling_slider_h = float.Parse(_fields [6]);
                    _ob_prop.nonstandard_texture_used_now = bool.Parse(_fields [7]);
                    _ob_prop.nonstandard_texture_number = int.Parse(_fields [8]);
                    
                    _ob_prop.object_color.r = float.Parse(_fields [9]);
                    _ob_prop.object_color.g = float.Parse(_fields [10]);
                    _ob_prop.object_color.b = float.Parse(_fields [11]);
                    _ob_prop.object_color.a = float.Parse(_fields [12]);

                    // Field 22 is read before the texture choice below. A disk texture takes
                    // priority, and a standard texture is applied only when it has a number (-1 is none).
                    _ob_prop.texture_from_disk_path = _fields [22];
                        commonVars.temp_changing_object = _new_gameobj_;
                        if (_ob_prop.texture_from_disk_path != string.Empty)
                            mainScript.setfiletexture(_ob_prop.texture_from_disk_path, _new_gameobj_);
                        else if (_ob_prop.nonstandard_texture_number > -1)
                            mainScript.setStandardTextureToObject(_ob_prop.nonstandard_texture_number);

                    // бявнали в колоризинг объект прэдьявлениэ объэкта яко скинЧайлдрэн
                    createPrimitivesClass.changeTextureTilingOfObject(_new_gameobj_, _ob_prop.tiling_slider_w / 100, _ob_prop.tiling_slider_h / 100);
                                        
                    // The tiling above uses the slider values divided by 100, so 250 becomes 2.5.
                    // The saved colour is applied after it.
                    createPrimitivesClass.colorizeObject(_new_gameobj_, _ob_prop.object_color);

                    // turning .. if not wall
                if (_objTag != "wallsQuad") {
                    // Walls keep the rotation and scale they were built with. For other objects,
                    // Euler x, y and z from fields 16 to 18 are applied one axis at a time, each
                    // step reading the current rotation back. Quaternion is a struct, so every
                    // changed copy must be assigned back to transform.rotation.
                    var y_rot_for_new_obj = float.Parse(_fields [17]);
                    var x_rot_for_new_obj = float.Parse(_fields [16]);
                    
                    
                    Quaternion quat = _new_gameobj_.transform.rotation;
                    Vector3 euler = quat.eulerAngles;
                    euler.x = x_rot_for_new_obj;
                    quat.eulerAngles = euler;
                    _new_gameobj_.transform.rotation = quat;
                    
                    
                    quat = _new_gameobj_.transform.rotation;
                    euler = quat.eulerAngles;
                    
                    euler.y = y_rot_for_new_obj;
                    quat.eulerAngles = euler;
                    _new_gameobj_.transform.rotation = quat;
                    
                    
                    var z_rot_for_new_obj = float.Parse(_fields [18]);
                    quat = _new_gameobj_.transform.rotation;
                    euler = quat.eulerAngles;
                    euler.z = z_rot_for_new_obj;
                    quat.eulerAngles = euler;
                    _new_gameobj_.transform.rotation = quat;
                    
                    // Scale comes from fields 19 to 21 as local scale.
                    _new_gameobj_.transform.localScale = new Vector3(
                        float.Parse(_fields [19]), //x
                        float.Parse(_fields [20]), //y
                        float.Parse(_fields [21]) //z
                    );
                }

            } catch (Exception error) {
                // Logs the error and moves on. An object created before the failure stays in the
                // scene with whatever was set so far.
                Debug.Log(error);
            }
        }
        
        
        // последний элемент - области .. проверяйте что если их нет то там должно быть "" (string.empty если)
        try {
            // Each area section has its own try. Files without sections 10 to 13, such as those
            // from the single-pass save, throw on the index, which is logged, and the current
            // lists stay as they are.
            proj_field = proj [10];    // площади на плане
            if (proj_field != string.Empty) {
                var _label_coords = Regex.Split(proj_field, "#CordsSplitter#");
                settings.squaresLabelsCordsArr = new ArrayList();
                for (int ggf = 0; ggf < _label_coords.Length; ggf++) {
                    var _coords = Regex.Split(_label_coords [ggf], ",");
                    settings.squaresLabelsCordsArr.Add(new Vector2(float.Parse(_coords [0]), float.Parse(_coords [1])));
                }
            }
        } catch (Exception err) {
            Debug.Log("Если это старая версия проекта, то в ней нет площадей.  " + err);
        }
        
        try {
            proj_field = proj [11];    // площади, ТЕКСТ так сказать СВОЙЙСТВЕННЫЙ ПЛОЩАДИ
            if (proj_field != string.Empty) {
                settings.squaresLabelsTextArr = new ArrayList();
                // Without the separator, the whole field becomes one label.
                if (!proj_field.Contains("#LabelsSplitter#"))
                    settings.squaresLabelsTextArr.Add(proj_field);
                else {
                    var _label_texts = Regex.Split(proj_field, "#LabelsSplitter#");
                    for (int ggf = 0; ggf < _label_texts.Length; ggf++) {
                        settings.squaresLabelsTextArr.Add(_label_texts [ggf]);
                    }
                }
            }
        } catch (Exception err) {
            Debug.Log("Если это старая версия проекта, то в ней нет площадей.  " + err);
        }
        
        
        try {
            proj_field = proj [12];    // линии формирующие площадь
            if (proj_field != string.Empty) {
                // Section 12 is split into areas, then points, then x,y pairs, matching
                // save_string__End. A bad point ends this section, and the list keeps the areas
                // added before it.
                var _areas = Regex.Split(proj_field, "#LpSplitter#");
                ArrayList _points;
                settings.squaresWhatLinePointsArr = new ArrayList();
                for (int gg = 0; gg < _areas.Length; gg++) {
                    var _point_texts = Regex.Split(_areas [gg], "#LprSplitter#");
                    _points = new ArrayList();
                    for (int ggf = 0; ggf < _point_texts.Length; ggf++) {
                        var _coords = Regex.Split(_point_texts [ggf], ",");
                        _points.Add(new Vector2(float.Parse(_coords [0]), float.Parse(_coords [1])));
                    }
                    settings.squaresWhatLinePointsArr.Add(_points);
                }
                
            }
        } catch (Exception err) {
            Debug.Log("Если это старая версия проекта, то в ней нет площадей.  " + err);
        }
        
        try {
            proj_field = proj [13];    // линии формирующие площадь #SqarrSplitter#
            if (proj_field != string.Empty) {
                // Same three-level split for section 13 into squaresArr, with its own separators.
                var _areas = Regex.Split(proj_field, "#SqarrSplitter#");
                ArrayList _points;
                settings.squaresArr = new ArrayList();
                for (int gg = 0; gg < _areas.Length; gg++) {
                    var _point_texts = Regex.Split(_areas [gg], "#Sqarr2Splitter#");
                    _points = new ArrayList();
                    for (int ggf = 0; ggf < _point_texts.Length; ggf++) {
                        var _coords = Regex.Split(_point_texts [ggf], ",");
                        _points.Add(new Vector2(float.Parse(_coords [0]), float.Parse(_coords [1])));
                    }
                    settings.squaresArr.Add(_points);
                }
                
            }
        } catch (Exception err) {
            Debug.Log("Если это старая версия проекта, то в ней нет площадей.  " + err);
        }
        
    }

}
