using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;
using static GuiInputTests;

// The 2D plan, the 3D walls, rooms and floors, reached from the player's input (a new user, tips off, on a new
// project), then the rules they rest on. At the start (dpi unknown, scale 1) a plan point (x, y) is drawn at screen
// (x, 480 - y), so a drag from (300, 200) draws from plan (300, 280).
public class PlanWallsFloorsTests
{
    [Fact]
    public void LinesAreDrawnSnappedDraggedAndDeletedOnThePlan()
    {
        Main_Interface mi = OnThePlan();
        Draw(300, 200, 500, 200, 505, 205, 505, 350, 400, 300, 430, 300);
        // The second line starts 5 units from the first one's end and is joined to it.
        Assert.Equal(new[] { new Rect(300, 280, 500, 280), new Rect(500, 280, 500, 130), new Rect(400, 180, 430, 180) }, Lines());
        Assert.Contains(Show(), l => l.EndsWith("\"5.00 м\""));

        // An end point dragged down (the drag moves it 4/3 of the way) lands on the snap grid, and a new line
        // started next to it is joined to it.
        Program.Run("drag 500 350 500 380");
        Draw(505, 395, 600, 395);
        Assert.Equal(new[] { new Rect(500, 280, 500, 90), new Rect(400, 180, 430, 180), new Rect(500, 90, 600, 90) }, Lines().Skip(1));

        // Dragged onto its own start, a line is removed and no other line is left selected: Delete removes nothing.
        Program.Run("drag 430 300 408 300");
        Assert.Equal(3, Lines().Length);
        Click("[texture button_image_delete_selected_line_btn]");
        Assert.Equal(3, Lines().Length);

        // A tapped line is deleted, and a second Delete finds nothing selected.
        Program.Run("click 400 200");
        Click("[texture button_image_delete_selected_line_btn]");
        Click("[texture button_image_delete_selected_line_btn]");
        Assert.Equal(new[] { new Rect(500, 280, 500, 90), new Rect(500, 90, 600, 90) }, Lines());

        // A drag on the empty plan pans it: the lines stay, their handles move left.
        Program.Run("drag 100 250 90 250");
        Assert.True(mi.lines_offsetX < 0);
        Assert.Equal(new[] { new Rect(500, 280, 500, 90), new Rect(500, 90, 600, 90) }, Lines());
        Assert.DoesNotContain(Show(), l => l.StartsWith("RepeatButton 475 "));
    }

    [Fact]
    public void ARoomTappedCornerByCornerIsLabelledWithItsArea()
    {
        OnThePlan();
        Draw(300, 200, 500, 200, 500, 200, 600, 350, 600, 350, 300, 350, 300, 350, 300, 200);
        Click("[texture button_image_add_square_btn]");
        foreach (string corner in new[] { "300 200", "500 200", "600 350", "300 350", "300 200" })
        {
            Program.Run("click " + corner);
        }
        Vector2[] room = ((ArrayList)settings.squaresArr[0]).Cast<Vector2>().ToArray();
        Assert.Equal(new[] { new Vector2(300, 280), new Vector2(500, 280), new Vector2(600, 130), new Vector2(300, 130) }, room);
        // Shoelace area 37500 plan units; 40 units make a metre.
        Assert.Equal("23.44 м²", settings.squaresLabelsTextArr[0]);
        Assert.Contains(Show(), l => l.EndsWith("\"23.44 м²\""));

        Click("[texture button_image_add_square_btn]");
        Click("Clear");
        Assert.Empty(settings.squaresArr);
        Assert.Empty(settings.squaresLabelsTextArr);
    }

    [Fact]
    public void TheFreezeModeAndPlanVisibilityStayWhenLinesAreDrawn()
    {
        Main_Interface mi = OnThePlan();
        Click("[texture button_image_toggle_freezing_btn]");
        commonVars.visibility_of_2d_plan_show_furniture = false;
        Draw(300, 200, 500, 200);
        Assert.Equal(1, mi.freezing_mode);
        Assert.False(commonVars.visibility_of_2d_plan_show_furniture);
    }

    [Fact]
    public void LeavingThePlanBuildsTheWallsWhichTheWallsWindowResizesAndTheToolbarMakesTransparent()
    {
        OnThePlan();
        Draw(300, 200, 500, 200, 500, 200, 500, 350);
        Click("[texture button_image_change_mode_btn_copy40483]");
        Engine.Frames(3);
        AssertWalls(2.7f, 0.5f);

        Click("[texture button_image_object_props_btn]");
        Click("Wall height:2.7 м.");
        TypeNumber("3.2");
        Click("Wall thickness:0.5 м.");
        TypeNumber("0.3");
        AssertWalls(3.2f, 0.3f);

        Click("[texture button_image_toggle_wals_transparency_btn]");
        Assert.All(GameObject.FindGameObjectsWithTag("wallsQuad"), q => Assert.StartsWith(Main_Interface.walls_transparent_material.name, q.GetComponent<Renderer>().sharedMaterial.name));
        Click("[texture button_image_toggle_wals_transparency_btn]");
        Assert.All(GameObject.FindGameObjectsWithTag("wallsQuad"), q => Assert.StartsWith(Main_Interface.walls_default_material.name, q.GetComponent<Renderer>().sharedMaterial.name));
    }

    [Fact]
    public void TheRoomWalkOverTheWallsLeavesEveryWallFaceItsSize()
    {
        Main_Interface mi = OnThePlan();
        Draw(300, 200, 500, 200, 500, 200, 500, 350, 500, 350, 300, 350, 300, 350, 300, 200);
        Click("[texture button_image_change_mode_btn_copy40483]");
        Engine.Frames(3);
        mi.findRooms();
        Assert.All(GameObject.FindGameObjectsWithTag("wallsQuad"), q => Assert.Equal(Vector3.one, q.transform.localScale));
    }

    [Fact]
    public void WallsMadeAgainFromTheDialogsAreRebuiltOnceWhenThePlanIsLeft()
    {
        Main_Interface mi = OnTheEditor();
        // The start makes the walls so when the settings hold lines: height, then thickness.
        mi.makeWalls();
        Engine.Frames(2);
        Click("OK");
        Engine.Frames(2);
        Click("OK");
        Engine.Frames(2);
        Click("[texture button_image_change_mode_btn]");
        Engine.Frames(2);
        Click("[texture button_image_change_mode_btn_copy40483]");
        Engine.Frames(3);
        Assert.Single(Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(), g => g.name == "walls");
    }

    [Fact]
    public void AFloorHasTheTappedPointsAndTheHelperWindowFinishesOrDeletesIt()
    {
        Main_Interface mi = NewPlan();
        commonVars.show_tips = commonVars.floor_tips = true;
        Click("[texture button_image_add_object_btn]");
        Click("Floor");
        // The tip's OK (over the ground) adds no point.
        while (Show().Any(l => l.EndsWith("\"hint\"")))
        {
            Click("OK");
        }
        string[] taps = { "300 380", "500 380", "500 300", "300 300" };
        Vector3[] ground = taps.Select(Ground).ToArray();
        foreach (string tap in taps)
        {
            Program.Run("click " + tap);
        }
        Click("Finish");
        Assert.Equal(0, mi.gui_current_frame);
        GameObject floor = Assert.Single(GameObject.FindGameObjectsWithTag("floor"));
        MeshFilter mesh = floor.GetComponentInChildren<MeshFilter>();
        Assert.Equal(ground, mesh.mesh.vertices.Select(v => Round(mesh.transform.TransformPoint(v))));

        // A tap on nothing (no ground under it) adds no point; Cancel deletes the new floor, not the last one.
        Click("[texture button_image_add_object_btn]");
        Click("Floor");
        GameObject.Find("grid").SetActive(false);
        Program.Run("click 100 450");
        Assert.Contains(Show(), l => l.EndsWith("\"Amount of points:0\""));
        Click("Cancel");
        Assert.Equal(0, mi.gui_current_frame);
        Assert.Equal(floor, Assert.Single(GameObject.FindGameObjectsWithTag("floor")));
        Assert.Equal(4, floor.GetComponentInChildren<MeshFilter>().mesh.vertexCount);
    }

    [Fact]
    public void GeneratedFloorsAreCopiesOfTheRoomsFloorsAddedOrReplacingOldOnes()
    {
        Main_Interface mi = OnThePlan();
        Draw(300, 200, 500, 200, 500, 200, 500, 350, 500, 350, 300, 350, 300, 350, 300, 200);
        Click("[texture button_image_add_square_btn]");
        foreach (string corner in new[] { "300 200", "500 200", "500 350", "300 350", "300 200" })
        {
            Program.Run("click " + corner);
        }
        Click("[texture button_image_change_mode_btn_copy40483]");
        // Wall rebuilds keep the room's hidden floor under the room.
        mi.makeWalls_height_only2(3f);
        mi.changeWalls_depth_only2(0.4f);
        Engine.Frames(2);

        mi.generateFloor(1);
        mi.generateFloor(1);
        Engine.Frames(1);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("autofloor").Length);
        GameObject autofloor = GameObject.FindGameObjectsWithTag("autofloor")[0];
        MeshFilter mesh = autofloor.GetComponentInChildren<MeshFilter>();
        Vector2 c = commonVars.aligned_3D_lines_to_center;
        Vector3[] corners = { new Vector3(300, 0, 130), new Vector3(500, 0, 130), new Vector3(500, 0, 280), new Vector3(300, 0, 280) };
        Assert.Equal(corners.Select(p => Round(p * commonVars.walls_scale + new Vector3(c.x, 0, c.y))), mesh.mesh.vertices.Select(v => Round(mesh.transform.TransformPoint(v))));

        mi.generateFloor(2);
        Engine.Frames(1);
        Assert.Single(GameObject.FindGameObjectsWithTag("autofloor"));
        mi.start_floor();
        mi.createFloor(Vector3.zero);
        mi.createFloor_addVertices(Vector3.right);
        mi.createFloor_addVertices(Vector3.forward);
        mi.finish_floor();
        mi.generateFloor(3);
        Engine.Frames(1);
        Assert.Single(GameObject.FindGameObjectsWithTag("autofloor"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("floor"));
    }

    // ---- The rules -----------------------------------------------------------------------------------------------

    [Theory]
    [InlineData(10, 15, 20)]
    [InlineData(0, 13, 13)]
    public void AlignLinesRoundsEveryEndToTheSnapSize(int snap, float value, float expected)
    {
        settings.linesArray = new ArrayList { new Rect(value, value + 10, value + 100, 0) };
        commonVars.plan_2d_lines_snap_size = snap;
        new Main_Interface().alignLines();
        Assert.Equal(new Rect(expected, expected + 10, expected + 100, 0), settings.linesArray[0]);
    }

    [Theory]
    [InlineData("0,0,100,0 100,0,100,100 100,100,0,100 0,100,0,0")]
    [InlineData("0,0,100,0 100,100,100,0 100,100,0,100 0,0,0,100")]
    public void TheRoomSearchFindsOnlyWholeRoomsWhateverTheLinesDirections(string lines)
    {
        ArrayList plan = new ArrayList(lines.Split(' ').Select(l => l.Split(',').Select(float.Parse).ToArray()).Select(v => (object)new Rect(v[0], v[1], v[2], v[3])).ToArray());
        new Main_Interface().squareCalculating_findRooms(plan);
        Assert.NotEmpty(settings.squaresArr);
        Assert.All(settings.squaresArr.Cast<ArrayList>(), room => Assert.Equal(4, room.Count));
    }

    [Theory]
    [InlineData("0,0 40,0 40,40 0,40", "1.00 м²")]
    [InlineData("0,40 40,40 40,0 0,0", "1.00 м²")]
    public void ARoomsAreaIsItsShoelaceAreaInSquareMetres(string corners, string label)
    {
        settings.squaresLabelsTextArr.Clear();
        settings.squaresLabelsCordsArr.Clear();
        ArrayList room = new ArrayList(corners.Split(' ').Select(p => (object)new Vector2(float.Parse(p.Split(',')[0]), float.Parse(p.Split(',')[1]))).ToArray());
        new Main_Interface().calculateSquareOfRoom(room);
        Assert.Equal(label, settings.squaresLabelsTextArr[0]);
    }

    [Theory]
    [InlineData(0.6f, false)]
    [InlineData(-0.6f, true)]
    public void AFloorMeshIsFlippedWhenItsNormalsPointDownOnTheWhole(float y, bool flipped)
    {
        Mesh mesh = new Mesh();
        mesh.vertices = new Vector3[3];
        mesh.normals = Enumerable.Repeat(new Vector3(0, y, 0.8f), 3).ToArray();
        Assert.Equal(flipped, dmesh.isMeshFlipped(mesh));
    }

    [Theory]
    [InlineData(0, 0, 3, 4)]
    public void AWallIsABoxOfFiveQuadsFromStartToEnd(float x1, float z1, float x2, float z2)
    {
        Engine.Reset();
        Vector3 start = new Vector3(x1, 1, z1), end = new Vector3(x2, 1, z2);
        GameObject wall = Main_Interface.DrawWallsMesh3D(start, end, 0.5f, 2f, null);
        Assert.Equal(Round(new Vector3(0.5f, 2f, Vector3.Distance(start, end) + 0.4375f)), Round(wall.transform.localScale));
        Assert.Equal(Round((start + end) / 2), Round(wall.transform.position));
        Assert.Equal(Round((end - start).normalized), Round(wall.transform.forward));
        Assert.Equal("wallsQuad wallsQuad wallsQuad wallsQuad wallsTop", string.Join(" ", wall.transform.Cast<Transform>().Select(q => q.tag)));
        // A wall made with a material has it on every face.
        Material material = new Material(Shader.Find("Diffuse"));
        GameObject tinted = Main_Interface.DrawWallsMesh3D(start, end, 0.5f, 2f, material);
        Assert.All(tinted.GetComponentsInChildren<Renderer>(), r => Assert.Equal(material, r.sharedMaterial));
    }

    // ---- Helpers -------------------------------------------------------------------------------------------------

    // A new user, tips off, on a new project (top panel, New project).
    static Main_Interface NewPlan()
    {
        Main_Interface mi = OnTheEditor();
        commonVars.show_tips = false;
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_new_project_btn]");
        return mi;
    }

    // The same on the 2D plan.
    static Main_Interface OnThePlan()
    {
        Main_Interface mi = NewPlan();
        Click("[texture button_image_change_mode_btn]");
        Engine.Frames(2);
        return mi;
    }

    // "Draw", a drag per line (x1 y1 x2 y2 ...), "Finish".
    static void Draw(params float[] p)
    {
        Click("[texture button_image_add_line_btn]");
        for (int i = 0; i < p.Length; i += 4)
        {
            Program.Run("drag " + p[i] + " " + p[i + 1] + " " + p[i + 2] + " " + p[i + 3]);
        }
        Click("Finish");
    }

    static Rect[] Lines()
    {
        return settings.linesArray.Cast<Rect>().ToArray();
    }

    // The number dialog's keys: clear, the digits, OK.
    internal static void TypeNumber(string number)
    {
        while (Show().Any(l => l.StartsWith("TextField") && !l.EndsWith("\"\"")))
        {
            Click("<");
        }
        foreach (char c in number)
        {
            Click(c.ToString());
        }
        Click("OK");
        Engine.Frames(3);
    }

    // One "walls" object with a wall per line: a box of the entered thickness, twice the entered height in world
    // units (two to the metre), as long as the line plus 7/8 of the thickness, centred on the line's middle.
    static void AssertWalls(float height, float depth)
    {
        Assert.Equal(height, settings.walls_height);
        Assert.Equal(depth, settings.walls_depth);
        GameObject walls = Assert.Single(Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(), g => g.name == "walls");
        Vector2 c = commonVars.aligned_3D_lines_to_center;
        Rect[] lines = settings.linesArray.Cast<Rect>().ToArray();
        Assert.Equal(lines.Length, walls.transform.childCount);
        for (int i = 0; i < lines.Length; i++)
        {
            Transform wall = walls.transform.GetChild(i);
            Vector3 a = new Vector3(lines[i].x, 0, lines[i].y) * commonVars.walls_scale, b = new Vector3(lines[i].width, 0, lines[i].height) * commonVars.walls_scale;
            Assert.Equal("walls", wall.tag);
            Assert.Equal(Round(new Vector3(depth, height * 2, Vector3.Distance(a, b) + depth * 7 / 8)), Round(wall.localScale));
            Assert.Equal(Round((a + b) / 2 + new Vector3(c.x, height, c.y)), Round(wall.position));
            Assert.Equal(4, wall.Cast<Transform>().Count(q => q.tag == "wallsQuad"));
        }
    }

    // Where a tap at a screen point meets the ground (the floor code's own ray), at ground level.
    static Vector3 Ground(string tap)
    {
        float[] p = tap.Split(' ').Select(float.Parse).ToArray();
        RaycastHit hit;
        Assert.True(Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(p[0], Screen.height - p[1], 0)), out hit, 1000f));
        return Round(new Vector3(hit.point.x, 0, hit.point.z));
    }

    static Vector3 Round(Vector3 v)
    {
        return new Vector3(Mathf.Round(v.x * 1000) / 1000, Mathf.Round(v.y * 1000) / 1000, Mathf.Round(v.z * 1000) / 1000);
    }
}
