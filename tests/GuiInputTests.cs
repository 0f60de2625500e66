using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Issue 4: clicks, keys and typed text reach the control under them, driven as a user does with the player's
// commands (Program.Run), the controls found from the `show` listing by their text.
public class GuiInputTests
{
    [Fact]
    public void ClicksFoundFromTheListingOpenTheTopPanelTheSettingsAndBack()
    {
        Main_Interface mi = NewUser();
        Assert.Equal(17, mi.gui_current_frame);

        Click("START");
        Assert.Equal(0, mi.gui_current_frame);
        Assert.True(Main_Interface.show_creagui_tips_dialog);
        Click("Don't show tips");
        Click("OK");
        Assert.False(Main_Interface.show_creagui_tips_dialog);
        // The click on the dialog's button did not also tap the wall behind it.
        Assert.Empty(commonVars.selectedObjects);

        Click("[texture button_image_menu_btn]");
        Assert.True(mi.elswitcher_toppanel_wnd);
        Click("[texture button_image_settings_btn]");
        Assert.Equal(300, mi.gui_current_frame);
        Assert.True(mi.creadyn_showDynamicList);
        Click("Save");
        Assert.Equal(0, mi.gui_current_frame);
        Assert.False(mi.creadyn_showDynamicList);
        Assert.False(mi.elswitcher_toppanel_wnd);
    }

    [Theory]
    [InlineData("YES", true)]
    [InlineData("NO", false)]
    public void TheTopPanelsExitAsksAndYesEndsThePlayer(string answer, bool quits)
    {
        Main_Interface mi = OnTheEditor();
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_exit_btn]");
        Assert.True(mi.show_creagui_yesNoDialog);

        Click(answer);

        Assert.False(mi.show_creagui_yesNoDialog);
        Assert.Equal(quits, Engine.QuitRequested);
    }

    [Fact]
    public void EscapeIsTheBackKeyAndMenuTogglesTheTopPanel()
    {
        Main_Interface mi = OnTheEditor();
        Program.Run("key Menu");
        Assert.True(mi.elswitcher_toppanel_wnd);
        Program.Run("key Escape");
        Assert.False(mi.elswitcher_toppanel_wnd);
        Assert.False(mi.show_creagui_yesNoDialog);

        // With nothing open on the editor, back asks whether to leave the app.
        Program.Run("key Escape");
        Assert.True(mi.show_creagui_yesNoDialog);
        Assert.Equal(Localization.usr_reallyexit, mi.creagui_yesNoDialog_message);
    }

    [Fact]
    public void OpeningARowsListClosesTheTextureChooserOfAnotherRow()
    {
        Main_Interface mi = OnTheEditor();
        Texture2D tex = new Texture2D(8, 8);
        tex.name = "row";
        mi.settingBox(new System.Collections.ArrayList { tex, new[] { "one", "two" } }, new System.Collections.ArrayList { "Texture", "List" }, true, null, null, null, null, new[] { tex });
        Click("[texture row]");
        Assert.True(mi.creagui_show_texture_chooser);

        Click("▼");

        Assert.True(mi.crea_listbox_showListBox);
        Assert.False(mi.creagui_show_texture_chooser);
    }

    [Fact]
    public void TypedTextLandsInTheSaveAsNameDialog()
    {
        // A new user has no projects yet (the free user's one project is then saved by name).
        string projects = "/sdcard/Houseplan/Projects";
        Directory.CreateDirectory(projects);
        foreach (string f in Directory.GetFiles(projects))
        {
            File.Delete(f);
        }
        Main_Interface mi = OnTheEditor();
        Click("[texture button_image_menu_btn]");
        Click("[texture button_image_save_as_project_btn]");
        Assert.Equal(true, mi.show_creagui_entertextdialog);

        ClickLine(Show().Last(l => l.StartsWith("TextField ")));
        foreach (char c in mi.creagui_textfield_entertextdialog)
        {
            Program.Run("key Backspace");
        }
        Program.Run("type My house");
        Assert.Equal("My house", mi.creagui_textfield_entertextdialog);
        Click("OK");
        Engine.Frames(30);

        Assert.Equal(false, mi.show_creagui_entertextdialog);
        Assert.True(File.Exists(projects + "/My house.prj"));
        File.Delete(projects + "/My house.prj");
        File.Delete(projects + "/My house.jpg");
    }

    // ---- Helpers shared with SettingsTests ---------------------------------------------------------------------

    // A first start on a new phone (own data folder), with the tips on as a new process has them.
    internal static Main_Interface NewUser(SystemLanguage language = SystemLanguage.English)
    {
        Engine.ResetSettings();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "gui-" + Guid.NewGuid().ToString("N"));
        Main_Interface.show_creagui_alert = false;
        Main_Interface.show_creagui_tips_dialog = false;
        commonVars.show_tips = true;
        commonVars.mode3d_tips = true;
        return StartupTests.StartApp(language);
    }

    // A new user past the start-up screen and the first tip, on the 3D editor (frame 0).
    internal static Main_Interface OnTheEditor()
    {
        Main_Interface mi = NewUser();
        Click("START");
        Click("OK");
        Main_Interface.show_creagui_tips_dialog = false;
        return mi;
    }

    // The player's `show`: the listing of the next frame.
    internal static List<string> Show()
    {
        Program.Run("show");
        return new List<string>(GUI.Listing);
    }

    // Clicks the middle of the last control listed with this text (a toggle's without its state).
    internal static void Click(string text)
    {
        List<string> listing = Show();
        string line = listing.LastOrDefault(l => Text(l) == text || Text(l) == "[ ] " + text || Text(l) == "[x] " + text);
        Assert.True(line != null, "no \"" + text + "\" in:\n" + string.Join("\n", listing));
        ClickLine(line);
    }

    // Clicks a listed control at this fraction of its width (the middle by default), half way down.
    internal static void ClickLine(string line, float across = 0.5f)
    {
        float[] r = RectOf(line);
        Program.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", r[0] + r[2] * across, r[1] + r[3] / 2));
    }

    // x, y, w, h of a listed control.
    internal static float[] RectOf(string line)
    {
        return line.Split(' ').Skip(1).Take(4).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
    }

    static string Text(string line)
    {
        int q = line.IndexOf('"');
        return line.Substring(q + 1, line.Length - q - 2);
    }
}
