// The scenes, built in code as the sources expect to find them (by name, tag and type), with the inspector
// fields of their components set to blank placeholders (a placeholder asset is named after its field).
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>Resets the engine and builds the named scene; an unknown name throws ArgumentException.</summary>
    public static void Load(string name)
    {
        Engine.Reset();
        Action build;
        switch (name)
        {
            case "main": build = BuildMain; break;
            case "script": build = BuildScript; break;
            case "lines": build = BuildLines; break;
            case "crea": build = BuildCrea; break;
            default: throw new ArgumentException("unknown scene: " + name);
        }
        Engine.BeginLoad();
        try
        {
            build();
        }
        finally
        {
            Engine.EndLoad();
        }
    }

    static void BuildMain()
    {
        GameObject group = Make("full_camera_group", null);
        group.transform.position = new Vector3(0f, 2.425964f, 0f);
        GameObject cam = Make("camera", group, typeof(Camera), typeof(AudioListener), typeof(AudioSource));
        cam.tag = "MainCamera";
        cam.transform.localPosition = new Vector3(0f, 0f, -10f);
        GameObject protivoves = Make("protivovesCube", group);
        protivoves.transform.localPosition = new Vector3(0f, 0f, 10f);
        GameObject compass = Make("compass", cam, typeof(CompassDisplay));
        compass.transform.localPosition = new Vector3(0f, 0f, 5f);

        ownCameraScript camScript = group.AddComponent<ownCameraScript>();
        camScript.cam = cam.GetComponent<Camera>();
        camScript.protivoves = protivoves;
        camScript.fullcamgroup = group;
        group.AddComponent<AudioSource>();

        Make("walls", null);
        GameObject grid = Make("grid", null, PrimitiveType.Plane);
        grid.transform.localScale = new Vector3(10f, 1f, 10f);
        GameObject light = Make("Directional light", null, typeof(Light));
        light.transform.rotation = Quaternion.Euler(50f, -30f, 0f);
        Make("sample_camera", null, typeof(Camera)).GetComponent<Camera>().enabled = false;
        GameObject sample = Make("samplefull", null, PrimitiveType.Sphere);
        sample.SetActive(false);
        Make("FPS GUI Text", null, typeof(GUIText), typeof(FpsCounter)).transform.position = new Vector3(0.02f, 0.98f, 0f);

        GameObject fly = Make("Camera_animation_floor_fly1", null, typeof(Animation), typeof(play_animation_takes_one_after_another));
        fly.GetComponent<Animation>().AddClip(new AnimationClip { name = "t1" }, "t1");
        fly.GetComponent<Animation>().AddClip(new AnimationClip { name = "t2" }, "t2");
        // The fly-through camera: the main one while the start-up cinematic switches "camera" off.
        GameObject flyCam = Make("Camera", fly, typeof(Camera), typeof(AudioSource));
        flyCam.tag = "MainCamera";
        flyCam.GetComponent<Camera>().depth = -1f;

        GameObject floors = Make("hiddenAutoFloorsGo", null);
        floors.SetActive(false);

        TransformManipulator tr = Make("tr_manipulator", null).AddComponent<TransformManipulator>();
        tr.trmanip = tr.gameObject;
        tr.tr_x = Handle("tr_x", tr.gameObject);
        tr.tr_y = Handle("tr_y", tr.gameObject);
        tr.tr_z = Handle("tr_z", tr.gameObject);
        tr.tr_xz = Handle("tr_xz", tr.gameObject);
        tr.tr_yx = Handle("tr_yx", tr.gameObject);
        tr.tr_yz = Handle("tr_yz", tr.gameObject);
        RotationManipulator ro = Make("ro_manipulator", null).AddComponent<RotationManipulator>();
        ro.romanip = ro.gameObject;
        ro.RotateXHandle = Handle("ro_x", ro.gameObject);
        ro.RotateYHandle = Handle("ro_y", ro.gameObject);
        ro.RotateZHandle = Handle("ro_z", ro.gameObject);
        Make("ios_iap", null, typeof(IosPurchase));

        Main_Interface mi = group.AddComponent<Main_Interface>();
        // Selection after Main_Interface in the frame: its Update flags a press on the GUI (clicking_on_gui) before
        // SelectionController reads the flag, so a one-frame click on a button does not also tap the scene below.
        Make("se_manipulator", null, typeof(SelectionController), typeof(quickdrag_manipulator));
        mi.maincamera = cam;
        mi.hiddenAutoFloorsGo = floors;
        mi.samplefull = sample;
        mi.creadyn_showDynamicList = false;
        Fill(mi);
        mi.icongrid_startup_instrictions_icons = Textures("icongrid_startup_instrictions_icons", 8);
        mi.icongrid_templates_grid_icons = Textures("icongrid_templates_grid_icons", 1); // one per template in Resources/Templates
        flyCam.GetComponent<AudioSource>().clip = mi.sound7_music1;

        // The gizmos ride in the camera group, which centres on the selection and moves with it, so they stand at the
        // selected object; the handles stand apart from it (the gizmos turn 180 degrees about y) for a ray to pick.
        tr.transform.SetParent(group.transform, false);
        ro.transform.SetParent(group.transform, false);
        tr.tr_x.transform.localPosition = new Vector3(3f, 0f, 0f);
        tr.tr_y.transform.localPosition = new Vector3(0f, 3f, 0f);
        tr.tr_z.transform.localPosition = new Vector3(0f, 0f, 3f);
        tr.tr_xz.transform.localPosition = new Vector3(2.4f, 0f, 2.4f);
        tr.tr_yx.transform.localPosition = new Vector3(2.4f, 2.4f, 0f);
        tr.tr_yz.transform.localPosition = new Vector3(1.8f, 1.8f, -1.8f);
        ro.RotateXHandle.transform.localPosition = new Vector3(-3f, 0f, 0f);
        ro.RotateYHandle.transform.localPosition = new Vector3(-2.4f, 2.4f, 0f);
        ro.RotateZHandle.transform.localPosition = new Vector3(-2.4f, 0f, 2.4f);
        // The grid lies a hair under the floors drawn at y = 0, so a tap there picks the floor.
        grid.transform.position = new Vector3(0f, -0.01f, 0f);
    }

    // ---- The scenes of the components that only a scene holds: script, lines, crea ----------------------------

    // The scene main plus the runtime script console (ScriptRunner) beside Main_Interface, whose alert it calls.
    static void BuildScript()
    {
        BuildMain();
        GameObject.Find("full_camera_group").AddComponent<ScriptRunner>();
    }

    // The line widgets' demo (LineClipDemo makes a LineClipWorld with one blue clickable Dline, drawn by modgui),
    // with the empty components Dclip and Dshape.
    static void BuildLines()
    {
        MainCamera();
        Make("LineClipDemo", null, typeof(LineClipDemo), typeof(Dclip), typeof(Dshape));
    }

    // The crea dialogs' test bench: CreaGuiBehaviour and TestResultLabel on one object, the "Cube" that its start
    // paints, and a sphere that Test_mouse_move keeps under the pointer (it reads Camera.main every frame).
    static void BuildCrea()
    {
        MainCamera();
        Make("Cube", null, PrimitiveType.Cube);
        GameObject gui = Make("crea_gui", null);
        CreaGuiBehaviour crea = gui.AddComponent<CreaGuiBehaviour>();
        crea.CUSTOM_GUI_SKIN = new GUISkin { name = "CUSTOM_GUI_SKIN" };
        crea.myMaterial = new Material(Shader.Find("Diffuse")) { name = "myMaterial" };
        crea.test_textures_array = Textures("test_textures_array", 3);
        gui.AddComponent<TestResultLabel>();
        Make("pointer", null, PrimitiveType.Sphere).AddComponent<Test_mouse_move>();
    }

    // A camera above the ground plane looking down at its origin, tagged MainCamera.
    static void MainCamera()
    {
        GameObject cam = Make("Main Camera", null, typeof(Camera), typeof(AudioListener));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0f, 10f, -10f);
        cam.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
    }

    // ---- end of the scenes script, lines, crea -----------------------------------------------------------------

    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        return go;
    }

    static GameObject Make(string name, GameObject parent, PrimitiveType shape)
    {
        GameObject go = GameObject.CreatePrimitive(shape);
        go.name = name;
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        return go;
    }

    // A manipulator handle: a small cube (renderer and collider) tagged not_editable, as the manipulators hit-test.
    static GameObject Handle(string name, GameObject parent)
    {
        GameObject go = Make(name, parent, PrimitiveType.Cube);
        go.tag = "not_editable";
        go.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        return go;
    }

    // Unity never leaves a serialized array null; the art and sounds set in the inspector become placeholders.
    static void Fill(Component c)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(c) != null)
            {
                continue;
            }
            Type t = f.FieldType;
            if (t == typeof(Texture2D) || t == typeof(Texture))
            {
                f.SetValue(c, Placeholder(f.Name));
            }
            else if (t == typeof(Material))
            {
                f.SetValue(c, new Material(Shader.Find(f.Name.Contains("transparent") ? "Transparent/Diffuse" : "Diffuse")) { name = f.Name });
            }
            else if (t == typeof(AudioClip))
            {
                f.SetValue(c, new AudioClip { name = f.Name });
            }
            else if (t == typeof(GUISkin))
            {
                f.SetValue(c, new GUISkin { name = f.Name });
            }
            else if (t.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType()))
            {
                f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
            }
        }
    }

    static Texture2D Placeholder(string name)
    {
        return new Texture2D(8, 8) { name = name };
    }

    static Texture2D[] Textures(string name, int count)
    {
        Texture2D[] a = new Texture2D[count];
        for (int i = 0; i < count; i++)
        {
            a[i] = Placeholder(name + "_" + i);
        }
        return a;
    }
}
