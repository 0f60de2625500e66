/*
 * Tests of furniture and sized boxes, driven through the player's commands. Editor() restores the
 * static state of a new process, opens the editor, points the two gizmo classes at the handles of
 * the scene just built, and turns the gizmo and tips off. AddPiece adds the first piece of a
 * catalogue category. Tests then tap, hold or drag at ScreenPoint of an object and read the
 * selection and transforms back from commonVars. Dispose runs NewProcessState again, so static
 * flags set by one test do not reach the next. The later tests call the snapping, mesh,
 * texture-flip and grouping code more directly.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static GuiInputTests;

// Issue 6: furniture and sized boxes, selecting, moving, rotating, the object's properties and the fast actions,
// tried as a user does with the player's commands (controls found from the `show` listing, the scene tapped at an
// object's place on the screen).
public class FurnitureSelectionTests : IDisposable
{
    [Fact]
    public void TheCatalogueAddsThePieceOfTheTappedIconSizedByItsColliderMarker()
    {
        Main_Interface mi = Editor();
        Click("[texture button_image_add_object_btn]");
        Click("[texture button_image_category_btn1]");
        // Catalogue category 1 holds two pieces. "[texture 0]" is its first icon.
        Assert.Equal(2, mi.icongrid_furniture_grid_icons.Length);
        Click("[texture 0]");

        GameObject piece = Selected();
        Assert.StartsWith("s0_p", piece.name);
        Assert.Equal("createdObjects", piece.tag);
        object_properties op = piece.GetComponent<object_properties>();
        Assert.Equal("shkafi/s0", op.object_asset_path);
        Assert.Equal("t0", op.top_image.name);
        AssertNear(new Vector3(2.4f, 4f, 1.2f), piece.GetComponent<Collider>().bounds.size); // two units to the metre
        // The expected 2.1 equals 0.1 plus half of the 4-unit collider height.
        Assert.Equal(2.1f, piece.transform.position.y, 3);
    }

    [Theory]
    [InlineData("box")]
    [InlineData("cylinder")]
    public void ABoxOrCylinderTakesTheEnteredLengthWidthAndHeight(string shape)
    {
        Editor();
        Click("[texture button_image_add_object_btn]");
        Click("[texture button_image_category_btn_cubes]");
        // The three "Set" buttons are the length, width and height fields, in that order. Each is
        // clicked and then given its number.
        string[] set = Show().Where(l => l.EndsWith("\"Set\"")).ToArray();
        for (int i = 0; i < 3; i++)
        {
            ClickLine(set[i]);
            PlanWallsFloorsTests.TypeNumber(new[] { "150", "50", "80" }[i]);
        }
        Click("[texture button_image_size_cubes_create_" + shape + "_btn]");

        GameObject made = Selected();
        // At two units to the metre, 150 cm gives 3 along x, 80 cm gives 1.6 along y, and 50 cm
        // gives 1 along z.
        AssertNear(new Vector3(3f, 1.6f, 1f), made.GetComponent<Collider>().bounds.size);
        Assert.Equal(shape == "box" ? "1cm_Cube" : "1cm_Cylinder", made.GetComponent<object_properties>().object_asset_path);
        Assert.Equal(0.1f + 0.01f + 0.8f, made.transform.position.y, 3); // put at 0.1, raised by half of 1 cm, then half the height
        // A box gets six "Box" faces tagged wallsQuad and a cylinder gets none.
        Assert.Equal(shape == "box" ? 6 : 0, made.transform.Cast<Transform>().Count(f => f.name.StartsWith("Box") && f.tag == "wallsQuad"));
    }

    [Fact]
    public void ATapSelectsALongTapOpensThePropertiesATapBesideDeselects()
    {
        Main_Interface mi = Editor();
        GameObject piece = AddPiece(1);
        // Tapping the empty floor first clears the selection that AddPiece left.
        Tap(Beside);
        Assert.Empty(commonVars.selectedObjects);

        Tap(ScreenPoint(piece));
        Assert.Same(piece, Selected());
        Assert.Contains(Localization.usr_rotate180, mi.creagui_list_fast_actions_list_array);
        Assert.False(mi.elswitcher_object_properties_wnd);
        // A hold of 40 frames counts as a long tap and opens the properties window.
        Hold(ScreenPoint(piece), 40);
        Assert.True(mi.elswitcher_object_properties_wnd);
    }

    /// <summary>
    /// Rows: category 1 with furniture frozen cannot be selected, and neither can category 10 with
    /// doors and windows frozen. Category 10 with furniture frozen still can.
    /// </summary>
    [Theory]
    [InlineData(1, "Furniture", false)]
    [InlineData(10, "Doors, windows.", false)]
    [InlineData(10, "Furniture", true)]
    public void TheFreezeSwitchesKeepTheirKindFromBeingSelected(int category, string freeze, bool selectable)
    {
        Editor();
        GameObject piece = AddPiece(category);
        // The piece is deselected before the freeze menu is used, so selectability is judged on a
        // fresh tap.
        Tap(Beside);
        Click("[texture button_image_toggle_freezing_w_btn]");
        Click(freeze);
        Click("Hide");
        Program.Run("frames 5");

        Tap(ScreenPoint(piece));
        Assert.Equal(selectable, commonVars.selectedObjects.Contains(piece));
    }

    [Fact]
    public void AQuickDragMovesThePieceAndTheCameraGroupWithTheFinger()
    {
        Editor();
        GameObject piece = AddPiece(1);
        Transform group = commonVars.full_cam_group.transform;
        Vector3 piece0 = piece.transform.position, group0 = group.position;

        // The finger moves 80 GUI points to the right, starting on the piece.
        Drag(ScreenPoint(piece), 80, 0);

        Vector3 moved = piece.transform.position - piece0;
        Assert.True(moved.x > 5f, "moved " + moved);
        // A drag moves the piece across the floor only, never up or down.
        Assert.Equal(0f, moved.y, 3);
        AssertNear(moved, group.position - group0);
        Assert.Same(piece, Selected());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)] // the translate gizmo's x handle
    public void ADragMovesTwoSelectedPiecesAndTheCameraGroupByTheSameStep(bool quickdrag)
    {
        Editor();
        commonVars.quickdrag = quickdrag;
        GameObject first = AddPiece(1);
        GameObject second = AddPiece(4);
        // Apart, wherever the catalogue placed them.
        Vector3 at = commonVars.full_cam_group.transform.position;
        // The two pieces are placed 2 units apart around the camera group, so both are on screen
        // and can be told apart.
        first.transform.position = new Vector3(at.x - 1, first.transform.position.y, at.z);
        second.transform.position = new Vector3(at.x + 1, second.transform.position.y, at.z);
        // In "plus" mode a tap adds to the selection. The second piece is already selected from
        // AddPiece, so tapping the first makes two.
        commonVars.selectionMode = "plus";
        Tap(ScreenPoint(first));
        Program.Run("frames 60");
        Assert.Equal(2, commonVars.selectedObjects.Count);
        Transform group = commonVars.full_cam_group.transform;
        Vector3 first0 = first.transform.position, second0 = second.transform.position, group0 = group.position;

        // With quickdrag the second piece itself is dragged. Otherwise the translate gizmo's x
        // handle is dragged.
        Drag(ScreenPoint(quickdrag ? second : GameObject.Find("tr_x")), 60, 0);

        Vector3 moved = second.transform.position - second0;
        Assert.True(moved.x > 2f, "moved " + moved);
        AssertNear(moved, first.transform.position - first0);
        AssertNear(moved, group.position - group0);
    }

    [Fact]
    public void PutUpLiftsThePieceByTheEnteredCentimetres()
    {
        Editor();
        GameObject piece = AddPiece(1);
        float y = piece.transform.position.y;
        Click(Localization.usr_rise);
        PlanWallsFloorsTests.TypeNumber("50");
        // The rise is the entered 50 multiplied by commonVars.scelation.
        Assert.Equal(y + 50 * commonVars.scelation, piece.transform.position.y, 3);
    }

    [Fact]
    public void TooFarFromTheCentreTheQuestionsYesBringsThePieceBack()
    {
        Editor();
        GameObject piece = AddPiece(1);
        for (int i = 0; i < 3; i++)
        {
            // Three drags of 100 points take the piece far enough from the centre for the return
            // question to be asked.
            Drag(ScreenPoint(piece), 100, 0);
        }
        Assert.True(piece.transform.position.x > 50f, "at " + piece.transform.position);

        Click("YES");
        Assert.Equal(commonVars.placeOfLastCreatedObject.x, piece.transform.position.x, 3);
        Assert.Equal(commonVars.placeOfLastCreatedObject.z, piece.transform.position.z, 3);
        // After YES, the camera group is moved onto the returned piece.
        AssertNear(piece.transform.position, commonVars.full_cam_group.transform.position);
    }

    [Fact]
    public void ThePropertiesSteppersAndDragRescaleThePiece()
    {
        Editor();
        GameObject piece = AddPiece(1);
        Click("[texture button_image_object_props_btn]");
        for (int i = 0; i < 2; i++)
        {
            // The third "›" stepper is the height's. It is clicked twice.
            ClickLine(Show().Where(l => l.EndsWith("\"›\"")).ElementAt(2)); // the height's
        }
        Program.Run("frames 2");
        Assert.Equal(1.01f, piece.transform.localScale.y, 3);
        // The collider height is 4 * 1.01 = 4.04 units. At two units to the metre this is 2.02 m,
        // which the label shows as 202 cm.
        Assert.Equal(4.04f, piece.GetComponent<Collider>().bounds.size.y, 3);
        Assert.Contains(Show(), l => l.EndsWith("\"202см\""));

        // The length label shows 120 cm, which is the piece's 2.4 units. The drag starts at the
        // centre of that control.
        float[] length = RectOf(Show().First(l => l.EndsWith("\"120см\"")));
        Drag(new Vector2(length[0] + length[2] / 2, length[1] + length[3] / 2), 20, 0);
        Assert.True(commonVars.slider_length_value > 0);
        // The scale follows from the slider value divided by the base length of 2.4, times
        // scelation, added to 1.
        Assert.Equal(1 + commonVars.slider_length_value / 2.4f * commonVars.scelation, piece.transform.localScale.x, 3);
        // The shown length is the collider width divided by scelation, cut to an int.
        Assert.Equal((int)(piece.GetComponent<Collider>().bounds.size.x / commonVars.scelation), commonVars.current_selected_length);
    }

    [Fact]
    public void ColourAndTextureComeFromThePaletteAndThePatternGridAndAreClearedAgain()
    {
        Editor();
        GameObject piece = AddPiece(1);
        Material body = piece.transform.Find("body").GetComponent<Renderer>().material;
        Click("[texture button_image_object_props_btn]");
        Click("Color");
        // The first palette swatch is a RepeatButton with an empty texture label.
        ClickLine(Show().First(l => l.StartsWith("RepeatButton") && l.EndsWith("\"[texture ]\"")));
        Click("OK");
        Assert.NotEqual(Color.white, body.color);
        Assert.Equal(piece.GetComponent<object_properties>().object_color, body.color);
        Click("[texture button_image_clear_color_props_btn]");
        Assert.Equal(Color.white, body.color);

        Click("Texture");
        Click("[texture 3]");
        Assert.Equal("3", body.mainTexture.name);
        // Here the first "›" belongs to the tiling width. One click gives a scale of 1.01.
        ClickLine(Show().First(l => l.EndsWith("\"›\""))); // the tiling's width
        Program.Run("frames 2");
        Assert.Equal(1.01f, body.mainTextureScale.x, 3);
        Click("Back");
        // The properties are reopened so the clear-texture button can be reached again after Back.
        Click("[texture button_image_object_props_btn]");
        Click("[texture button_image_clear_texture_props_btn]");
        Assert.Null(body.mainTexture);
        Assert.Equal(Vector2.one, body.mainTextureScale);
    }

    [Fact]
    public void CopyPasteDuplicateAndDeleteActOnTheSelection()
    {
        Editor();
        AddPiece(1);
        Click("[texture button_image_object_props_btn]");
        Click("Color");
        ClickLine(Show().First(l => l.StartsWith("RepeatButton") && l.EndsWith("\"[texture ]\"")));
        Click("OK");
        // The colour copied is the one just picked for the first piece.
        Click("[texture button_image_copy_properties_btn]");
        Color copied = Selected().GetComponent<object_properties>().object_color;
        GameObject other = AddPiece(2);
        Click("[texture button_image_object_props_btn]");
        Click("[texture button_image_paste_properties_btn]");
        Assert.Equal(copied, other.transform.Find("body").GetComponent<Renderer>().material.color);
        // Pasted on a wall, a piece's tiling is kept as it was copied.
        Click("[texture button_image_toggle_wals_transparency_btn]");
        // A wall face that is seen clear of the windows (the toolbar below, the quick actions and the properties).
        GameObject wall = GameObject.FindGameObjectsWithTag("wallsQuad").First(q => q.collider != null && q.transform.parent.name.StartsWith("wall") && new Rect(230, 130, 500, 260).Contains(ScreenPoint(q)));
        // Tapping the wall face makes it the object being changed, so the paste goes to the wall.
        Tap(ScreenPoint(wall));
        Assert.Equal("wallsQuad", commonVars.temp_changing_object.tag);
        Click("[texture button_image_paste_properties_btn]");
        Assert.Equal(other.GetComponent<object_properties>().tiling_slider_w, commonVars.temp_changing_object.GetComponent<object_properties>().tiling_slider_w);
        Click("[texture button_image_toggle_wals_transparency_btn]");

        int count = GameObject.FindGameObjectsWithTag("createdObjects").Length;
        // Duplicating adds exactly one tagged object. The copy becomes the only selection and is
        // named after the original with a "_" suffix.
        Click("[texture button_image_duplicate_btn]");
        Assert.Equal(count + 1, GameObject.FindGameObjectsWithTag("createdObjects").Length);
        GameObject copy = Selected();
        Assert.StartsWith(other.name + "_", copy.name);
        Assert.Equal(copied, copy.transform.Find("body").GetComponent<Renderer>().material.color);
        // Deleting removes the copy and leaves nothing selected.
        Click("[texture button_image_delete_selected_btn]");
        Assert.Equal(count, GameObject.FindGameObjectsWithTag("createdObjects").Length);
        Assert.Empty(commonVars.selectedObjects);
    }

    [Fact]
    public void TheFastActionsTurnStackLowerSurroundAndSelectThePrevious()
    {
        Editor();
        AddPiece(1);
        // The table (category 4) is added after the wardrobe (category 1), so it is the selected
        // piece that the fast actions act on.
        GameObject table = AddPiece(4);
        Click(Localization.usr_rotate180);
        Assert.Equal(180f, table.transform.eulerAngles.y, 2);
        Click(Localization.usr_placeonsurface);
        // The table rests on the wardrobe's 4-unit top, and its own centre is a further 0.75 up.
        Assert.Equal(4f + 0.75f, table.transform.position.y, 3); // on the wardrobe
        Click(Localization.usr_sink);
        // Sinking brings the table back to 0.75, its height when standing on the floor.
        Assert.Equal(0.75f, table.transform.position.y, 3);

        int count = GameObject.FindGameObjectsWithTag("createdObjects").Length;
        Click(Localization.usr_surroundwithchairs);
        // Surrounding with chairs adds three objects, and the first chair ends up selected.
        Assert.Equal(count + 3, GameObject.FindGameObjectsWithTag("createdObjects").Length);
        Assert.Equal("stul/s0", Selected().GetComponent<object_properties>().object_asset_path);
        // The history's last pick is the selection itself, so the one before it comes back: the second chair.
        Click(Localization.usr_selectprevious);
        Assert.Equal("stul/s1", Selected().GetComponent<object_properties>().object_asset_path);
    }

    // ---- The rules the moves rest on -------------------------------------------------------------------------------

    [Theory]
    [InlineData(true)]
    [InlineData(false)] // the settings' "Simplified management of objects" off: the translate gizmo's x handle
    public void AQuickDragOrGizmoMoveSnapsEachCoordinateToTheTranslationStepOnRelease(bool quickdrag)
    {
        Editor();
        commonVars.quickdrag = quickdrag;
        commonVars.translation_snap = 5; // steps of 0.5
        GameObject piece = AddPiece(1);
        float x = piece.transform.position.x;
        // The drag is 60 points, from the piece or from the gizmo's x handle.
        Drag(ScreenPoint(quickdrag ? piece : GameObject.Find("tr_x")), 60, 0);

        Vector3 p = piece.transform.position;
        Assert.True(p.x > x + 2f, "at " + p);
        Assert.Equal(2f, p.y, 3); // 2.1 rounds down to 2
        // Rounding twice the coordinate and halving gives the nearest multiple of 0.5. The
        // coordinate must already equal that value.
        Assert.Equal(p.x, Mathf.Round(p.x * 2) / 2, 3);
        Assert.Equal(p.z, Mathf.Round(p.z * 2) / 2, 3);
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(8, false)]
    public void ATouchOnAPieceSelectsItOnlyIfTheFingerMovedUnderSixPixels(int moved, bool selects)
    {
        Editor();
        GameObject piece = AddPiece(1);
        Tap(Beside);
        Vector2 p = ScreenPoint(piece);
        // The press, the move by the given number of points and the release are each separated by
        // frames, so the finger's movement is measured between them.
        Input.Press(p.x, p.y);
        Engine.Frames(1);
        Input.MoveTo(p.x + moved, p.y);
        Engine.Frames(1);
        Input.Release();
        Engine.Frames(5);
        // A 3-point move still selects and an 8-point move does not, which sets the threshold
        // between them.
        Assert.Equal(selects, commonVars.selectedObjects.Contains(piece));
    }

    [Theory]
    [InlineData(45)]
    public void OnReleaseTheRotationGizmoSnapsTheAngleToTheRotationStep(int step)
    {
        Editor();
        commonVars.rotation_snap = step;
        GameObject piece = AddPiece(1);
        // The y-axis handle of the rotation gizmo is dragged 60 points.
        Drag(ScreenPoint(GameObject.Find("ro_y")), 60, 0);

        float y = piece.transform.eulerAngles.y;
        Assert.NotEqual(0f, y);
        // DeltaAngle handles the wrap, so 315 against 315 gives 0, as does an angle just under 360
        // against 360.
        Assert.Equal(0f, Mathf.DeltaAngle(y, Mathf.Round(y / step) * step), 2);
    }

    [Fact]
    public void AHandleDragWhoseReleaseAButtonTookIsLetGo()
    {
        Editor();
        AddPiece(1);
        RotationManipulator ro = (RotationManipulator)UnityEngine.Object.FindObjectOfType(typeof(RotationManipulator));
        // The press reached the handle under a button (Update runs before OnGUI); the button took the release.
        ro.OnMouseDown(GameObject.Find("ro_y"));
        Engine.Frames(2);

        // After two frames the manipulator no longer counts itself as rotating.
        Assert.False(ro.rotating);
    }

    [Fact]
    public void CombiningTheSelectedMeshesMakesOneShownObjectOfAllTheirFaces()
    {
        // Each Unity primitive cube has 24 vertices, so the merged mesh must have 24 * count.
        int count = 2;
        Editor();
        // Only the cubes made below are selected, not the objects of the template scene.
        commonVars.selectedObjects.Clear();
        for (int i = 0; i < count; i++)
        {
            GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The cubes are 3 units apart, so they do not overlap.
            cube.transform.position = new Vector3(3 * i, 0, 0);
            commonVars.selectedObjects.Add(cube);
        }
        createPrimitivesClass.combineMesh();

        // Single requires exactly one MeshFilter whose name starts with "object".
        MeshFilter made = UnityEngine.Object.FindObjectsOfType(typeof(MeshFilter)).Cast<MeshFilter>().Single(f => f.name.StartsWith("object"));
        Assert.Equal(24 * count, made.mesh.vertexCount);
        Assert.NotNull(made.GetComponent<Renderer>().sharedMaterial);
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void AFlippedTextureHasItsColumnsOrRowsInTheOtherOrder(bool flipX, bool flipY)
    {
        Texture2D tex = new Texture2D(3, 2);
        for (int x = 0; x < 3; x++)
            for (int y = 0; y < 2; y++)
                tex.SetPixel(x, y, new Color(x / 4f, y / 4f, 0));
        Texture2D flipped = createPrimitivesClass.flipTexture(tex, flipX, flipY);
        for (int x = 0; x < 3; x++)
            for (int y = 0; y < 2; y++)
                Assert.Equal(tex.GetPixel(x, y), flipped.GetPixel(flipX ? 2 - x : x, flipY ? 1 - y : y));
    }

    [Fact]
    public void UngroupingTwoSelectedGroupsFreesAndSelectsTheChildrenOfBoth()
    {
        Editor();
        GameObject first = AddPiece(1);
        // Each piece is grouped on its own, so there are two separate groups.
        createPrimitivesClass.group();
        GameObject second = AddPiece(4);
        createPrimitivesClass.group();
        // The first piece's group is added, so both groups are selected when ungrouping.
        commonVars.selectedObjects.Add(first.transform.parent.gameObject);

        createPrimitivesClass.ungroup();
        Assert.Null(first.transform.parent);
        Assert.Null(second.transform.parent);
        // After ungrouping, the freed children themselves are selected, not the groups.
        Assert.Contains(first, commonVars.selectedObjects.Cast<GameObject>());
        Assert.Contains(second, commonVars.selectedObjects.Cast<GameObject>());
    }

    // ---- Helpers -------------------------------------------------------------------------------------------------

    // A point of the floor grid, away from the pieces and the windows.
    static readonly Vector2 Beside = new Vector2(600, 150);

    // A new user on the editor (GuiInputTests), the tips off and the template's walls see-through, with the static
    // state these jobs read as a new process has it (a static constructor that already ran does not run again).
    static Main_Interface Editor()
    {
        NewProcessState();
        // Set to true before OnTheEditor opens the project.
        commonVars.rotateCameraOnFirstPrijectOpen_trigger = true;
        Main_Interface mi = OnTheEditor();
        // The gizmo classes find their handles on first use: here those of the scene just built.
        Handles(typeof(translateManipulatorClass), "trmnp", "tr_manipulator", "tr_x", "tr_y", "tr_z", "tr_xz", "tr_yx", "tr_yz");
        Handles(typeof(rotateManipulatorClass), "romnp", "ro_manipulator", "ro_x", "ro_y", "ro_z");
        // Both togglers are set off before the translate gizmo is switched off.
        translateManipulatorClass.toggler_onof = rotateManipulatorClass.toggler_onof = false;
        translateManipulatorClass.toggleTranslManip("off");
        commonVars.show_tips = false;
        // The template walls start solid, so this one toggle makes them see-through.
        Click("[texture button_image_toggle_wals_transparency_btn]");
        return mi;
    }

    // Also put back after each test (Dispose), for the tests that follow.
    static void NewProcessState()
    {
        // Floors start frozen and furniture, doors and windows start free to select.
        commonVars.freezing_of_furniture = commonVars.freezing_of_doors_windows_other = false;
        commonVars.freezing_of_floor = true;
        commonVars.quickdrag = true;
        commonVars.quickdrag2 = commonVars.blockSelection = quickdrag_manipulator.translating = false;
        commonVars.mode2d = commonVars.walkmode = commonVars.blockViewMode = commonVars.camera_auto_rotation_mode = false;
        commonVars.selection_mode = true;
        commonVars.selectionMode = "normal";
        commonVars.mode = "select";
        // A snap value of 0 turns translation and scale snapping off. Rotation snaps to 10.
        commonVars.translation_snap = commonVars.scale_snap = 0;
        commonVars.rotation_snap = 10;
        commonVars.return_to_center_question_asked = dmotion.isTransitioning = commonVars.wallsAreTransparent = false;
    }

    public void Dispose()
    {
        NewProcessState();
    }

    static void Handles(Type manipulator, string field, string gizmo, params string[] names)
    {
        Transform root = GameObject.Find(gizmo).transform;
        // The handle objects are collected by name, in the order given, into an array that is
        // assigned to the static field.
        manipulator.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, names.Select(n => root.Find(n).gameObject).ToArray());
    }

    // The first piece of a catalogue category, added as a user does; it comes selected with the camera on it.
    static GameObject AddPiece(int category)
    {
        Click("[texture button_image_add_object_btn]");
        // The category button's name ends with its number.
        Click("[texture button_image_category_btn" + category + "]");
        Click("[texture 0]");
        // Sixty frames let the piece load and be selected before the catalogue is closed with
        // Back.
        Program.Run("frames 60");
        Click("Back");
        Program.Run("frames 5");
        return Selected();
    }

    static GameObject Selected()
    {
        // Assert.Single fails unless exactly one object is selected, and returns it.
        return (GameObject)Assert.Single(commonVars.selectedObjects);
    }

    // Where an object stands on the screen, in the player's GUI points.
    static Vector2 ScreenPoint(GameObject go)
    {
        Vector3 s = Camera.main.WorldToScreenPoint(go.transform.position);
        // GUI points count y from the top, so the screen y is flipped. For example, on a
        // 600-pixel-high screen, screen y 100 becomes GUI y 500.
        return new Vector2(s.x, Screen.height - s.y);
    }

    static void Tap(Vector2 p)
    {
        // The invariant format keeps '.' as the decimal mark in the command.
        Program.Run(FormattableString.Invariant($"click {p.x} {p.y}"));
        Program.Run("frames 5");
    }

    // A press held for this many frames: a long tap.
    static void Hold(Vector2 p, int frames)
    {
        Input.Press(p.x, p.y);
        // The press is held across the given number of frames before the release.
        Engine.Frames(frames);
        Input.Release();
        Engine.Frames(5);
    }

    static void Drag(Vector2 p, float dx, float dy)
    {
        Program.Run(FormattableString.Invariant($"drag {p.x} {p.y} {p.x + dx} {p.y + dy}"));
        Program.Run("frames 5");
    }

    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // Vectors match when they are less than 0.001 apart.
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }
}
