/*
 * Drives the script, lines and crea scenes through player commands and checks what they draw,
 * print and change. Each test starts with Load, so its scene's components have run a few frames
 * before any click arrives. Printed captures both console streams around a single command, so
 * "show" listings and script output can be compared as text. Tests that swap the current culture
 * or the resources root save the old values and restore them in a finally block, because both are
 * process-wide and would leak into later tests. ShaderFolder is also used by SettingsTests to
 * supply a shader's text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The components that only a scene holds, each in its scene of the player (script, lines, crea), driven by the
// player's own commands.
public class ScenesTests
{
    [Fact]
    public void ScriptConsoleRunsTheDefaultScriptIntoTheAppsAlertWindow()
    {
        Load("script");
        // The alert flag is cleared first so the assertion shows that this click is what sets it.
        Main_Interface.show_creagui_alert = false;
        string printed = Printed("click 145 25");
        Assert.Equal("runtime_script_test", printed.Trim());
        Assert.True(Main_Interface.show_creagui_alert);
        Assert.Equal("runtime_script_test", Main_Interface.creagui_alert_message);
    }

    [Fact]
    public void ATypedScriptRunsItsStatementsUntilAnErrorThatIsPrintedAsAnUncaughtException()
    {
        Load("script");
        // The point 580 130 lies inside the TextArea at 200 120 400 240 that the last assertion
        // lists, so the typed script goes into it.
        Program.Run("click 580 130");
        Program.Run("type var s = 0; for (var i = 1; i <= 4; i++) { s += i; } alert('sum ' + s); nosuch(s);");
        string printed = Printed("click 145 25");
        Assert.Equal("sum 10", Main_Interface.creagui_alert_message);
        Assert.Contains("nosuch is not defined", printed);
        // The loop gives 1+2+3+4 = 10. Exactly two lines are printed, the alert's text and the
        // error, so nothing runs after nosuch fails.
        Assert.Equal(2, printed.Trim().Split('\n').Length);
        Assert.Contains("TextArea 200 120 400 240", Printed("show"));
    }

    [Fact]
    public void TheDemoLineIsDrawnAndOnlyAClickOnItPrintsTest()
    {
        // The list is reached through its type and is cleared here so entries from earlier tests
        // cannot remain in it.
        modgui.clipList.Clear();
        Load("lines");
        Assert.Equal(Color.blue, GameObject.Find("LineClipDemo").GetComponent<LineClipDemo>().line1.color);
        Assert.Contains("Button -4 -2 108 204 \"text\"", Printed("show"));
        // Both points lie inside the button's rect (x -4 to 104, y -2 to 202), so the button alone
        // cannot explain why only the second click prints.
        Assert.Equal("", Printed("click 90 20"));
        Assert.Equal("test", Printed("click 50 100").Trim());
        // A line with moving points has a handle at its start.
        Dline line = GameObject.Find("LineClipDemo").GetComponent<LineClipDemo>().line1;
        line.hasMovingPoints = true;
        line.position = new Rect(50, 60, 150, 260);
        // A line start of 50,60 puts the 15 by 15 handle at 40,70, ten pixels left of and below
        // the start.
        Assert.Contains("RepeatButton 40 70 15 15", Printed("show"));
    }

    [Fact]
    public void CreaBenchPaintsTheCubeAndShowsTheTestimgResult()
    {
        Load("crea");
        Texture2D painted = (Texture2D)GameObject.Find("Cube").GetComponent<Renderer>().material.mainTexture;
        Assert.Equal(new Vector2(800, 442), new Vector2(painted.width, painted.height));
        Assert.Equal(Color.green, painted.GetPixel(400, 200));
        // The Java side answers through UnitySendMessage, which is a SendMessage to the object.
        GameObject.Find("crea_gui").SendMessage("testimg_result", "image ok");
        Assert.Contains("Label 100 100 500 500 \"image ok\"", Printed("show"));
    }

    [Fact]
    public void CreaMtlButtonEditsTheMaterialLiveFromItsShaderProperties()
    {
        Load("crea");
        Material material = GameObject.Find("crea_gui").GetComponent<CreaGuiBehaviour>().myMaterial;
        Program.Run("click 25 25");
        Assert.Contains("Label 10 24 585 40 \"Main Color\"", Printed("show"));
        Program.Run("click 674 44");
        // The test checks only that _Color moves off white, not which colour is picked.
        Program.Run("click 260 120");
        Assert.NotEqual(Color.white, material.GetColor("_Color"));
    }

    // On a system whose decimal separator is a comma: a property kind that the editor has no row for is left out, a
    // range's decimal limit is read, and a number typed on the keypad with its point reaches the material.
    [Fact]
    public void CreaMtlButtonListsTheShadersRowsAndTakesAKeypadNumber()
    {
        Load("crea");
        Material material = new Material(Shader.Find("Test/Crea"));
        material.SetFloat("_Height", 2.5f);
        GameObject.Find("crea_gui").GetComponent<CreaGuiBehaviour>().myMaterial = material;
        string root = Resources.Root;
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The Cube property has no editor row, the Range carries decimal limits, and the Float has
        // a value of its own set on the material.
        Resources.Root = ShaderFolder("Shader \"Test/Crea\" {\nProperties {\n"
            + "\t_Cube (\"Reflection\", Cube) = \"\" {}\n"
            + "\t_Shininess (\"Shininess\", Range (0.03, 1)) = 0.078\n"
            + "\t_Height (\"Height\", Float) = 0\n"
            + "\t_Color (\"Main Color\", Color) = (1,1,1,1)\n}\nSubShader {\n}\n}\n");
        // Under fr-FR the decimal separator is a comma, so "0.03" and "." are read with a culture
        // that does not use a point.
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            Program.Run("click 25 25");
            List<string> rows = new List<string>(Printed("show").Split('\n'));
            // Rows are the labels at x 10; "Reflection" must be absent because its Cube kind has
            // no row.
            Assert.Equal(new[] { "Shininess", "Height", "Main Color" }, rows.Where(l => l.StartsWith("Label 10 ")).Select(l => l.Substring(l.IndexOf('"')).Trim().Trim('"')));

            // The string concatenation uses the current culture, so under fr-FR the button is
            // expected to read "2,5".
            string height = rows.Skip(rows.FindIndex(l => l.EndsWith(" \"Height\""))).First(l => l.StartsWith("Button ") && l.EndsWith(" \"" + 2.5f + "\""));
            GuiInputTests.ClickLine(height);
            GuiInputTests.Click("OK");
            Assert.Equal(2.5f, material.GetFloat("_Height"));
            GuiInputTests.ClickLine(height);
            // Three backspaces clear the three characters of "2,5", then ".5" is typed, and the
            // material must receive 0.5.
            foreach (string key in new[] { "<", "<", "<", ".", "5", "OK" })
            {
                GuiInputTests.Click(key);
            }
            Assert.Equal(0.5f, material.GetFloat("_Height"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            Resources.Root = root;
        }
    }

    // Cancel in the test box of numbers and strings leaves the caller's string array as it was before the list box's pick.
    [Fact]
    public void CreaCstmCancelLeavesTheListInItsOrder()
    {
        Load("crea");
        CreaGuiBehaviour crea = GameObject.Find("crea_gui").GetComponent<CreaGuiBehaviour>();
        Program.Run("click 75 25");
        // This reads the backup of the array taken before the list pick, which Cancel must
        // restore.
        string[] list = (string[])crea.creadyn_items_arr_bkp[1];
        Program.Run("click 560 102");
        Program.Run("click 300 112");
        Assert.Contains("Button 414 82 295 40 \"eee\"", Printed("show"));

        Program.Run("click 55 452");

        Assert.False(crea.creadyn_showDynamicList);
        Assert.Equal(new[] { "qqq", "www", "eee" }, list);
    }

    [Fact]
    public void ThePointerSphereFollowsTheMouseOnTheGroundPlane()
    {
        Load("crea");
        Transform pointer = GameObject.Find("pointer").transform;
        Input.MoveTo(400, 240);
        Engine.Frame();
        // The centre of the 800 by 480 screen maps to the point straight below on the ground plane
        // y = -1.
        Assert.Equal(new Vector3(0, -1, 0), pointer.position);
        Input.MoveTo(600, 240);
        Engine.Frame();
        // 200 pixels is half of the 400-pixel half-width. At distance 14.1421 with tan 30° and
        // aspect 800/480, that gives 14.1421 × 0.5 × 0.577 × 1.667 ≈ 6.80.
        Assert.Equal(14.1421f * 0.5f * Mathf.Tan(30 * Mathf.Deg2Rad) * 800 / 480, pointer.position.x, 2);
        Assert.Equal(0f, pointer.position.z, 3);
    }

    static void Load(string scene)
    {
        Engine.ResetSettings();
        // A fresh folder for each test keeps files saved by other tests out of the persistent data
        // path.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "scenes-" + Guid.NewGuid().ToString("N"));
        Scenes.Load(scene);
        // Three frames let the scene's start-up code run before the test's first command.
        Program.Run("frames 3");
    }

    // A resources folder whose shaders folder holds this one shader text.
    internal static string ShaderFolder(string text)
    {
        // A unique name keeps tests that write different shader texts from sharing a folder.
        string root = Path.Combine(Path.GetTempPath(), "shaders-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "shaders"));
        File.WriteAllText(Path.Combine(root, "shaders", "Test.txt"), text);
        return root;
    }

    // What a player command prints on standard output and error.
    static string Printed(string command)
    {
        // Both streams are saved so they can be restored even if the command throws.
        TextWriter stdout = Console.Out, stderr = Console.Error;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        Console.SetError(printed);
        try
        {
            Program.Run(command);
        }
        finally
        {
            Console.SetOut(stdout);
            Console.SetError(stderr);
        }
        // Standard error goes to the same writer, so uncaught script errors appear in the returned
        // text alongside normal output.
        return printed.ToString();
    }
}
