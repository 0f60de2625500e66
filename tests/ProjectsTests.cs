using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Projects: new, save, save as, open (my projects, the file browser), delete, templates, the backup and the paid
// unlimited saving. The app runs as on an Android phone, so projects live in /sdcard/Houseplan/Projects: each test
// starts on a phone with no projects (what is there is put aside and brought back afterwards) and a fresh data
// folder, works with its own project names (ptest-*) and removes them.
public class ProjectsTests : IDisposable
{
    const string Projects = "/sdcard/Houseplan/Projects/";
    const string Backup = "/sdcard/Houseplan/last_project_backup.prj";
    readonly string aside = Path.Combine(Path.GetTempPath(), "projects-aside-" + Guid.NewGuid().ToString("N"));

    public ProjectsTests()
    {
        Engine.ResetSettings();
        Application.persistentDataPath = Path.Combine(aside, "data");
        Directory.CreateDirectory(Projects);
        Directory.CreateDirectory(aside);
        foreach (string f in Directory.GetFiles(Projects))
        {
            File.Move(f, Path.Combine(aside, Path.GetFileName(f)));
        }
        File.Delete(Backup);
    }

    public void Dispose()
    {
        foreach (string f in Directory.GetFiles(Projects, "ptest-*"))
        {
            File.Delete(f);
        }
        foreach (string f in Directory.GetFiles(aside))
        {
            File.Move(f, Projects + Path.GetFileName(f), true);
        }
        File.Delete(Backup);
        Directory.Delete(aside, true);
        NewProcess();
    }

    [Fact]
    public void APlanSavedAndOpenedAfterARestartGivesTheSameObjects()
    {
        Main_Interface mi = FirstStart();
        MakePlan(mi);
        string saved = Describe();

        Click(769, 30);
        Click(400, 45);
        TypeName("ptest-plan");
        Engine.Frames(60);
        Exit();

        mi = Start();
        Assert.Equal(new[] { "ptest-plan" }, mi.creagui_list_my_projects_list_array);
        Click(300, 132);
        Engine.Frames(5);
        Assert.Equal(saved, Describe());

        // Save: the opened project's own file, with no name asked.
        GameObject.FindGameObjectsWithTag("createdObjects")[0].transform.position = new Vector3(-1f, 0.5f, 1f);
        Click(769, 30);
        Click(400, 45);
        Assert.Equal(false, mi.show_creagui_entertextdialog);
        Engine.Frames(60);
        string opened = File.ReadAllText(Projects + "ptest-plan.prj");
        Assert.Contains("#-1#splitter2#0.5#splitter2#1#splitter2#", opened);

        // New, then Save: the new project has no file, so Save goes on as save-as (for a free user who has a
        // project, the app's own message), and the opened project's file is left as it was.
        Click(769, 30);
        Click(320, 125);
        Click(769, 30);
        Click(400, 45);
        Engine.Frames(60);
        Assert.Equal(Localization.usr_freeonlyoneproj, mi.creagui_yesNoDialog_message);
        Assert.Equal(opened, File.ReadAllText(Projects + "ptest-plan.prj"));
    }

    [Fact]
    public void TheFileBrowserOpensTheChosenProject()
    {
        File.WriteAllText(Projects + "ptest-browsed.prj", Template());
        Main_Interface mi = FirstStart();
        commonVars.opensaveprojects_with_filemanager = true;
        mi.saveSettings();
        mi = Start();
        Assert.True(mi.elswitcher_templates_wnd);

        Click(507, 135);
        Click(355, 387);
        Type(Projects + "ptest-browsed.prj");
        Click(720, 387);
        Engine.Frames(5);

        Assert.Equal(16, GameObject.FindGameObjectsWithTag("wallsQuad").Length);
        Assert.Equal(Projects + "ptest-browsed.prj", mi.path_for_open_project_trigger);
    }

    [Fact]
    public void ATemplateOpensFromMyProjectsAndNewClearsIt()
    {
        Main_Interface mi = FirstStart();
        Exit();
        mi = Start();
        Assert.Equal(10, mi.gui_current_frame);
        Assert.Empty(GameObject.FindGameObjectsWithTag("walls"));

        Click(483, 170);
        Engine.Frames(5);
        Assert.Equal(0, mi.gui_current_frame);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("walls").Length);
        Assert.Equal(string.Empty, mi.path_for_open_project_trigger);

        Click(769, 30);
        Click(320, 125);
        Engine.Frames(2);
        Assert.Empty(GameObject.FindGameObjectsWithTag("walls"));
        Assert.Empty(settings.linesArray);
    }

    [Fact]
    public void ADeletedProjectIsGone()
    {
        File.WriteAllText(Projects + "ptest-gone.prj", Template());
        File.WriteAllText(Projects + "ptest-gone.jpg", "");
        Main_Interface mi = FirstStart();
        Exit();
        mi = Start();

        Click(330, 372);
        Assert.Equal(18, mi.gui_current_frame);
        Click(350, 185);
        Click(350, 290);

        Assert.Empty(Directory.GetFiles(Projects, "ptest-gone.*"));
        Assert.Empty(mi.creagui_list_my_projects_delete_list_array);
    }

    [Fact]
    public void AnUnsavedPlanComesBackOnceAfterARestart()
    {
        FirstStart();
        Click(575, 440);
        Click(20, 65);
        Click(570, 340);
        Key(KeyCode.Escape);
        Engine.Frames(60);
        string plan = Describe();

        // The app ends without Exit (as a phone stops it): its backup brings the plan back, once.
        Main_Interface mi = Start();
        Assert.Equal(plan, Describe());
        Assert.Equal(Localization.usr_unsavedprojreturn, Main_Interface.creagui_alert_message);
        Assert.False(File.Exists(Backup));

        mi = Start();
        Assert.Equal(10, mi.gui_current_frame);
        Assert.Empty(GameObject.FindGameObjectsWithTag("createdObjects"));
    }

    [Fact]
    public void TheSecondSaveOfAFreeUserIsRefusedUntilUnlimitedSavingIsBought()
    {
        Main_Interface mi = FirstStart();
        Click(769, 30);
        Click(400, 45);
        TypeName("ptest-one");
        Engine.Frames(60);

        // Save as: the app's own message; Yes asks the Android billing (after the connectivity check, which needs the
        // replacement servers, as in ShareFeedbackTests), which answers nothing.
        Click(769, 30);
        Click(480, 45);
        Assert.Equal(Localization.usr_freeonlyoneproj, mi.creagui_yesNoDialog_message);
        Assert.Contains("inapp_billing_purchase(\"savefunc\", \"full_camera_group\", \"recieveAndroidPurchase\")", Printed(() => Click(350, 290)));
        Assert.Equal(false, mi.show_creagui_entertextdialog);
        Assert.False(commonVars.second_saving);
        Assert.Equal(new[] { Projects + "ptest-one.jpg", Projects + "ptest-one.prj" }, Directory.GetFiles(Projects).OrderBy(f => f));

        // On iOS the purchase object answers nothing either.
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.Contains("ios_iap: buySaveFunc", Printed(() => mi.makeAndroidPurchase(commonVars.second_saving_str)));
        Application.platform = RuntimePlatform.Android;
        Assert.False(commonVars.second_saving);

        // The billing's answer of a purchase: saving is unlimited, also after a restart.
        mi.recieveAndroidPurchase("{\"orderId\":\"1\",\"productId\":\"savefunc\",\"purchaseState\":0}");
        Click(400, 290);
        Click(769, 30);
        Click(480, 45);
        TypeName("ptest-two");
        Engine.Frames(60);
        Assert.True(File.Exists(Projects + "ptest-two.prj"));
        Exit();
        mi = Start();
        Assert.Equal(new[] { "ptest-one", "ptest-two" }, mi.creagui_list_my_projects_list_array.OrderBy(n => n));
    }

    [Fact]
    public void OnAnIPhoneTheFoldersAreMadeInTheAppsDataFolder()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        new Main_Interface().createHouseplanDirectoriesIfDoesntExist();
        Application.platform = RuntimePlatform.Android;
        Assert.True(Directory.Exists(Path.Combine(Application.persistentDataPath, "Houseplan", "Projects")));
    }

    // A project file as the app writes it: a box with a value of its own in each field, a wall face found by its
    // path, the offsets, four lines and a room.
    const string Box = "s-1_p0|2|2|2|#splitter2#createdObjects#splitter2#1cm_Cube#splitter2#2#splitter2#2#splitter2#150#splitter2#50#splitter2#True#splitter2#3#splitter2#0.2#splitter2#0.4#splitter2#0.6#splitter2#1#splitter2#1.5#splitter2#1#splitter2#-0.75#splitter2#-0#splitter2#90#splitter2#0#splitter2#1#splitter2#1.5#splitter2#1#splitter2##splitter2#No_Verts";
    const string Face = "Quad3#splitter2#wallsQuad#splitter2#wall2/Quad3#splitter2##splitter2##splitter2#150#splitter2#50#splitter2#False#splitter2#-1#splitter2#1#splitter2#0#splitter2#0#splitter2#1#splitter2##splitter2##splitter2##splitter2##splitter2##splitter2##splitter2##splitter2##splitter2##splitter2#";
    const string Plan = "#splitter1#-40#splitter1#-40#splitter1#-2#splitter1#-2#splitter1#0,0,80,0#lineSplitter#80,0,80,80#lineSplitter#80,80,0,80#lineSplitter#0,80,0,0#splitter1#40,40#splitter1#4.00 м²#splitter1#0,1#LprSplitter#1,1#LprSplitter#2,1#LprSplitter#3,1#splitter1#0,0#Sqarr2Splitter#80,0#Sqarr2Splitter#80,80#Sqarr2Splitter#0,80";
    const string Project = "Houseplan3D#splitter1#1#splitter1#3#splitter1#0.4#splitter1#" + Box + "#objectSplitter#" + Face + Plan;

    [Fact]
    public void EachFieldOfAProjectIsReadIntoItsPlaceAndWrittenBackAsItWas()
    {
        File.WriteAllText(Projects + "ptest-fields.prj", Project);
        Main_Interface mi = FirstStart();
        mi.openProjectSimple("ptest-fields");
        Engine.Frames(5);

        Assert.Equal(3f, settings.walls_height);
        Assert.Equal(0.4f, settings.walls_depth);
        Assert.Equal(new Vector3(0.4f, 6f, 4.35f), GameObject.Find("wall0").transform.localScale);
        Assert.Equal(new Vector2(-40, -40), commonVars.lines_offset_3d_for_2d);
        Assert.Equal(new Vector2(-2, -2), commonVars.aligned_3D_lines_to_center);
        Assert.Equal(new Rect(80, 0, 80, 80), settings.linesArray[1]);
        GameObject box = GameObject.Find("s-1_p0|2|2|2|");
        object_properties op = (object_properties)box.GetComponent("object_properties");
        Assert.Equal(("createdObjects", "1cm_Cube", 2f, 2f, 150f, 50f, true, 3, ""), (box.tag, op.object_asset_path, op.collider_size_x, op.collider_size_z, op.tiling_slider_w, op.tiling_slider_h, op.nonstandard_texture_used_now, op.nonstandard_texture_number, op.texture_from_disk_path));
        Renderer face = box.GetComponentInChildren<Renderer>();
        Assert.Equal((new Color(0.2f, 0.4f, 0.6f, 1f), mi.icongrid_textures_grid_icons[3], new Vector2(1.5f, 0.5f)), (face.material.color, face.material.mainTexture, face.material.mainTextureScale));
        Assert.Equal((new Vector3(1.5f, 1f, -0.75f), new Vector3(0f, 90f, 0f), new Vector3(1f, 1.5f, 1f)), (box.transform.position, box.transform.eulerAngles, box.transform.localScale));
        Renderer wall = GameObject.Find("wall2/Quad3").GetComponent<Renderer>();
        Assert.Equal((Color.red, new Vector2(1.5f, 0.5f)), (wall.material.color, wall.material.mainTextureScale));
        Assert.Equal(Color.white, GameObject.Find("wall0/Quad3").GetComponent<Renderer>().material.color);
        Assert.Equal("(0.0, 0.0);(80.0, 0.0);(80.0, 80.0);(0.0, 80.0)", string.Join(";", ((ArrayList)settings.squaresArr[0]).Cast<Vector2>()));
        Assert.Equal(new Vector2(3, 1), ((ArrayList)settings.squaresWhatLinePointsArr[0])[3]);
        Assert.Equal((new Vector2(40, 40), "4.00 м²"), (settings.squaresLabelsCordsArr[0], settings.squaresLabelsTextArr[0]));

        Click(769, 30);
        Click(400, 45);
        Engine.Frames(60);
        string saved = File.ReadAllText(Projects + "ptest-fields.prj");
        Assert.StartsWith("Houseplan3D#splitter1#1#splitter1#3#splitter1#0.4#splitter1#" + Box + "#objectSplitter#", saved);
        Assert.Contains("#objectSplitter#" + Face + "#objectSplitter#", saved);
        Assert.EndsWith(Plan, saved);
    }

    // Fields 10 to 13 missing (a project of an older version), a record that cannot be read, a file cut short: what
    // can be read loads, and a file that cannot be read fails once, not on every frame after.
    [Theory]
    [InlineData(0, 4, 1, 0, 0)]
    [InlineData(1, 4, 0, 1, 0)]
    [InlineData(2, 0, 0, 0, 1)]
    public void WhatCanBeReadOfADamagedProjectLoads(int damage, int walls, int boxes, int rooms, int errors)
    {
        string[] texts = { Project.Substring(0, Project.IndexOf("#splitter1#40,40")), Project.Replace(Box, "s-1_p0|2|2|2|"), Project.Substring(0, 40) };
        File.WriteAllText(Projects + "ptest-damaged.prj", texts[damage]);
        Main_Interface mi = FirstStart();
        TextWriter stderr = Console.Error;
        StringWriter printed = new StringWriter();
        Console.SetError(printed);
        try
        {
            mi.openProjectSimple("ptest-damaged");
            Engine.Frames(10);
        }
        finally
        {
            Console.SetError(stderr);
        }

        Assert.Equal(walls, GameObject.FindGameObjectsWithTag("walls").Length);
        Assert.Equal(boxes, GameObject.FindGameObjectsWithTag("createdObjects").Length);
        Assert.Equal(rooms, settings.squaresArr.Count);
        Assert.Equal(errors, printed.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }

    [Fact]
    public void ASaveStartedWhileAnotherRunsLeavesItsFileToIt()
    {
        FirstStart();
        Click(769, 30);
        Click(400, 45);
        TypeName("ptest-first");
        // To 2D at once: the backup starts while the project is still being saved.
        Click(30, 30);
        Engine.Frames(60);

        Assert.Equal(File.ReadAllText(Backup), File.ReadAllText(Projects + "ptest-first.prj"));
    }

    // The plan of a new user: the first start's template (walls), a box with a colour and a texture, one red wall
    // face, a floor and a room; made with the methods that the buttons call.
    static void MakePlan(Main_Interface mi)
    {
        mi.size_cubes_create_box();
        GameObject box = GameObject.FindGameObjectsWithTag("createdObjects")[0];
        box.transform.position = new Vector3(1.5f, 0.5f, -0.75f);
        commonVars.temp_changing_object = box;
        mi.colorconfirm_btn_Click(new Color(0.2f, 0.4f, 0.6f, 1f));
        mi.setStandardTextureToObject(2);
        commonVars.temp_changing_object = GameObject.Find("wall2/Quad3");
        mi.colorconfirm_btn_Click(Color.red);
        mi.start_floor();
        mi.createFloor(new Vector3(0f, 0f, 0f));
        mi.createFloor_addVertices(new Vector3(2f, 0f, 0f));
        mi.createFloor_addVertices(new Vector3(2f, 0f, 2f));
        mi.finish_floor_CLICK();
        mi.currentRoomSquare = new ArrayList { new Vector2(0, 0), new Vector2(80, 0), new Vector2(80, 80), new Vector2(0, 80) };
        mi.currentRoomWhatLinePoints = new ArrayList { new Vector2(0, 1), new Vector2(1, 1), new Vector2(2, 1), new Vector2(3, 1) };
        mi.addNewRoomSquare(mi.currentRoomSquare);
        Engine.Frames(60);
    }

    // What a project keeps, as text: each box, floor and wall face (position, size, colour, texture), the lines
    // and the rooms.
    static string Describe()
    {
        string[] tags = { "createdObjects", "floor", "wallsQuad" };
        var objects = tags.SelectMany(GameObject.FindGameObjectsWithTag).Select(go =>
        {
            object_properties op = (object_properties)go.GetComponent("object_properties");
            Renderer r = go.GetComponentInChildren<Renderer>();
            return string.Join(" ", go.transform.parent?.name, go.name, go.tag, go.transform.position.x, go.transform.position.z,
                go.transform.lossyScale, r?.bounds.size, op.object_color, r?.material.color, op.nonstandard_texture_number, r?.material.mainTexture?.name);
        }).OrderBy(s => s);
        var lines = settings.linesArray.Cast<Rect>().Select(l => l.ToString());
        var rooms = settings.squaresArr.Cast<ArrayList>().Select(a => string.Join(";", a.Cast<Vector2>())).Concat(settings.squaresLabelsTextArr.Cast<string>());
        return string.Join("\n", objects.Concat(lines).Concat(rooms));
    }

    // The first start's template as a project file.
    static string Template()
    {
        return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Templates", "0.txt"));
    }

    // What the action and the next frames print.
    internal static string Printed(Action action)
    {
        TextWriter stdout = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
            Engine.Frames(3);
        }
        finally
        {
            Console.SetOut(stdout);
        }
        return printed.ToString();
    }

    // A first start of the app (a new user): START on the start-up screen (the template plan), tips off.
    static Main_Interface FirstStart()
    {
        Main_Interface mi = Start();
        Click(400, 455);
        Engine.Frames(5);
        Click(300, 275);
        Click(400, 310);
        return mi;
    }

    // A start of the app as a new process on the same phone (an unsaved project left over is reopened, unlike in
    // StartupTests.StartApp): the static state, the scene, the start-up frames.
    static Main_Interface Start()
    {
        NewProcess();
        Scenes.Load("main");
        Engine.Frames(5);
        return (Main_Interface)GameObject.Find("full_camera_group").GetComponent("Main_Interface");
    }

    // The static state that these jobs read and change, set as a new process has it (a static constructor that
    // already ran does not run again).
    static void NewProcess()
    {
        commonVars.show_startup_screen = commonVars.show_tips = commonVars.mode3d_tips = true;
        commonVars.opensaveprojects_with_filemanager = commonVars.second_saving = commonVars.wallsAreTransparent = false;
        commonVars.mode2d = commonVars.blockSelection = false;
        commonVars.aligned_3D_lines_to_center = new Vector2(999999, 999999);
        commonVars.rotateCameraOnFirstPrijectOpen_trigger = true;
        settings.linesArray = new ArrayList();
        settings.squaresArr = new ArrayList();
        settings.squaresLabelsTextArr = new ArrayList();
        settings.squaresLabelsCordsArr = new ArrayList();
        settings.squaresWhatLinePointsArr = new ArrayList();
        OpenSaveProject.saving_recursively_now = 0;
        Main_Interface.show_creagui_alert = false;
        Main_Interface.creagui_alert_message = null;
    }

    // Top panel, Exit, Yes: the app ends (and removes its backup).
    static void Exit()
    {
        Click(769, 30);
        Click(320, 45);
        Click(350, 290);
        Assert.True(Engine.QuitRequested);
    }

    // The name dialog: the name typed over the one offered, then OK.
    static void TypeName(string name)
    {
        Click(400, 255);
        Key(KeyCode.End);
        for (int i = 0; i < 20; i++)
        {
            Key(KeyCode.Backspace);
        }
        Type(name);
        Click(400, 290);
    }

    static void Type(string text)
    {
        foreach (char c in text)
        {
            Input.TypeChar(c);
        }
        Engine.Frame();
    }

    static void Key(KeyCode key)
    {
        Input.PressKey(key);
        Engine.Frame();
        Input.ReleaseKey(key);
        Engine.Frame();
    }

    static void Click(float x, float y)
    {
        Input.Press(x, y);
        Engine.Frame();
        Input.Release();
        Engine.Frame();
    }
}
