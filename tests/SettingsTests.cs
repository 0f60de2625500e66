using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;
using static GuiInputTests;

// Issue 8: the settings screen (saved in PlayerPrefs, loaded at the next start, reset), its about and device-info
// rows, the language the player is told, the tips' "don't show again"; driven through the player's commands.
public class SettingsTests
{
    [Fact]
    public void AChangedSettingIsStillChangedAfterARestart()
    {
        OnTheEditor();
        OpenSettings();
        List<string> rows = Show();
        ClickLine(Row(rows, Localization.usr_3dmspeed, "HorizontalSlider"), 0.75f);
        ClickLine(Row(rows, Localization.usr_showshadows, "Toggle"));
        Click(Localization.dialog_save);
        Assert.Equal(0.1f + 0.75f * 9.9f, PlayerPrefs.GetFloat("manipulationSpeed"), 1);

        // A new process: the shadow flag as the class starts it, the speed as initCreaGUI sets it.
        commonVars.cast_shadows = false;
        Main_Interface mi = StartupTests.StartApp(SystemLanguage.English);

        Assert.Equal(10, mi.gui_current_frame);
        Assert.Equal(0.1f + 0.75f * 9.9f, commonVars.manipulationSpeed, 1);
        Assert.True(commonVars.cast_shadows);
        Assert.Equal(LightShadows.Hard, GameObject.Find("Directional light").GetComponent<Light>().shadows);
        commonVars.cast_shadows = false;
    }

    [Fact]
    public void ResetToOriginalBringsTheDefaultsBack()
    {
        Main_Interface mi = OnTheEditor();
        OpenSettings();
        List<string> rows = Show();
        ClickLine(Row(rows, Localization.usr_linesnap2d, "HorizontalSlider"), 0.9f);
        ClickLine(Row(rows, Localization.usr_easycontrol, "Toggle"));
        Click(Localization.dialog_save);
        Assert.Equal(36, PlayerPrefs.GetInt("plan_2d_lines_snap_size"));
        Assert.False(commonVars.quickdrag);

        OpenSettings();
        ScrollToTheEnd();
        Click(Localization.usr_resetsettings);

        Assert.Equal(0, mi.gui_current_frame);
        Assert.False(mi.creadyn_showDynamicList);
        Assert.Equal(new object[] { 4f, 34, 5, true, false }, new object[] { commonVars.manipulationSpeed, commonVars.line_on_screen_scale, commonVars.plan_2d_lines_snap_size, commonVars.quickdrag, commonVars.cast_shadows });
        Assert.Equal(5, PlayerPrefs.GetInt("plan_2d_lines_snap_size"));
        Assert.Equal(1, PlayerPrefs.GetInt("quickdrag"));
    }

    [Fact]
    public void TheAboutAndDeviceInfoRowsWork()
    {
        Main_Interface mi = OnTheEditor();
        OpenSettings();
        ScrollToTheEnd();
        Click(Localization.usr_about);
        Assert.True(Main_Interface.show_creagui_alert);
        Assert.StartsWith("HousePlan 3D v", Main_Interface.creagui_alert_message);
        Click(Localization.dialog_ok);

        ClickLine(Row(Show(), Localization.usr_deviceinfo, "Toggle"));
        Click(Localization.dialog_save);

        Assert.True(mi.devinfo);
        Assert.Contains(Show(), l => l.StartsWith("Label 200 60 ") && l.Contains(SystemInfo.deviceUniqueIdentifier));
    }

    // A first start in Russian shows the start-up instructions (pictures, one tap a page) before the start screen.
    [Theory]
    [InlineData(SystemLanguage.English, 0, "START")]
    [InlineData(SystemLanguage.French, 0, "DÉBUT")]
    [InlineData(SystemLanguage.Russian, 8, "НАЧАТЬ")]
    [InlineData(SystemLanguage.Italian, 0, "START")]
    public void TheStartScreenShowsTheToldLanguage(SystemLanguage language, int instructionPages, string text)
    {
        NewUser(language);
        for (int i = 0; i < instructionPages; i++)
        {
            Program.Run("click 400 240");
        }

        Assert.Contains("Button 330 430 140 50 \"" + text + "\"", Show());
    }

    [Fact]
    public void DontShowTipsStopsTheTipsAndIsKeptAfterAnExit()
    {
        NewUser();
        Click("START");
        Assert.Equal(Localization.usr_tip_hello, Main_Interface.creagui_tips_message);
        Click(Localization.dialog_dontshowtips);
        Click(Localization.dialog_ok);
        Assert.False(commonVars.show_tips);
        Assert.False(Main_Interface.show_creagui_tips_dialog);

        Program.Run("key Escape");
        Click(Localization.dialog_yes);
        Assert.True(Engine.QuitRequested);
        Assert.Equal(0, PlayerPrefs.GetInt("show_tips"));

        commonVars.show_tips = true;
        StartupTests.StartApp(SystemLanguage.English);
        Click(Localization.tmpl_wnd_new_project_btn_c16030);
        Assert.False(Main_Interface.show_creagui_tips_dialog);
        commonVars.show_tips = true;
    }

    // The panel's material editor lists each property of the shader's text once, with its own name and value, on a
    // system whose decimal separator is a comma, and writes a changed vector back into the material.
    [Fact]
    public void TheMaterialEditorKeepsEachShaderPropertyWithItsNameAndValue()
    {
        Main_Interface mi = OnTheEditor();
        Material material = new Material(Shader.Find("Test/Editor"));
        material.SetFloat("_Flip", 1);
        string root = Resources.Root;
        CultureInfo culture = CultureInfo.CurrentCulture;
        Resources.Root = ScenesTests.ShaderFolder("Shader \"Test/Editor\" {\nProperties {\n"
            + "\t_Cube (\"Reflection\", Cube) = \"\" {}\n"
            + "\t_Shininess (\"Shininess\", Range (0.03, 1)) = 0.078\n"
            + "\t[MaterialToggle] _Flip (\"Flip\", Float) = 0\n"
            + "\t_Wind (\"Wind\", Vector) = (1,0,0,0)\n"
            + "\t_Color (\"Main Color\", Color) = (1,1,1,1)\n}\nSubShader {\n}\n}\n");
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            mi.settingBoxMaterialProperties(material, null, null);

            Assert.Equal(new object[] { "Shininess^" + 0.03f + "^" + 1f, "Flip", "Wind", "Main Color" }, mi.creadyn_item_names_arr.ToArray());
            Assert.Equal(new object[] { 0f, true, new Vector4(0, 0, 0, 0), Color.white }, mi.creadyn_items_arr.ToArray());
            mi.creadyn_items_arr[2] = new Vector4(0, 2, 0, 0);
            mi.dynlist_setShaderProperty(mi.creadyn_items_arr, 2);
            Assert.Equal(new Vector4(0, 2, 0, 0), material.GetVector("_Wind"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            Resources.Root = root;
        }
    }

    // A panel row may hold any number array; one of long numbers shows its first number and lists them all.
    [Fact]
    public void APanelRowOfLongNumbersListsThem()
    {
        Main_Interface mi = OnTheEditor();
        mi.settingBox(new System.Collections.ArrayList { new long[] { 5, 6 } }, new System.Collections.ArrayList { "Sizes" }, false, null, null, null, null, null);
        Click("5");
        Assert.True(mi.crea_listbox_showListBox);
        Assert.Contains(Show(), l => l.EndsWith(" \"6\""));
    }

    // A pick in a row's list that Cancel throws away leaves the caller's array in its order.
    [Fact]
    public void CancelInThePanelUndoesAListPick()
    {
        Main_Interface mi = OnTheEditor();
        string[] names = { "qqq", "www" };
        mi.settingBox(new System.Collections.ArrayList { names }, new System.Collections.ArrayList { "Names" }, false, null, null, null, null, null);
        Click("qqq");
        Click("www");
        Assert.Equal(new[] { "www", "qqq" }, names);
        Click(Localization.dialog_cancel);
        Assert.Equal(new[] { "qqq", "www" }, names);
    }

    static void OpenSettings()
    {
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_settings_btn]");
    }

    static void ScrollToTheEnd()
    {
        float[] n = RectOf(Show().First(l => l.StartsWith("VerticalScrollbar ")));
        Program.Run(string.Format(CultureInfo.InvariantCulture, "drag {0} {1} {0} {2}", n[0] + n[2] / 2, n[1] + 20, n[1] + n[3] + 100));
    }

    // The first control of this kind listed after the row's label.
    static string Row(List<string> listing, string label, string kind)
    {
        int i = listing.FindIndex(l => l.EndsWith(" \"" + label + "\""));
        Assert.True(i >= 0, label);
        return listing.Skip(i).First(l => l.StartsWith(kind + " "));
    }
}
