using System;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;
using static GuiInputTests;

// Issue 11: the camera (orbit with one finger, auto-rotation, following a moved object), walk mode, the compass, the
// FPS text and the start-up fly-in, driven with the player's commands; then the camera math these rest on.
public class CameraWalkTests
{
    static Transform Group { get { return GameObject.Find("full_camera_group").transform; } }

    [Fact]
    public void OneFingerDragOrbitsTheViewAndTheCompassKeepsItsPlaceAndHeading()
    {
        OnTheEditor();
        Vector3 before = Group.eulerAngles;
        Transform compass = GameObject.Find("compass").transform;
        Vector3 place = compass.localPosition;

        // 1 degree a pixel at 30 fps: 100 px right turns the yaw, 20 px down raises the pitch.
        Program.Run("drag 600 250 700 270");
        Assert.Equal(before.x + 20f, Group.eulerAngles.x, 2);
        Assert.Equal(before.y + 100f, Group.eulerAngles.y, 2);
        Assert.Equal(place, compass.localPosition);
        Assert.Equal(180f, compass.eulerAngles.y, 0);
        Assert.Equal(0f, compass.eulerAngles.x, 0);
    }

    [Fact]
    public void QuickDraggedObjectTakesTheCameraAlong()
    {
        // The first project of a process is seen from 50 degrees up (level, the gizmo's handles hide the object).
        commonVars.rotateCameraOnFirstPrijectOpen_trigger = true;
        Main_Interface mi = OnTheEditor();
        commonVars.show_tips = false;
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_new_project_btn]");
        // A new piece of furniture is selected and the camera flies to it.
        GameObject chair = mi.addFurniture(-1, "stul/s0");
        Engine.Frames(60);
        Vector3 obj = chair.transform.position, cam = Group.position;
        Vector3 screen = Camera.main.WorldToScreenPoint(obj);
        Program.Run("drag " + screen.x + " " + (Screen.height - screen.y) + " " + (screen.x + 50) + " " + (Screen.height - screen.y));
        Vector3 moved = chair.transform.position - obj;
        Assert.True(moved.magnitude > 1f, moved.ToString());
        Assert.Equal(moved.x, (Group.position - cam).x, 3);
        Assert.Equal(moved.z, (Group.position - cam).z, 3);
    }

    [Fact]
    public void AutoRotationTurnsTheViewUntilBack()
    {
        Main_Interface mi = OnTheEditor();
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_auto_rotation_mode_btn]");
        Assert.Equal(7, mi.gui_current_frame);
        Vector3 before = Group.eulerAngles;
        Engine.Frames(30);
        // 0.1 / (30 fps / 300) = 1 degree a frame about the world's up axis, the pitch kept.
        Assert.Equal(before.y + 30f, Group.eulerAngles.y, 1);
        Assert.Equal(before.x, Group.eulerAngles.x, 1);

        Click("Back");
        Assert.Equal(0, mi.gui_current_frame);
        before = Group.eulerAngles;
        Engine.Frames(30);
        Assert.Equal(before, Group.eulerAngles);
    }

    [Fact]
    public void WalkModeWalksTheControllerThroughADoorAndBackToTheEditor()
    {
        Main_Interface mi = OnTheEditor();
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_walkmode_btn]");
        Engine.Frames(3);
        Transform walker = GameObject.Find("First Person Controls").transform;
        Vector3 start = walker.position;
        Assert.Equal(Group.position.x, start.x, 3);
        Assert.Equal(Group.position.z, start.z, 3);
        Assert.False(GameObject.Find("camera"));
        Assert.Equal("Main Camera", Camera.main.name);

        // The left pad walks forward; touching the door 1.2 ahead puts the walker on its far side.
        GameObject door = mi.addFurniture(-1, "dveri/s0");
        door.transform.position = start + new Vector3(0f, 0.1f, 1.2f);
        Program.Run("drag 200 300 200 250");
        Assert.True(walker.position.z > door.transform.position.z + 0.5f, walker.position.ToString());
        Assert.Equal(start.x, walker.position.x, 3);

        Click("Close walk mode");
        Engine.Frames(1);
        Assert.False(commonVars.walkmode);
        Assert.False(GameObject.Find("First Person Controls"));
        Assert.Equal("camera", Camera.main.name);
    }

    [Fact]
    public void FpsTextShowsTheFrameRate()
    {
        Main_Interface mi = OnTheEditor();
        commonVars.show_fps = true;
        mi.backFromSettingsBtn();
        Assert.Contains(Show(), l => l.StartsWith("GUIText") && l.EndsWith("\"FPS:30.00\""));
        commonVars.show_fps = false;
    }

    [Fact]
    public void StartUpFlyInPlaysItsTakesOneAfterAnotherUntilStart()
    {
        NewUser();
        Animation fly = GameObject.Find("Camera_animation_floor_fly1").GetComponent<Animation>();
        Assert.False(GameObject.Find("camera"));
        Engine.Frames(15);
        Assert.True(fly.IsPlaying("t1"));
        Engine.Frames(30);
        Assert.True(fly.IsPlaying("t2"));
        Engine.Frames(30);
        Assert.True(fly.IsPlaying("t1"));

        Click("START");
        Assert.False(GameObject.Find("Camera_animation_floor_fly1"));
        Assert.Equal("camera", Camera.main.name);
    }

    // ---- The camera math --------------------------------------------------------------------------------------

    // A new process's first frame gives a frame rate (it was 0 for the first half second, and the orbit, the quick
    // drag and the auto-rotation divide by it): commonVars as a new process has it, in a load context of its own.
    [Fact]
    public void ANewProcessHasAFrameRateFromItsFirstFrame()
    {
        Scenes.Load("main");
        Engine.Frames(1);
        AssemblyLoadContext process = new AssemblyLoadContext("new process", true);
        Type fresh = process.LoadFromAssemblyPath(typeof(commonVars).Assembly.Location).GetType("commonVars");
        fresh.GetMethod("onUpdateFunc").Invoke(null, null);
        Assert.Equal(30f, (float)fresh.GetField("framerate").GetValue(null), 1);
        process.Unload();
    }

    // The pitch stays between 0 (level) and 90 (looking straight down).
    [Theory]
    [InlineData(100, 400, 90f)]
    [InlineData(400, 100, 0f)]
    public void OrbitPitchIsClamped(int fromY, int toY, float pitch)
    {
        OnTheEditor();
        Program.Run("drag 680 " + fromY + " 680 " + toY);
        Assert.Equal(pitch, Group.eulerAngles.x, 1);
    }

    // A door mirrors the walker through its centre on x and z, 1.2 times as far on the far side; other furniture
    // does not.
    [Theory]
    [InlineData("dveri/s0", 2.8f, -2.4f)]
    [InlineData("shkafi/s0", 5f, 2f)]
    public void TouchingADoorMirrorsTheWalkerThroughIt(string asset, float x, float z)
    {
        Main_Interface mi = OnTheEditor();
        GameObject thing = mi.addFurniture(-1, asset);
        thing.transform.position = new Vector3(4f, 1f, 0f);
        GameObject walker = new GameObject("walker");
        GameObject body = new GameObject("body", typeof(CapsuleCollider), typeof(Rigidbody), typeof(onCharacterCollideWithDoors));
        body.transform.SetParent(walker.transform, false);
        walker.transform.position = new Vector3(5f, 1f, 2f);
        body.transform.position = new Vector3(4.5f, 1f, 0f);
        Engine.Frames(1);
        Assert.Equal(x, walker.transform.position.x, 3);
        Assert.Equal(z, walker.transform.position.z, 3);
    }
}
