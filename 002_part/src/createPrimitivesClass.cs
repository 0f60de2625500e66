/*
 * Static scene-editing helpers that work on the shared selection list commonVars.selectedObjects:
 * creating primitives or resource prefabs, cloning, deleting, grouping, hiding, recolouring,
 * texturing, swapping shaders and building walls from line rectangles. Most methods walk the
 * selection and cast each entry to GameObject, and creation or grouping methods replace the
 * selection with the new object. selectObject is the main selection entry point: it resolves a
 * closed group to its root, applies the normal, plus or minus mode, and attaches a
 * "3d_selection_cube" child sized to the collider bounds. cloneSelected records a reference pose
 * in the static last-clone fields, and a later cloneSelectedAs applies the change since then to
 * each new clone. Tags such as "createdObjects", "wallsQuad", "walls", "group" and "openedGroup"
 * pick the branch each helper takes.
 */
using UnityEngine;
using System.Collections;
public static partial class createPrimitivesClass
{
  /// <summary>
  /// Pose of the reference clone as captured by setLastCords: world position, rotation stored as a
  /// Vector4 holding the quaternion's x, y, z, w, and local scale.
  /// </summary>
  [System.NonSerialized]
  public static Vector3 lastclonechanges_pos;
  [System.NonSerialized]
  public static Vector4 lastclonechanges_rot;
  [System.NonSerialized]
  public static Vector3 lastclonechanges_sca;
  /// <summary>
  /// Offsets computed as last minus current in transformObjectsAfterClone and subtracted from every
  /// new clone. They persist between calls, so a run of cloneSelectedAs calls reuses the same step.
  /// </summary>
  [System.NonSerialized]
  public static Vector3 diflastclonechanges_pos;
  [System.NonSerialized]
  public static Vector4 diflastclonechanges_rot;
  [System.NonSerialized]
  public static Vector3 diflastclonechanges_sca;
  /// <summary>
  /// Transform of the reference clone, set by setLastCords. transformObjectsAfterClone reads it to
  /// compute the offsets, then reassigns it to each object it moves.
  /// </summary>
  [System.NonSerialized]
  public static Transform mytransform;
  /// <summary>
  /// Scratch copy of a rotation as a Vector4, so quaternion components can be subtracted
  /// component-wise.
  /// </summary>
  [System.NonSerialized]
  public static Vector4 current_rot;
  /// <summary>
  /// Last object created or cloned, written by createPrimitive and cloneSelectedCommonFnc.
  /// </summary>
  [System.NonSerialized]
  public static GameObject newobject;
  /// <summary>
  /// True after cloneSelected, which makes the next cloneSelectedAs recompute the offsets from the
  /// moved reference clone. False after cloneSelectedAs, so later calls repeat the stored step.
  /// </summary>
  [System.NonSerialized]
  public static bool clonednormally = true;
  /// <summary>
  /// Builds a Unity primitive when primtype is one of six names; any other value is treated as a
  /// Resources path, and that prefab is instantiated. The static Equals(object, object) ends in
  /// string value equality when both sides are strings.
  /// </summary>
  public static void createPrimitive(object primtype)
  {
    Debug.Log(primtype);
    // The counter goes up before naming, so each creation gets a fresh suffix. If objectsKolvo was
    // 4, a box becomes "Box_p5".
    commonVars.objectsKolvo++;
    if (Equals(primtype, "Box"))
    {
      newobject = GameObject.CreatePrimitive(PrimitiveType.Cube);
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    else if (Equals(primtype, "Plane"))
    {
      newobject = GameObject.CreatePrimitive(PrimitiveType.Plane);
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    else if (Equals(primtype, "Quad"))
    {
      newobject = GameObject.CreatePrimitive(PrimitiveType.Quad);
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    else if (Equals(primtype, "Sphere"))
    {
      newobject = GameObject.CreatePrimitive(PrimitiveType.Sphere);
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    else if (Equals(primtype, "Capsule"))
    {
      newobject = GameObject.CreatePrimitive(PrimitiveType.Capsule);
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    else if (Equals(primtype, "Cylinder"))
    {
      newobject = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    else
    {
      // The "as GameObject" cast gives null when the loaded asset is not a GameObject, and the
      // next line would then throw. The random spawn position set here is replaced at the line
      // after the if chain.
      newobject = UnityEngine.MonoBehaviour.Instantiate(UnityEngine.Resources.Load((string) primtype), new Vector3(UnityEngine.Random.value * 3, 0, UnityEngine.Random.value * 3), Quaternion.identity) as GameObject;
      newobject.name = primtype + "_p" + commonVars.objectsKolvo;
    }
    // Places the object at a random point with X and Z in the range 0 to 3, at ground height.
    newobject.transform.position = new Vector3(UnityEngine.Random.value * 3, 0, UnityEngine.Random.value * 3);
    // Every created object gets a fresh material using the "Diffuse" shader, so it needs a
    // Renderer component.
    newobject.GetComponent<Renderer>().material = new Material(Shader.Find("Diffuse"));
    // The "createdObjects" tag is what deleteSelected, selectObject and the wall and collider
    // helpers test to tell user objects apart from walls.
    newobject.tag = "createdObjects";
    commonVars.selectedObjects.Clear();
    commonVars.selectedObjects.Add(newobject);
  }
  /// <summary>
  /// Deletes the selected objects, except anything tagged "walls". A selected face tagged
  /// "wallsQuad" is redirected to its parent, so deleting a face deletes its whole object. Destroy
  /// is deferred to the end of the frame, and the selection list itself is not cleared here.
  /// </summary>
  public static void deleteSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      GameObject myobj = (GameObject) commonVars.selectedObjects[i];
      if (myobj.tag == "createdObjects")
      {
        UnityEngine.MonoBehaviour.Destroy(myobj);
      }

      if (myobj.tag == "wallsQuad")
      {
        myobj = myobj.transform.parent.gameObject;
      }

      if (myobj.tag != "walls")
      {
        UnityEngine.MonoBehaviour.Destroy(myobj);
      }
    }
  }
  /// <summary>
  /// Needs at least one selected object and reads only index 0. cloneSelected calls it right after
  /// cloning, when index 0 is the new clone.
  /// </summary>
  public static void setLastCords()
  {
    GameObject myobj = (GameObject) commonVars.selectedObjects[0];
    mytransform = myobj.transform;
    lastclonechanges_pos = mytransform.transform.position;
    lastclonechanges_rot = new Vector4(mytransform.transform.rotation.x, mytransform.transform.rotation.y, mytransform.transform.rotation.z, mytransform.transform.rotation.w);
    lastclonechanges_sca = mytransform.transform.localScale;
  }
  /// <summary>
  /// Applies the change made to the reference clone since setLastCords to each selected object.
  /// Example: the reference clone was recorded at x = 0 and the user then moved it to x = 2. The
  /// offset is 0 − 2 = −2, and a new clone sitting near x = 2 is moved to about x = 4, repeating
  /// the step.
  /// </summary>
  public static void transformObjectsAfterClone()
  {
    int i;
    GameObject myobj;
    Quaternion rot;
    // The offsets are recomputed only right after a normal clone. After that, mytransform still
    // points at the reference clone, because the loop below has not yet reassigned it.
    if (clonednormally)
    {
      current_rot = new Vector4(mytransform.transform.rotation.x, mytransform.transform.rotation.y, mytransform.transform.rotation.z, mytransform.transform.rotation.w);
      diflastclonechanges_pos = lastclonechanges_pos - mytransform.transform.position;
      diflastclonechanges_rot = lastclonechanges_rot - current_rot;
      diflastclonechanges_sca = lastclonechanges_sca - mytransform.transform.localScale;
    }

    for (i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      myobj = (GameObject) commonVars.selectedObjects[i];
      mytransform = myobj.transform;
      // Position and scale subtract the stored difference, which is the same as adding current
      // minus last.
      mytransform.transform.position = mytransform.transform.position - diflastclonechanges_pos;
      current_rot = new Vector4(mytransform.transform.rotation.x, mytransform.transform.rotation.y, mytransform.transform.rotation.z, mytransform.transform.rotation.w);
      current_rot -= diflastclonechanges_rot;
      // Transform.rotation returns a copy, so each component is written into a local quaternion
      // and assigned back. The components come from a component-wise Vector4 subtraction, not from
      // a quaternion product.
      rot = mytransform.transform.rotation;
      rot.x = current_rot.x;
      mytransform.transform.rotation = rot;
      rot = mytransform.transform.rotation;
      rot.y = current_rot.y;
      mytransform.transform.rotation = rot;
      rot = mytransform.transform.rotation;
      rot.z = current_rot.z;
      mytransform.transform.rotation = rot;
      rot = mytransform.transform.rotation;
      rot.w = current_rot.w;
      mytransform.transform.rotation = rot;
      mytransform.transform.localScale = mytransform.transform.localScale - diflastclonechanges_sca;
    }
  }
  /// <summary>
  /// Clones each selected object, but never items tagged "walls"; a selected face tagged
  /// "wallsQuad" is cloned through its parent. The counter goes up for every entry, even one that
  /// is skipped, so name suffixes can jump.
  /// </summary>
  public static void cloneSelectedCommonFnc()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      commonVars.objectsKolvo++;
      GameObject myobject = (GameObject) commonVars.selectedObjects[i];
      if (myobject.tag == "wallsQuad")
      {
        myobject = myobject.transform.parent.gameObject;
      }

      if (myobject.tag != "walls")
      {
        newobject = GameObject.Instantiate(myobject);
        // Translate works in local space by default. It shifts the clone by 0 to 1 units in X and
        // Z so that it does not sit exactly on its source.
        newobject.transform.Translate(Random.Range(0, 1f), 0, Random.Range(0, 1f));
        Transform t;
        if (myobject.tag == "group")
        {
          foreach (Transform child in myobject.transform)
          {
            t = child;
            t.gameObject.name = t.gameObject.name + "_" + commonVars.objectsKolvo;
          }
        }

        // Example: cloning "Box_p5" when the counter reaches 7 gives "Box_p5_7".
        newobject.name = myobject.name + "_" + commonVars.objectsKolvo;
        object_properties mgo_props;

        // The clone must carry an object_properties component; otherwise the next line throws.
        // Only objects whose asset path is "1cm_Cube" get their face children renamed.
        mgo_props = (object_properties) newobject.GetComponent("object_properties");
        if (mgo_props.object_asset_path == "1cm_Cube")
        {
          string old_name;
          string clone_name;
          foreach (Transform child in newobject.transform)
          {
            t = child;
            if (t.gameObject.name.StartsWith("Box"))
            {
              if (t.gameObject.tag == "wallsQuad")
              {
                old_name = t.gameObject.name;
                clone_name = newobject.name;
                if (clone_name.IndexOf("|") != -1)
                {
                  // A face keeps its prefix up to the first "_" and gains the clone name's part
                  // before the first "|" plus the part after the last "|". Example: face "Box3_x"
                  // with clone "cube|2|1|4_9" becomes "Box3_cube4_9". Clone names without "|"
                  // leave the face names unchanged.
                  t.gameObject.name = old_name.Substring(0, old_name.IndexOf("_")) + "_" + clone_name.Substring(0, clone_name.IndexOf("|")) + clone_name.Substring(clone_name.LastIndexOf("|") + 1);
                }
              }
            }
          }
        }

        // Clears the selection and its marker cubes, then selects the new clone through the usual
        // selection path.
        deselect_all();
        selectObject(newobject, false);
      }
    }
  }
  /// <summary>
  /// Does nothing when the selection is empty. After cloning, it records the new clone's pose as
  /// the reference that a later cloneSelectedAs measures against.
  /// </summary>
  public static void cloneSelected()
  {
    if (commonVars.selectedObjects.Count > 0)
    {
      cloneSelectedCommonFnc();
      setLastCords();
      clonednormally = true;
    }
  }
  /// <summary>
  /// Clones, then moves, rotates and scales the clones by the stored step. Clearing clonednormally
  /// makes the following calls reuse that step instead of measuring again.
  /// </summary>
  public static void cloneSelectedAs()
  {
    cloneSelectedCommonFnc();
    transformObjectsAfterClone();
    clonednormally = false;
  }
  public static void colorizeSelected(Color mycolor)
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      GameObject go = (GameObject) commonVars.selectedObjects[i];
      colorizeObject(go, mycolor);
    }
  }
  /// <summary>
  /// Records the colour in object_properties and applies it to the renderer. If the component is
  /// absent, props stays null and the exception is swallowed. The colour is still applied below,
  /// but the child branch, which reads props, then fails per child.
  /// </summary>
  public static void colorizeObject(GameObject mygo, Color mycolor)
  {
    object_properties props = null;
    try
    {
      props = mygo.GetComponent("object_properties") as object_properties;
      props.object_color = mycolor;
    }
    catch (System.Exception e)
    {
    }

    // A single face gets the colour directly. Example: red on a "Mobile/Diffuse" face switches it
    // to "VertexLit" and sets red. White on that "VertexLit" face sets white and then switches it
    // back to "Mobile/Diffuse".
    if (mygo.tag == "wallsQuad")
    {
      try
      {
        if (mygo.GetComponent<Renderer>().material.shader.name == "VertexLit")
        {
          changeShaderToDefault(mygo);
        }

        if (mycolor != Color.white)
        {
          changeShaderToDefault(mygo);
        }

        // Material colour is not written while the shader is "Transparent/Diffuse" or
        // "Mobile/Diffuse".
        if (mygo.GetComponent<Renderer>().material.shader.name != "Transparent/Diffuse" && mygo.GetComponent<Renderer>().material.shader.name != "Mobile/Diffuse")
        {
          mygo.GetComponent<Renderer>().material.color = mycolor;
        }


        if (mycolor == Color.white)
        {
          changeShaderToMobile(mygo);
        }
      }
      catch (System.Exception e)
      {
        Debug.Log(e);
      }
    }
    else
    {
      // For a whole object, each child renderer is recoloured unless its material name contains
      // "unchangable". A child without a Renderer throws, and only that child is skipped.
      Transform t;
      Renderer r;
      GameObject myobject;
      object_properties face_props;
      foreach (Transform child in mygo.transform)
      {
        t = child;
        try
        {
          r = t.GetComponent<Renderer>();
          if (!r.material.name.Contains("unchangable"))
          {
            if (mycolor != Color.white)
            {
              changeShaderToDefault(t.gameObject);
            }

            if (r.material.shader.name != "Transparent/Diffuse" && r.material.shader.name != "Mobile/Diffuse")
            {
              r.material.color = mycolor;
            }


            // White returns children to "Mobile/Diffuse", except for objects whose asset path
            // starts with "dveri/" or "okna/"; those keep their current shader.
            if (mycolor == Color.white && !props.object_asset_path.StartsWith("dveri/") && !props.object_asset_path.StartsWith("okna/"))
            {
              changeShaderToMobile(t.gameObject);
            }


            myobject = t.gameObject;
            // Child faces copy the parent's stored colour into their own object_properties, so
            // each face's record matches the parent's.
            if (myobject.tag == "wallsQuad")
            {
              face_props = (object_properties) myobject.GetComponent("object_properties");
              face_props.object_color = props.object_color;
            }
          }
        }
        catch (System.Exception e)
        {
        }
      }
    }
  }
  /// <summary>
  /// Assigns one texture instance to every selected object except groups, whose root has no
  /// renderer of its own. The texture is renamed to commonVars.tempImageUrl. Point filtering turns
  /// off smoothing between texels. An object whose assignment throws is skipped.
  /// </summary>
  public static void texturizeSelected(Texture2D mytex, bool point_filtering)
  {
    if (point_filtering)
      mytex.filterMode = FilterMode.Point;
    mytex.name = commonVars.tempImageUrl;
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      try
      {
        GameObject myobject = (GameObject) commonVars.selectedObjects[i];
        if (myobject.tag == "group" || myobject.tag == "openedGroup")
        {
        }
        else myobject.GetComponent<Renderer>().material.mainTexture = mytex;
      }
      catch (System.Exception e)
      {
      }
    }
  }
  /// <summary>
  /// Faces tagged "wallsQuad" are textured directly. Other objects texture every child except those
  /// with "Glass" or "unchangable" in the material name and the selection cube. Repeat wrapping
  /// lets tiling values above 1 repeat the image instead of stretching its edge pixels.
  /// </summary>
  public static void texturizeObject(GameObject ob, Texture mytex)
  {
    if (ob.tag == "wallsQuad")
    {
      if (!ob.GetComponent<Renderer>().material.name.Contains("Glass") && !ob.GetComponent<Renderer>().material.name.Contains("unchangable") && ob.name != "3d_selection_cube")
      {
        ob.GetComponent<Renderer>().material.mainTexture = mytex;
        ob.GetComponent<Renderer>().material.mainTexture.wrapMode = TextureWrapMode.Repeat;
      }
    }
    else
    {
      // The cast gives null when the object lacks object_properties. The texture is assigned
      // before the metadata copy, so then only the copy into face properties fails for that child.
      object_properties props = (object_properties) ob.GetComponent("object_properties");
      Transform t;
      GameObject myobject;
      object_properties face_props;
      foreach (Transform child in ob.transform)
      {
        t = child;
        try
        {
          if (!t.GetComponent<Renderer>().material.name.Contains("Glass") && !t.GetComponent<Renderer>().material.name.Contains("unchangable") && t.name != "3d_selection_cube")
          {
            t.GetComponent<Renderer>().material.mainTexture = mytex;
            t.GetComponent<Renderer>().material.mainTexture.wrapMode = TextureWrapMode.Repeat;

            myobject = t.gameObject;
            // Faces inherit the parent's texture bookkeeping, such as the texture source and the
            // tiling sliders, so a face's own properties describe what it now shows.
            if (myobject.tag == "wallsQuad")
            {
              face_props = (object_properties) myobject.GetComponent("object_properties");
              face_props.nonstandard_texture_number = props.nonstandard_texture_number;
              face_props.nonstandard_texture_used_now = props.nonstandard_texture_used_now;
              face_props.texture_from_disk_path = props.texture_from_disk_path;
              face_props.object_texture = props.object_texture;
              face_props.tiling_slider_h = props.tiling_slider_h;
              face_props.tiling_slider_w = props.tiling_slider_w;
            }
          }


        }
        catch (System.Exception e)
        {
        }
      }
    }
  }
  /// <summary>
  /// Sets how many times the main texture repeats across each surface. Example: x = 2, y = 3 shows
  /// the image twice across and three times down, relying on the Repeat wrap set in
  /// texturizeObject. The same "Glass", "unchangable" and selection-cube exclusions apply as in
  /// texturizeObject.
  /// </summary>
  public static void changeTextureTilingOfObject(GameObject ob, float x, float y)
  {
    if (ob.tag == "wallsQuad")
    {
      if (!ob.GetComponent<Renderer>().material.name.Contains("Glass") && !ob.GetComponent<Renderer>().material.name.Contains("unchangable") && ob.name != "3d_selection_cube")
        ob.GetComponent<Renderer>().material.mainTextureScale = new Vector2(x, y);
    }
    else
    {
      object_properties props = (object_properties) ob.GetComponent("object_properties");
      Transform t;
      GameObject myobject;
      object_properties face_props;
      foreach (Transform child in ob.transform)
      {
        t = child;
        try
        {
          if (!t.GetComponent<Renderer>().material.name.Contains("Glass") && !t.GetComponent<Renderer>().material.name.Contains("unchangable") && t.name != "3d_selection_cube")
          {
            t.GetComponent<Renderer>().material.mainTextureScale = new Vector2(x, y);
            myobject = t.gameObject;
            if (myobject.tag == "wallsQuad")
            {
              face_props = (object_properties) myobject.GetComponent("object_properties");
              // Faces copy the parent's tiling slider values from object_properties, not the x and
              // y passed in.
              face_props.tiling_slider_w = props.tiling_slider_w;
              face_props.tiling_slider_h = props.tiling_slider_h;
            }
          }
        }
        catch (System.Exception e)
        {
        }
      }
    }
  }
  public static void cloneObjectMaterialsSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      GameObject myobj = (GameObject) commonVars.selectedObjects[i];
      cloneObjectMaterials(myobj);
    }
  }
  /// <summary>
  /// Gives each eligible direct child its own material by building a new Material on the same
  /// shader and copying every property into it. Later colour or texture edits on one object then do
  /// not reach others that shared the material. The root object's own renderer is not touched.
  /// </summary>
  public static void cloneObjectMaterials(GameObject ob)
  {
    Transform t;
    Material mat;
    Material materialCopy;
    foreach (Transform child in ob.transform)
    {
      t = child;
      try
      {
        if (!t.GetComponent<Renderer>().material.name.Contains("Glass") && !t.GetComponent<Renderer>().material.name.Contains("unchangable") 
        && t.name != "3d_selection_cube")
        {
          mat = t.GetComponent<Renderer>().material;
          materialCopy = new Material(mat.shader);
          materialCopy.CopyPropertiesFromMaterial(mat);
          t.GetComponent<Renderer>().material = null;

          t.GetComponent<Renderer>().material = materialCopy;
        }


      }
      catch (System.Exception e)
      {
      }
    }
  }
  /// <summary>
  /// Returns a new texture with pixels mirrored. With both flags, pixel (x, y) moves to (w−1−x,
  /// h−1−y); for w = 4, column 0 lands in column 3. GetPixel needs the source texture to be
  /// readable. Apply uploads the written pixels to the GPU.
  /// </summary>
  public static Texture2D flipTexture(Texture2D tex, bool flipX, bool flipY)
  {
    Texture2D flipped = new Texture2D(tex.width, tex.height);
    flipped.name = tex.name;
    flipped.filterMode = tex.filterMode;
    int w = tex.width;
    int h = tex.height;
    for (int x = 0; x < w; x++)
    {
      for (int y = 0; y < h; y++)
        if (flipX && flipY != false) flipped.SetPixel(w - 1 - x, h - 1 - y, tex.GetPixel(x, y));
        else if (flipX) flipped.SetPixel(w - 1 - x, y, tex.GetPixel(x, y));
        else if (flipY) flipped.SetPixel(x, h - 1 - y, tex.GetPixel(x, y));
    }

    flipped.Apply();
    return flipped;
  }
  /// <summary>
  /// Gives each selected object a new material with the named shader. Random.Range(1, 1000) on ints
  /// yields 1 to 999, so names look like "Box_p5_mat42" and can repeat.
  /// </summary>
  public static void setMaterialToSelected(string shader_name)
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      Material newMat = new Material("nnn");
      newMat.shader = Shader.Find(shader_name);
      GameObject myobject = (GameObject) commonVars.selectedObjects[i];
      newMat.name = myobject.name + "_mat" + Random.Range(1, 1000);
      myobject.GetComponent<Renderer>().material = newMat;
    }
  }
  /// <summary>
  /// Only for a single selection. Component.name returns the owning GameObject's name, so the
  /// stored string is the selected object's name.
  /// </summary>
  public static void showComponents()
  {
    if (commonVars.selectedObjects.Count == 1)
    {
      GameObject myobject = (GameObject) commonVars.selectedObjects[0];
      commonVars.componentListOfCurObj = (myobject.GetComponents(typeof(Component))[0]).name;
    }
  }
  /// <summary>
  /// Arithmetic mean of the selected positions. Example: (0,0,0) and (2,0,4) give (1,0,2). An empty
  /// selection returns the zero vector instead of dividing by zero.
  /// </summary>
  public static Vector3 getCenterOfSelectedObjects()
  {
    Vector3 sum = new Vector3(0, 0, 0);
    int count = commonVars.selectedObjects.Count;
    if (count > 0)
    {
      for (int i = 0; i < count; i++)
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        sum += myobj.transform.position;
      }

      return new Vector3(sum.x / count, sum.y / count, sum.z / count);
    }
    else return sum;
  }
  /// <summary>
  /// With a null argument, the camera group is passed to dmotion.startSmoothTransition with its
  /// current rotation. The target is the "grid" object's position when nothing is selected,
  /// otherwise the selection centre. A non-null argument is moved to the selection centre at once.
  /// </summary>
  public static void cameraGroupToCenterOfSelected(GameObject whatobject)
  {
    if (whatobject == null)
    {
      GameObject camera_group = GameObject.Find("full_camera_group");
      if (commonVars.selectedObjects.Count == 0)
        dmotion.startSmoothTransition(camera_group, GameObject.Find("grid").transform.position, camera_group.transform.rotation);
      else dmotion.startSmoothTransition(camera_group, getCenterOfSelectedObjects(), camera_group.transform.rotation, 1);
    }
    else
    {
      whatobject.transform.position = getCenterOfSelectedObjects();
    }
  }
  /// <summary>
  /// Creates an empty parent at the selection centre and reparents every selected object under it.
  /// Setting transform.parent keeps each child's world pose. The selection becomes just the new
  /// group, and selectObject later treats its members as one unit.
  /// </summary>
  public static void group()
  {
    if (commonVars.selectedObjects.Count > 0)
    {
      commonVars.objectsKolvo++;
      GameObject newobj = new GameObject("group" + commonVars.objectsKolvo);
      newobj.transform.position = getCenterOfSelectedObjects();
      newobj.tag = "group";
      for (int i = 0; i < commonVars.selectedObjects.Count; i++)
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        myobj.transform.parent = newobj.transform;
      }

      commonVars.selectedObjects.Clear();
      commonVars.selectedObjects.Add(newobj);
    }
  }
  /// <summary>
  /// Iterates backwards because entries are removed at i and descendants are appended at the end,
  /// which leaves lower indices in place. IsChildOf is true for the group itself and for all nested
  /// descendants, so the group is added too, which is why it is removed again below.
  /// FindObjectsOfType finds only active objects.
  /// </summary>
  public static void ungroup()
  {
    for (int i = commonVars.selectedObjects.Count - 1; i >= 0; i--)
    {
      GameObject myobj = (GameObject) commonVars.selectedObjects[i];
      if (myobj.tag == "group")
      {
        commonVars.selectedObjects.RemoveAt(i);
        GameObject go = null;
        foreach (var found in GameObject.FindObjectsOfType(typeof(GameObject)))
        {
          go = (GameObject) found;
          if (go.transform.IsChildOf(myobj.transform))
          {
            commonVars.selectedObjects.Add(go);
          }
        }

        // DetachChildren moves only direct children to the scene root, while deeper descendants
        // keep their parents but stay selected.
        myobj.transform.DetachChildren();
        commonVars.selectedObjects.Remove(myobj);
        UnityEngine.MonoBehaviour.Destroy(myobj);
      }
    }
  }
  /// <summary>
  /// Retagging a group as "openedGroup" stops selectObject from redirecting clicks on members to
  /// the group root, so members can be picked one by one.
  /// </summary>
  public static void open_group()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      GameObject myobj = (GameObject) commonVars.selectedObjects[i];
      if (myobj.tag == "group")
      {
        myobj.tag = "openedGroup";
      }
    }
  }
  /// <summary>
  /// Reverses open_group. An opened group in the selection is retagged "group". A selected member
  /// of a group or opened group is replaced by its parent, and i-- compensates for the Remove
  /// shifting the list. Parents appended at the end are visited later in the same loop. For an
  /// object with no parent, the parent lookup throws and the catch logs it.
  /// </summary>
  public static void close_group()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      try
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        if (myobj.gameObject.tag == "openedGroup")
        {
          myobj.tag = "group";
          if (commonVars.selectedObjects.Contains(myobj.gameObject) == false)
            commonVars.selectedObjects.Add(myobj.gameObject);
        } else if (myobj.transform.parent.gameObject.tag == "openedGroup" || myobj.transform.parent.gameObject.tag == "group")
        {
          myobj.transform.parent.tag = "group";
          commonVars.selectedObjects.Remove(myobj);
          i--;
          if (commonVars.selectedObjects.Contains(myobj.transform.parent.gameObject) == false)
            commonVars.selectedObjects.Add(myobj.transform.parent.gameObject);
        }
      }
      catch (System.Exception e)
      {
        Debug.Log("close_group() Error: " + e);
      }
    }
  }
  /// <summary>
  /// Selects every active object that has a MeshFilter and is not tagged "not_editable". The
  /// Contains check keeps the list free of duplicates.
  /// </summary>
  public static void select_all()
  {
    commonVars.selectedObjects.Clear();
    foreach (GameObject myobj in GameObject.FindObjectsOfType(typeof(GameObject)))
    {
      if (myobj.tag != "not_editable" && myobj.GetComponent(typeof(MeshFilter)) && !commonVars.selectedObjects.Contains(myobj))
        commonVars.selectedObjects.Add(myobj);
    }
  }
  /// <summary>
  /// Besides clearing the list, this destroys every active selection-marker cube in the scene,
  /// wherever it is parented.
  /// </summary>
  public static void deselect_all()
  {
    commonVars.selectedObjects.Clear();

    foreach (GameObject myobj in GameObject.FindObjectsOfType(typeof(GameObject)))
    {
      if (myobj.name == "3d_selection_cube")
        UnityEngine.MonoBehaviour.Destroy(myobj);
    }

    Main_Interface.updateFastActionMenu();
  }
  /// <summary>
  /// Central selection routine. It updates the selection list according to
  /// commonVars.selectionMode, adds a marker cube, turns on the manipulators and refreshes the
  /// size-slider state. minmode forces removal. In "normal" mode that means the object is added and
  /// then removed again, leaving the selection empty.
  /// </summary>
  public static void selectObject(GameObject myobj, bool minmode)
  {
    try
    {
      // A child of a closed "group" resolves to the group, so the whole group is selected. Parents
      // tagged "openedGroup" are not redirected.
      if (myobj.transform.parent != null && myobj.transform.parent.gameObject.tag == "group")
      {
        myobj = myobj.transform.parent.gameObject;
      }

      // "normal" replaces the selection. lastSelectedObjects keeps the 10 most recent picks: the
      // 11th addition drops the entry at index 0.
      if (commonVars.selectionMode == "normal")
      {
        deselect_all();

        if (!commonVars.selectedObjects.Contains(myobj))
        {
          commonVars.selectedObjects.Add(myobj);
          commonVars.lastSelectedObjects.Add(myobj);
          if (commonVars.lastSelectedObjects.Count > 10)
            commonVars.lastSelectedObjects.RemoveAt(0);
        }
      }
      else if (commonVars.selectionMode == "plus")
      {
        if (!minmode && !commonVars.selectedObjects.Contains(myobj))
        {
          commonVars.selectedObjects.Add(myobj);
          commonVars.lastSelectedObjects.Add(myobj);
          if (commonVars.lastSelectedObjects.Count > 10)
            commonVars.lastSelectedObjects.RemoveAt(0);
        }
      }

      if (commonVars.selectionMode == "minus" || minmode)
      {
        if (commonVars.selectedObjects.Contains(myobj))
          commonVars.selectedObjects.Remove(myobj);
      }

      // A marker is added only if the object has no direct child named "3d_selection_cube" yet, so
      // selecting it again does not stack cubes.
      bool has_selection_cube;
      Transform t;
      try
      {
        has_selection_cube = false;
        foreach (Transform child in myobj.transform)
        {
          t = child;
          if (t.name == "3d_selection_cube")
            has_selection_cube = true;
        }

        if (has_selection_cube == false)
        {
          GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
          cube.name = "3d_selection_cube";

          cube.transform.position = myobj.transform.position;
          // A face that belongs to a createdObjects object, or any non-face object, gets a marker
          // fitted to its collider. Other faces, meaning wall faces, get a flat unit marker with Z
          // scale 0.
          if (myobj.tag != "wallsQuad" || (myobj.tag == "wallsQuad" && myobj.transform.parent.gameObject.tag == "createdObjects"))
          {
            if (myobj.tag == "wallsQuad" && myobj.transform.parent.gameObject.tag == "createdObjects")
            {
              // Collider bounds are world-axis-aligned. The parent's pose is cleared so the bounds
              // measure the unrotated size, then restored, and the marker, now a child, follows
              // the restored pose.
              GameObject parent_go = myobj.transform.parent.gameObject;
              Vector3 old_parent_pos = parent_go.transform.position;
              Quaternion old_parent_rot = parent_go.transform.rotation;
              parent_go.transform.position = new Vector3(0, 0, 0);
              parent_go.transform.rotation = new Quaternion(0, 0, 0, 0);
              cube.transform.position = myobj.GetComponent<Collider>().bounds.center;
              cube.transform.localRotation = myobj.transform.localRotation;
              cube.transform.localScale = ((Collider) myobj.GetComponent(typeof(Collider))).bounds.size;
              cube.transform.parent = myobj.transform;
              parent_go.transform.position = old_parent_pos;
              parent_go.transform.rotation = old_parent_rot;
            }
            else
            {
              Vector3 old_pos = new Vector3();
              Quaternion old_rot = new Quaternion();
              string asset_path = string.Empty;
              // A frozen floor, or below a frozen door, window or furniture item, cannot be
              // selected. deselect_all empties the selection and destroys the marker just created,
              // since it is already named and active.
              if (commonVars.freezing_of_floor && myobj.name.StartsWith("floorppp"))
              {
                deselect_all();
              }
              else if (myobj.name.StartsWith("floorppp"))
              {
                old_pos = myobj.transform.position;
                old_rot = myobj.transform.rotation;
                myobj.transform.position = new Vector3(0, 0, 0);
                myobj.transform.rotation = new Quaternion(0, 0, 0, 0);
                cube.transform.position = new Vector3(0, 0, 0);
                cube.transform.rotation = new Quaternion(0, 0, 0, 0);
                cube.transform.localScale = ((Collider) myobj.GetComponent(typeof(Collider))).bounds.size;
                cube.transform.parent = myobj.transform;
                myobj.transform.position = old_pos;
                myobj.transform.rotation = old_rot;
              }
              else
              {
                // Requires object_properties. Asset paths starting with "dveri/" or "okna/" fall
                // under the doors-and-windows freeze flag; every other path falls under the
                // furniture flag.
                asset_path = ((object_properties) myobj.GetComponent(typeof(object_properties))).object_asset_path;
                if ((asset_path.StartsWith("dveri/") || asset_path.StartsWith("okna/")) && commonVars.freezing_of_doors_windows_other)
                {
                  deselect_all();
                }
                else if (!asset_path.StartsWith("dveri/") && !asset_path.StartsWith("okna/") && commonVars.freezing_of_furniture)
                {
                  if (myobj.tag != "wallsQuad" && myobj.name.StartsWith("floorppp") == false)
                  {
                    deselect_all();
                  }
                  else
                  {
                    old_pos = myobj.transform.position;
                    old_rot = myobj.transform.rotation;
                    myobj.transform.position = new Vector3(0, 0, 0);
                    myobj.transform.rotation = new Quaternion(0, 0, 0, 0);
                    cube.transform.position = new Vector3(0, 0, 0);
                    cube.transform.rotation = new Quaternion(0, 0, 0, 0);
                    cube.transform.localScale = ((Collider) myobj.GetComponent(typeof(Collider))).bounds.size;
                    cube.transform.parent = myobj.transform;
                    myobj.transform.position = old_pos;
                    myobj.transform.rotation = old_rot;
                  }
                }
                else
                {
                  old_pos = myobj.transform.position;
                  old_rot = myobj.transform.rotation;
                  myobj.transform.position = new Vector3(0, 0, 0);
                  myobj.transform.rotation = new Quaternion(0, 0, 0, 0);
                  cube.transform.position = new Vector3(0, 0, 0);
                  cube.transform.rotation = new Quaternion(0, 0, 0, 0);
                  cube.transform.localScale = ((Collider) myobj.GetComponent(typeof(Collider))).bounds.size;
                  cube.transform.parent = myobj.transform;
                  myobj.transform.position = old_pos;
                  myobj.transform.rotation = old_rot;
                }
              }

            }
          }
          else
          {
            cube.transform.position = myobj.transform.position;
            cube.transform.parent = myobj.transform;
            cube.transform.localScale = new Vector3(1, 1, 0);
            cube.transform.rotation = new Quaternion(0, 0, 0, 0);
          }

          // commonVars.selectionMaterial is shared by every marker cube.
          cube.GetComponent<Renderer>().material = commonVars.selectionMaterial;
        }
      }
      catch (System.Exception e)
      {
        MonoBehaviour.print(e);
      }

      // The move and rotate manipulators are switched on unless the first selected object is a
      // face.
      if (commonVars.selectedObjects.Count > 0 && (commonVars.selectedObjects[0] as GameObject).tag != "wallsQuad")
      {
        translateManipulatorClass.toggleTranslManip("on");
        rotateManipulatorClass.toggleRotateManip("on");
      }
      GameObject first_selected = (GameObject) commonVars.selectedObjects[0];
      // Names with at least four "|"-separated parts carry a size in parts 1 to 3. Example:
      // "chair|0.5|0.9|0.4" gives (0.5, 0.9, 0.4). float.Parse uses the current culture's decimal
      // separator and throws on text such as "4_9".
      string[] name_parts = first_selected.name.Split("|"[0]);
      if (name_parts.Length > 3)
        commonVars.selected_object_original_scale = new Vector3(float.Parse(name_parts[1]), float.Parse(name_parts[2]), float.Parse(name_parts[3]));
      bool names_are_different = false;
      try
      {
        if (commonVars.temp_changing_object.name != myobj.name)
          names_are_different = true;
      }
      catch (System.Exception e)
      {
      }

      // Slider state is rebuilt when the target object or its name changed, or when all three
      // sliders are zero. Example with scelation 0.01, size x 2.5 and localScale.x 1.2: length
      // becomes (int)(2.5/0.01) = 250 and the slider becomes 0.2/0.01×2.5 = 50.
      if (commonVars.temp_changing_object != myobj || names_are_different == true || (commonVars.slider_length_value == 0 && commonVars.slider_height_value == 0 && commonVars.slider_width_value == 0))
      {
        commonVars.return_to_center_question_asked = false;
        commonVars.temp_changing_object = myobj;
        commonVars.current_selected_length = (int) (commonVars.selected_object_original_scale.x / commonVars.scelation);
        commonVars.current_selected_height = (int) (commonVars.selected_object_original_scale.y / commonVars.scelation);
        commonVars.current_selected_width = (int) (commonVars.selected_object_original_scale.z / commonVars.scelation);
        commonVars.slider_length_value = (first_selected.transform.localScale.x - 1) / commonVars.scelation * commonVars.selected_object_original_scale.x;
        commonVars.slider_height_value = (first_selected.transform.localScale.y - 1) / commonVars.scelation * commonVars.selected_object_original_scale.y;
        commonVars.slider_width_value = (first_selected.transform.localScale.z - 1) / commonVars.scelation * commonVars.selected_object_original_scale.z;
      }

      // BroadcastMessage calls the named method on every component in the camera group hierarchy.
      // With the default options it logs an error if no receiver exists.
      GameObject camera_group = GameObject.Find("full_camera_group");
      camera_group.BroadcastMessage("reopen_object_props_menu_if_opened");
    }
    catch (System.Exception e)
    {
      MonoBehaviour.print("Exception in selectObject(): " + e);
    }

    // Runs even after an exception, so the quick-action menu always reflects the current
    // selection.
    Main_Interface.updateFastActionMenu();
  }
  /// <summary>
  /// Wraps a Mesh in a new selectable object. The name gets a random number from 0 to 7999 and can
  /// repeat. A null materialType uses "Diffuse", and any other value is passed to Shader.Find. The
  /// object is tagged "createdObjects" and becomes the only selection.
  /// </summary>
  public static GameObject meshToGameObject(object mesh, string materialType)
  {
    GameObject go = new GameObject("object" + Random.Range(0, 8000));
    go.AddComponent(typeof(MeshFilter));
    MeshFilter mf = (MeshFilter) go.GetComponent(typeof(MeshFilter));
    mf.mesh = (Mesh) mesh;
    mf.mesh.RecalculateNormals();
    mf.mesh.RecalculateBounds();
    go.transform.position = new Vector3(Random.value * 3, 0, Random.value * 3);
    go.AddComponent(typeof(MeshRenderer));
    if (materialType == null)
      go.GetComponent<Renderer>().material = new Material(Shader.Find("Diffuse"));
    else go.GetComponent<Renderer>().material = new Material(Shader.Find(materialType));
    go.tag = "createdObjects";
    commonVars.selectedObjects.Clear();
    commonVars.selectedObjects.Add(go);
    return go;
  }
  /// <summary>
  /// Deactivated objects are remembered in hiddenObjects because FindObjectsOfType does not return
  /// inactive objects. That list is the only way showAll can bring them back.
  /// </summary>
  public static void hideSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      GameObject go = (GameObject) commonVars.selectedObjects[i];
      commonVars.hiddenObjects.Add(go);
      go.SetActive(false);
    }

    commonVars.selectedObjects.Clear();
  }
  /// <summary>
  /// Uses the same filter as select_all, inverted: every active, editable object with a MeshFilter
  /// that is not selected is hidden and recorded.
  /// </summary>
  public static void hideUnselected()
  {
    foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
    {
      if (go.tag != "not_editable" && go.GetComponent(typeof(MeshFilter)) && !commonVars.selectedObjects.Contains(go))
      {
        commonVars.hiddenObjects.Add(go);
        go.SetActive(false);
      }
    }
  }
  /// <summary>
  /// Reactivates everything recorded by the hide methods, then forgets the list.
  /// </summary>
  public static void showAll()
  {
    for (int i = 0; i < commonVars.hiddenObjects.Count; i++)
    {
      GameObject go = (GameObject) commonVars.hiddenObjects[i];
      go.SetActive(true);
    }

    commonVars.hiddenObjects.Clear();
  }
  /// <summary>
  /// Merges the selected meshes into one new object. localToWorldMatrix bakes each source's world
  /// transform into the vertices, so the result lines up while its own transform stays at the
  /// origin. Sources without a mesh are skipped, and the renderers of the merged sources are
  /// disabled, not destroyed.
  /// </summary>
  public static void combineMesh()
  {
    GameObject go = new GameObject("object" + Random.Range(0, 8000));
    go.AddComponent(typeof(MeshFilter));
    MeshFilter[] meshFilters = new MeshFilter[commonVars.selectedObjects.Count];
    for (int i = 0; i < meshFilters.Length; i++)
    {
      GameObject myobj = (GameObject) commonVars.selectedObjects[i];
      meshFilters[i] = (MeshFilter) myobj.GetComponent(typeof(MeshFilter));
    }

    CombineInstance[] combine = new CombineInstance[meshFilters.Length];
    int combineIndex = 0;
    for (int i = 0; i < meshFilters.Length; i++)
    {
      if (meshFilters[i].sharedMesh == null)
      {
        continue;
      }

      // combineIndex advances only for meshes actually added, so skipped sources leave no gaps
      // before the filled entries.
      combine[combineIndex].mesh = meshFilters[i].sharedMesh;
      combine[combineIndex++].transform = meshFilters[i].transform.localToWorldMatrix;
      meshFilters[i].GetComponent<Renderer>().enabled = false;
    }

    ((MeshFilter) go.GetComponent(typeof(MeshFilter))).mesh = new Mesh();
    ((MeshFilter) go.GetComponent(typeof(MeshFilter))).mesh.CombineMeshes(combine);
    go.AddComponent(typeof(MeshRenderer));
    go.GetComponent<Renderer>().material = meshFilters[1].GetComponent<Renderer>().sharedMaterial;
  }
  /// <summary>
  /// Gathers every vertex of the selected meshes and measures their largest absolute coordinate,
  /// then places a 30-unit sphere at the selection centre and clears the selection.
  /// </summary>
  public static void smoothCombineModifier()
  {
    ArrayList vertices = new ArrayList();
    Vector3 mycenter = getCenterOfSelectedObjects();
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      GameObject myobj = (GameObject) commonVars.selectedObjects[i];
      MeshFilter mf = (MeshFilter) myobj.GetComponent(typeof(MeshFilter));
      for (int j = 0; j < mf.mesh.vertices.Length; j++) vertices.Add(mf.mesh.vertices[j]);
    }

    int maxExtent = 0;
    for (int i = 0; i < vertices.Count; i++)
    {
      Vector3 vertex = (Vector3) vertices[i];
      // The extent is the largest of |x|, |y| and |z|, truncated to an int when stored. Example:
      // vertex (−3.7, 1, 2) gives 3.7, stored as 3.
      float extent = Mathf.Max(module(vertex.x), module(vertex.y));
      extent = Mathf.Max(extent, module(vertex.z));
      maxExtent = (int) Mathf.Max(extent, maxExtent);
    }

    GameObject go = null;
    go = GameObject.CreatePrimitive(PrimitiveType.Sphere);
    go.name = "object" + Random.Range(0, 8000);
    go.transform.position = mycenter;
    go.transform.localScale = new Vector3(30, 30, 30);
    MeshFilter mf2 = (MeshFilter) go.GetComponent(typeof(MeshFilter));

    mf2.mesh.RecalculateBounds();
    mf2.mesh.RecalculateNormals();

    commonVars.selectedObjects.Clear();
  }
  /// <summary>
  /// Absolute value: module(−3) is 3, module(0) is 0.
  /// </summary>
  public static int module(int n) =>
          n <= 0 ? n * -1 : n;
  public static float module(float n) => n <= 0 ? n * -1 : n;
  public static float sqr(float n) => n * n;
  /// <summary>
  /// Uniform scaling: the same factor is applied on all three axes.
  /// </summary>
  public static void changeObjectScelation(GameObject go, float scelation) =>
          changeObjectScelation(go, scelation, scelation, scelation);
  /// <summary>
  /// Scales mesh vertices directly instead of the transform. A parent with children scales each
  /// child's mesh and box collider, while a leaf scales its own mesh. Example: factors (2, 1, 0.5)
  /// turn vertex (1,1,1) and box size (1,1,1) into (2,1,0.5). MeshFilter.mesh gives this object its
  /// own mesh instance, so the shared asset is left untouched.
  /// </summary>
  public static void changeObjectScelation(GameObject mgo, float scale_x, float scale_y, float scale_z)
  {
    Mesh mesh = null;
    Vector3[] vertices = null;
    int i = default(int);
    Vector3 v = default(Vector3);
    BoxCollider bc;
    Transform t;
    if (mgo.transform.childCount > 0)
    {
      foreach (Transform child in mgo.transform)
      {
        t = child;
        mesh = ((MeshFilter) t.GetComponent(typeof(MeshFilter))).mesh;
        vertices = mesh.vertices;
        for (i = 0; i < mesh.vertices.Length; i++)
        {
          v = mesh.vertices[i];
          vertices[i] = new Vector3(v.x * scale_x, v.y * scale_y, v.z * scale_z);
        }

        // mesh.vertices returns a copy, so the edited array must be assigned back, and the bounds
        // recalculated for culling and collider sizing.
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
        if (t.gameObject.GetComponent<Collider>() != null)
        {
          bc = (BoxCollider) t.GetComponent(typeof(BoxCollider));
          bc.size = new Vector3(bc.size.x * scale_x, bc.size.y, bc.size.z);
          bc.size = new Vector3(bc.size.x, bc.size.y * scale_y, bc.size.z);
          bc.size = new Vector3(bc.size.x, bc.size.y, bc.size.z * scale_z);
        }
      }
    }
    else
    {
      mesh = ((MeshFilter) mgo.GetComponent(typeof(MeshFilter))).mesh;
      vertices = mesh.vertices;
      for (i = 0; i < mesh.vertices.Length; i++)
      {
        v = mesh.vertices[i];
        vertices[i] = new Vector3(v.x * scale_x, v.y * scale_y, v.z * scale_z);
      }

      mesh.vertices = vertices;
      mesh.RecalculateBounds();
    }

    BoxCollider parent_bc;
    // The object's own box collider is scaled if it has a collider. Otherwise, for a face, its
    // parent's box collider is scaled.
    if (mgo.GetComponent<Collider>() != null)
    {
      bc = (BoxCollider) mgo.GetComponent(typeof(BoxCollider));
      bc.size = new Vector3(bc.size.x * scale_x, bc.size.y, bc.size.z);
      bc.size = new Vector3(bc.size.x, bc.size.y * scale_y, bc.size.z);
      bc.size = new Vector3(bc.size.x, bc.size.y, bc.size.z * scale_z);
    }
    else if (mgo.transform.parent.gameObject.GetComponent<Collider>() != null)
    {
      parent_bc = (BoxCollider) mgo.transform.parent.gameObject.GetComponent(typeof(BoxCollider));
      parent_bc.size = new Vector3(parent_bc.size.x * scale_x, parent_bc.size.y, parent_bc.size.z);
      parent_bc.size = new Vector3(parent_bc.size.x, parent_bc.size.y * scale_y, parent_bc.size.z);
      parent_bc.size = new Vector3(parent_bc.size.x, parent_bc.size.y, parent_bc.size.z * scale_z);
    }
  }
  /// <summary>
  /// Turns each child of a 1cm cube into a selectable face. A child gets a box collider if it has
  /// none, the "wallsQuad" tag, and a new object_properties with colour white, no nonstandard
  /// texture (−1) and its collider's X and Z size. Faces are renamed from the parent name as in
  /// cloneSelectedCommonFnc. The scale arguments are not read here.
  /// </summary>
  public static void setMeshCollidersToChildrenFor1cmCube(GameObject go, float scale_x, float scale_y, float scale_z)
  {
    Transform t;
    GameObject face;
    object_properties props;
    string parent_name;
    foreach (Transform child in go.transform)
    {
      t = child;
      face = t.gameObject;
      if (face.GetComponent<Collider>() == null)
        face.AddComponent(typeof(BoxCollider));
      face.tag = "wallsQuad";
      face.AddComponent<object_properties>();
      props = face.GetComponent("object_properties") as object_properties;
      props.object_color = Color.white;
      props.nonstandard_texture_number = -1;
      props.collider_size_x = face.GetComponent<Collider>().bounds.size.x;
      props.collider_size_z = face.GetComponent<Collider>().bounds.size.z;
      parent_name = go.name;
      if (face.name != "3d_selection_cube" && parent_name.IndexOf("|") != -1)
        face.name = face.name + "_" + parent_name.Substring(0, parent_name.IndexOf("|")) + parent_name.Substring(parent_name.LastIndexOf("|") + 1);
    }
  }
  /// <summary>
  /// Rotates the object's position about the pivot in the XZ plane by angle.y radians, then turns
  /// its yaw by the same amount in degrees. Example: position (1,0,0), pivot at the origin, angle.y
  /// = π/2 moves it to (0,0,1) and lowers the yaw by 90. That matches the position change, since a
  /// positive Unity yaw turns +x toward −z. Height is kept.
  /// </summary>
  public static void RotateAroundPivot(GameObject go, Vector3 angle, Vector3 mypivot)
  {
    Vector3 pos = go.transform.position;
    float dlt_x = pos.x - mypivot.x;
    float dlt_z = pos.z - mypivot.z;
    float cosa = Mathf.Cos(angle.y);
    float sina = Mathf.Sin(angle.y);
    float new_x = dlt_x * cosa - dlt_z * sina;
    float new_z = dlt_x * sina + dlt_z * cosa;
    new_x = new_x + mypivot.x;
    go.transform.position = new Vector3(new_x, go.transform.position.y, go.transform.position.z);
    new_z = new_z + mypivot.z;
    go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, new_z);
    go.transform.eulerAngles = new Vector3(go.transform.eulerAngles.x, go.transform.eulerAngles.y - angle.y * 180 / Mathf.PI, go.transform.eulerAngles.z);
  }
  /// <summary>
  /// Rebuilds the 3D walls from settings.linesArray. Each Rect holds one wall line: (left, top) is
  /// one endpoint and (width, height) the other, scaled by commonVars.walls_scale. The wall is
  /// drawn at half of the doubled height and parented under a new "walls" root. objectsKolvo is
  /// reset to 0, so name suffixes start over.
  /// </summary>
  public static void makeWalls3(float wdepth)
  {
    settings.walls_depth = wdepth;
    commonVars.objectsKolvo = 0;
    float walls_max_height;
    GameObject walls_go;
    float max_x;
    float max_y;
    float min_x;
    float min_y;
    int i;
    Rect myrect;
    GameObject three_d_wall;
    float wallsWidth;
    float wallsHeight;
    GameObject hiddenAutoFloorsGo;
    if (settings.linesArray != null)
    {
      Debug.Log("makeWalls()  settings.linesArray.Count:" + settings.linesArray.Count);
      walls_max_height = settings.walls_height * 2;
      walls_go = new GameObject("walls");
      // Sentinels at ±99999 make any real coordinate replace them on the first comparison.
      max_x = -99999;
      max_y = -99999;
      min_x = 99999;
      min_y = 99999;
      for (i = 0; i < settings.linesArray.Count; i++)
      {
        myrect = (Rect) settings.linesArray[i];
        if (myrect.left * commonVars.walls_scale > max_x) max_x = myrect.left * commonVars.walls_scale;
        if (myrect.top * commonVars.walls_scale > max_y) max_y = myrect.top * commonVars.walls_scale;
        if (myrect.width * commonVars.walls_scale < min_x) min_x = myrect.width * commonVars.walls_scale;
        if (myrect.height * commonVars.walls_scale < min_y) min_y = myrect.height * commonVars.walls_scale;
        three_d_wall = Main_Interface.DrawWallsMesh3D(new Vector3(myrect.left * commonVars.walls_scale, walls_max_height / 2, myrect.top * commonVars.walls_scale), new Vector3(myrect.width * commonVars.walls_scale, walls_max_height / 2, myrect.height * commonVars.walls_scale), settings.walls_depth, walls_max_height, null);
        three_d_wall.name = "wall" + i;
        three_d_wall.tag = "walls";
        three_d_wall.transform.parent = walls_go.transform;
      }

      wallsWidth = max_x - min_x;
      wallsHeight = max_y - min_y;
      Debug.Log(" maxSizeX: " + max_x + " maxSizeY: " + max_y + " minSizeX: " + min_x + " minSizeY: " + min_y + " wallsW: " + wallsWidth + " wallsH: " + wallsHeight);
      // 999999 on aligned_3D_lines_to_center.x marks a plan that has not yet been centred. The
      // offset is computed once, then reused for every rebuild. Example: max_x 10, min_x 2 give width
      // 8 and X offset −10 + 4 = −6.
      if (commonVars.aligned_3D_lines_to_center.x == 999999 && settings.linesArray.Count > 0)
      {
        commonVars.lines_offset_3d_for_2d.x = (-max_x + wallsWidth / 2) / commonVars.walls_scale;
        commonVars.lines_offset_3d_for_2d.y = (-max_y + wallsHeight / 2) / commonVars.walls_scale;
        commonVars.aligned_3D_lines_to_center = new Vector2(-max_x + wallsWidth / 2, -max_y + wallsHeight / 2);
        Debug.Log("commonVars.aligned_3D_lines_to_center=999999");
        Main_Interface.alert("Поскольку план новый, он был выровнен по центру сцены.");
      }

      // The stored centring offset is applied on every rebuild, so the walls land where the first
      // centring put them.
      walls_go.transform.Translate(commonVars.aligned_3D_lines_to_center.x, 0, commonVars.aligned_3D_lines_to_center.y);
      hiddenAutoFloorsGo = Main_Interface.hiddenAutoFloorsGo1;
      // FindGameObjectsWithTag returns only active objects, so the hidden floors' root is switched
      // on long enough to find and shift them, then switched off again.
      hiddenAutoFloorsGo.SetActive(true);
      foreach (GameObject hidden_floor in GameObject.FindGameObjectsWithTag("hiddenAutofloor"))
      {
        hidden_floor.transform.Translate(commonVars.aligned_3D_lines_to_center.x, 0, commonVars.aligned_3D_lines_to_center.y);
      }

      hiddenAutoFloorsGo.SetActive(false);
    }

    if (commonVars.wallsAreTransparent == true)
      makeWallsTransparent();
  }
  /// <summary>
  /// Applies to every wall face tagged "wallsQuad" whose parent is not a createdObjects object, so
  /// faces of user-made cubes keep their looks. Every face shares one material, and disabling the
  /// collider removes the face from physics queries.
  /// </summary>
  public static void makeWallsTransparent()
  {
    foreach (GameObject go in GameObject.FindGameObjectsWithTag("wallsQuad"))
    {
      if (go.transform.parent.gameObject.tag != "createdObjects")
      {
        go.GetComponent<Renderer>().material = Main_Interface.walls_transparent_material;
        if (go.GetComponent<Collider>() != null)
          go.GetComponent<Collider>().enabled = false;
      }
    }
  }
  /// <summary>
  /// Mirrors makeWallsTransparent: restores the shared default wall material and re-enables the
  /// colliders of the same set of faces.
  /// </summary>
  public static void makeWallsUntransparent()
  {
    foreach (GameObject go in GameObject.FindGameObjectsWithTag("wallsQuad"))
    {
      if (go.transform.parent.gameObject.tag != "createdObjects")
      {
        go.GetComponent<Renderer>().material = Main_Interface.walls_default_material;
        if (go.GetComponent<Collider>() != null)
          go.GetComponent<Collider>().enabled = true;
      }
    }
  }
  /// <summary>
  /// Groups and opened groups are skipped because their roots are empty containers. Any object
  /// whose call throws is skipped silently.
  /// </summary>
  public static void addPhysicsDragToObjectSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      try
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        if (myobj.tag != "group" && myobj.tag != "openedGroup")
        {
          addPhysicsDragToObject(myobj);
        }
      }
      catch (System.Exception e)
      {
      }
    }
  }
  public static void deletePhysicsDragToObjectSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      try
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        if (myobj.tag != "group" && myobj.tag != "openedGroup")
        {
          deletePhysicsDragToObject(myobj);
        }
      }
      catch (System.Exception e)
      {
      }
    }
  }
  /// <summary>
  /// A Rigidbody with frozen rotation can be pushed but not tipped over. DragRigidbody is added
  /// next to it. Calling this twice on the same object tries to add a second Rigidbody.
  /// </summary>
  public static void addPhysicsDragToObject(GameObject whatobject)
  {
    whatobject.AddComponent(typeof(Rigidbody));
    whatobject.GetComponent<Rigidbody>().freezeRotation = true;
    whatobject.AddComponent(typeof(DragRigidbody));
  }
  /// <summary>
  /// Takes away what addPhysicsDragToObject added.
  /// </summary>
  public static void deletePhysicsDragToObject(GameObject whatobject)
  {
    UnityEngine.Object.Destroy(whatobject.GetComponent(typeof(DragRigidbody)));
    UnityEngine.Object.Destroy(whatobject.GetComponent<Rigidbody>());
  }
  /// <summary>
  /// Calls changeShaderToMobile on each selected non-group object. Errors are logged per object and
  /// the loop continues.
  /// </summary>
  public static void changeShaderToMobileSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      try
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        if (myobj.tag != "group" && myobj.tag != "openedGroup")
        {
          changeShaderToMobile(myobj);
        }
      }
      catch (System.Exception e)
      {
        Debug.Log(e);
      }
    }
  }
  /// <summary>
  /// Same loop as changeShaderToMobileSelected, but calls changeShaderToDefault.
  /// </summary>
  public static void changeShaderToDefaultSelected()
  {
    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
    {
      try
      {
        GameObject myobj = (GameObject) commonVars.selectedObjects[i];
        if (myobj.tag != "group" && myobj.tag != "openedGroup")
        {
          changeShaderToDefault(myobj);
        }
      }
      catch (System.Exception e)
      {
        Debug.Log(e);
      }
    }
  }
  /// <summary>
  /// Switches to "Mobile/Diffuse" unless it is already in use. Glass, "unchangable" materials and
  /// the selection cube are excluded.
  /// </summary>
  public static void changeShaderToMobile(GameObject whatobject)
  {
    if (whatobject.GetComponent<Renderer>().material.shader.name != "Mobile/Diffuse" && !whatobject.GetComponent<Renderer>().material.name.Contains("Glass") && !whatobject.GetComponent<Renderer>().material.name.Contains("unchangable") && whatobject.name != "3d_selection_cube")
      whatobject.GetComponent<Renderer>().material.shader = Shader.Find("Mobile/Diffuse");
  }
  /// <summary>
  /// Acts only on materials currently using "Mobile/Diffuse", so calling it on any other shader
  /// does nothing. The "VertexLit" setup has a black specular colour, a dim grey emission (0.11)
  /// and zero shininess.
  /// </summary>
  public static void changeShaderToDefault(GameObject whatobject)
  {
    if (whatobject.GetComponent<Renderer>().material.shader.name == "Mobile/Diffuse" && !whatobject.GetComponent<Renderer>().material.name.Contains("Glass") && !whatobject.GetComponent<Renderer>().material.name.Contains("unchangable") && whatobject.name != "3d_selection_cube")
    {
      whatobject.GetComponent<Renderer>().material.shader = Shader.Find("VertexLit");
      whatobject.GetComponent<Renderer>().material.SetColor("_SpecColor", Color.black);
      whatobject.GetComponent<Renderer>().material.SetColor("_Emission", new Color(0.11f, 0.11f, 0.11f));
      whatobject.GetComponent<Renderer>().material.SetFloat("_Shininess", 0);
    }
  }
  /// <summary>
  /// Scans the direct children of every active object not tagged "not_editable". A child whose
  /// material name, in lower case, contains "window" or "door" is switched to "VertexLit" through
  /// the _one helper. Children without a Renderer throw and are skipped.
  /// </summary>
  public static void changeDoorsWindowsShaderToMobile()
  {
    Transform t;
    foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
    {
      if (go.tag != "not_editable")
      {
        foreach (Transform child in go.transform)
        {
          t = child;
          try
          {
            if (t.gameObject.GetComponent<Renderer>().material.name.ToLower().Contains("window") || t.gameObject.GetComponent<Renderer>().material.name.ToLower().Contains("door"))
            {
              changeDoorsWindowsShaderToMobile_one(t.gameObject);
            }
          }
          catch (System.Exception e)
          {
          }
        }
      }
    }
  }
  /// <summary>
  /// Same scan as changeDoorsWindowsShaderToMobile, but switches the matches to the transparent
  /// shader.
  /// </summary>
  public static void changeDoorsWindowsShaderToTransparent()
  {
    Transform t;
    string material_name;
    foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
    {
      if (go.tag != "not_editable")
      {
        foreach (Transform child in go.transform)
        {
          t = child;
          try
          {
            material_name = t.gameObject.GetComponent<Renderer>().material.name.ToLower();
            if (material_name.Contains("window") || material_name.Contains("door"))
            {
              changeDoorsWindowsShaderToTransparent_one(t.gameObject);
            }
          }
          catch (System.Exception e)
          {
          }
        }
      }
    }
  }
  /// <summary>
  /// Makes a door or window part see-through: "Transparent/Diffuse" with the colour's alpha set to
  /// 0.3, keeping RGB. Only "Glass" materials and the selection cube are excluded.
  /// </summary>
  public static void changeDoorsWindowsShaderToTransparent_one(GameObject whatobject)
  {
    if (!whatobject.GetComponent<Renderer>().material.name.Contains("Glass") && whatobject.name != "3d_selection_cube")
    {
      whatobject.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
      Color color = whatobject.GetComponent<Renderer>().material.color;
      color.a = 0.3f;
      whatobject.GetComponent<Renderer>().material.color = color;
    }
  }
  /// <summary>
  /// Switches to "VertexLit" unless that shader is already set, skipping "Glass" materials and the
  /// selection cube.
  /// </summary>
  public static void changeDoorsWindowsShaderToMobile_one(GameObject whatobject)
  {
    if (whatobject.GetComponent<Renderer>().material.shader.name != "VertexLit" && !whatobject.GetComponent<Renderer>().material.name.Contains("Glass") && whatobject.name != "3d_selection_cube")
    {
      whatobject.GetComponent<Renderer>().material.shader = Shader.Find("VertexLit");
    }
  }
  /// <summary>
  /// Toggles between clicking a whole object and clicking its faces. A createdObjects object whose
  /// box collider is on switches to face mode; anything else is treated as a face and switches its
  /// parent back to object mode. The debug line reads the BoxCollider first, so an object without
  /// one throws before anything changes, and the catch swallows it.
  /// </summary>
  public static void changeCollidersMode(GameObject mgo)
  {
    try
    {
      Debug.Log("mgo.GetComponent(BoxCollider).enabled:" + ((BoxCollider) mgo.GetComponent(typeof(BoxCollider))).enabled + "  mgo.tag:" + mgo.tag);
      if (mgo.tag == "createdObjects" && ((BoxCollider) mgo.GetComponent(typeof(BoxCollider))).enabled == true)
      {
        changeCollidersToFaceMode(mgo);
      }
      else changeCollidersToObjectMode(mgo);
    }
    catch (System.Exception e)
    {
    }
  }
  /// <summary>
  /// Object mode: the parent's box collider is enabled and every sibling face's collider, including
  /// this one, is disabled, so hits land on the whole object.
  /// </summary>
  public static void changeCollidersToObjectMode(GameObject mgo)
  {
    ((BoxCollider) mgo.transform.parent.gameObject.GetComponent(typeof(BoxCollider))).enabled = true;
    Transform t;
    GameObject cgo;
    foreach (Transform child in mgo.transform.parent)
    {
      t = child;
      cgo = t.gameObject;
      ((BoxCollider) cgo.GetComponent(typeof(BoxCollider))).enabled = false;
    }
  }
  /// <summary>
  /// Face mode: the object's own box collider is disabled and each child's is enabled, so hits land
  /// on individual faces. Every child must have a BoxCollider, or the loop throws partway through.
  /// </summary>
  public static void changeCollidersToFaceMode(GameObject mgo)
  {
    ((BoxCollider) mgo.GetComponent(typeof(BoxCollider))).enabled = false;
    Transform t;
    GameObject cgo;
    foreach (Transform child in mgo.transform)
    {
      t = child;
      cgo = t.gameObject;
      ((BoxCollider) cgo.GetComponent(typeof(BoxCollider))).enabled = true;
    }
  }
}
