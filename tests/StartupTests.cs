using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class StartupTests
{
    [Fact]
    public void StartUpMakesTheFoldersLoadsTheSettingsAndOpensTheFirstScreen()
    {
        Engine.ResetSettings();
        string data = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = data;

        // The first start in Russian shows the start-up instructions and saves the settings.
        Main_Interface mi = StartApp(SystemLanguage.Russian);
        Assert.Equal(16, mi.gui_current_frame);
        foreach (string folder in new[] { "Projects", "Textures", "Screenshots", "Sessions" })
        {
            Assert.True(Directory.Exists(mi.getHouseplanPath(folder)), folder);
        }
        Assert.Equal((88, 0), (PlayerPrefs.GetInt("saved_settings"), PlayerPrefs.GetInt("show_startup_screen")));

        // The next start reads them back and opens "my projects".
        mi = StartApp(SystemLanguage.English);
        Assert.False(commonVars.show_startup_screen);
        Assert.Equal(10, mi.gui_current_frame);
        Directory.Delete(data, true);
    }

    // A start of the app as in a new process, on a phone with no unsaved project left over (it would reopen it):
    // the static state that the start-up reads set as a new process has it (a static constructor that already
    // ran does not run again), the scene, the start-up frames.
    internal static Main_Interface StartApp(SystemLanguage language)
    {
        if (File.Exists("/sdcard/Houseplan/last_project_backup.prj")) File.Delete("/sdcard/Houseplan/last_project_backup.prj");
        commonVars.show_startup_screen = true;
        commonVars.opensaveprojects_with_filemanager = false;
        commonVars.mode2d = false;
        settings.linesArray = new ArrayList();
        OpenSaveProject.saving_recursively_now = 0;
        Main_Interface.show_creagui_alert = false;
        Application.systemLanguage = language;
        Scenes.Load("main");
        Engine.Frames(5);
        return (Main_Interface)GameObject.Find("full_camera_group").GetComponent("Main_Interface");
    }
}
