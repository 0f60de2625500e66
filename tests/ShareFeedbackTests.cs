/*
 * Drives the app through simulated clicks and typing on the engine's frame loop, then checks what
 * the screenshot, share, feedback and address-lookup paths leave on disk and at the stub servers.
 * Each test begins with StartApp, which resets settings, points persistentDataPath at a fresh temp
 * folder and clicks past the start-up and tips screens. Posts that the app never polls are awaited
 * with WaitFor over the JSON records the servers write under ServerData, read back by Records.
 * Saved images are reloaded with Load and compared per channel with AssertNear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using UnityEngine;
using Xunit;

// Screenshot, sharing, feedback and the connectivity and IP checks, against the replacement servers of
// stubs/Servers, which must be running (.ci/run starts them; by hand: stubs/Servers/hosts.sh && stubs/Servers/start.sh).
public class ShareFeedbackTests
{
    /// <summary>
    /// Root under which each stub host keeps a folder of what it received; used when SERVERS_DATA
    /// is unset.
    /// </summary>
    static readonly string ServerData = Environment.GetEnvironmentVariable("SERVERS_DATA") ?? "/tmp/replacement-servers";

    [Fact]
    public void ScreenshotFromTheTopPanelSavesAJpegOfTheScreen()
    {
        Main_Interface mi = StartApp();

        string file = TakeScreenshot(mi);

        Assert.Equal(12, mi.gui_current_frame);
        Texture2D image = Load(file);
        Assert.Equal(800, image.width);
        Assert.Equal(480, image.height);
        // The centre (400, 240) of the 800x480 capture shows the camera background, within
        // AssertNear's tolerance.
        AssertNear(Camera.main.backgroundColor, image.GetPixel(400, 240));
    }

    [Fact]
    public void OffAndroidTheScreenshotGoesToTheDataFolder()
    {
        StartApp();
        // A non-Android platform sends the PNG to persistentDataPath; the finally restores
        // Android, because later tests share this static and expect the phone paths.
        Application.platform = RuntimePlatform.LinuxPlayer;
        try
        {
            dimScreenshot.takeScreenshotToFile();
        }
        finally
        {
            Application.platform = RuntimePlatform.Android;
        }
        // The data folder is new for each StartApp, so exactly one PNG proves exactly one save.
        Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png"));
    }

    [Fact]
    public void ShareUploadsTheWatermarkedScreenshotPostsItsAddressAndOpensTheSharePage()
    {
        Main_Interface mi = StartApp();
        TakeScreenshot(mi);

        // Printed captures console output, where the app's URL opening shows up as a line starting
        // "OpenURL:".
        string printed = ProjectsTests.Printed(() => Click(288, 301));

        string share = printed.Split('\n').First(l => l.StartsWith("OpenURL:"));
        // Everything after "&image=" (seven characters) is the escaped upload address; unescaped
        // and trimmed, it must lie under the image host's uploads path.
        string address = WWW.UnEscapeURL(share.Substring(share.IndexOf("&image=") + 7)).Trim();
        Assert.StartsWith("http://hostingkartinok.com/uploads/", address);
        Assert.Contains("service=vkontakte&url=" + WWW.EscapeURL(address), share);
        Texture2D uploaded = Load(Path.Combine(ServerData, "hostingkartinok.com", Path.GetFileName(address)));
        Assert.Equal(800, uploaded.width);
        // With GetPixel counting from the bottom-left, the watermark's pixel (4, 4) appears four
        // pixels in from the right and top edges, while the middle of the right edge stays
        // background.
        AssertNear(mi.vatirmaark.GetPixel(4, 4), uploaded.GetPixel(796, 476));
        AssertNear(Camera.main.backgroundColor, uploaded.GetPixel(796, 240));
        // The post to the sharing host is fire-and-forget, so this retries until a record with
        // this image_url appears.
        Dictionary<string, string> record = WaitFor(() => Records("sharing.example").FirstOrDefault(r => WWW.UnEscapeURL(r["image_url"]) == address));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, WWW.UnEscapeURL(record["device_id"]));
    }

    [Fact]
    public void FeedbackFromFrame8PostsTheMessageAndEmail()
    {
        Main_Interface mi = StartApp();
        // The random suffix keeps the message unique among records from earlier runs; the
        // ampersand exercises escaping.
        string message = "Walls & doors " + Guid.NewGuid().ToString("N");

        string sessions = mi.getHouseplanPath("Sessions");
        string unsent = Path.Combine(sessions, "an-earlier-unsent-record.ssz");
        // A leftover record in Sessions must not be packed into the new one; the four-file check
        // below shows it isn't.
        File.WriteAllText(unsent, "unsent");

        Click(769, 90);
        Assert.Equal(8, mi.gui_current_frame);
        Click(400, 145);
        Type("user@mail.example");
        Click(400, 230);
        Type(message);
        // Logs a GUI click with id 42 so the packed clicks file can be checked for it.
        mi.record_gui_click(42);
        Click(400, 385);

        // The stored message carries each ampersand as "|amp|", so the expected text is changed
        // the same way.
        Dictionary<string, string> record = WaitFor(() => Records("feedback.example").FirstOrDefault(r => r["message"] == message.Replace("&", "|amp|")));
        Assert.Equal("user@mail.example", WWW.UnEscapeURL(record["email"]));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, WWW.UnEscapeURL(record["device_id"]));
        // The session record packed beside it holds its own four files (page, clicks, project, picture) only.
        string packed = new DirectoryInfo(sessions).GetFiles("*!!!*.ssz").OrderBy(f => f.LastWriteTime).Last().FullName;
        string unpacked = Path.Combine(Application.persistentDataPath, "unpacked");
        CommonUtils.splitJoinedFile(packed, unpacked);
        // Ordinal ordering fixes the expected order of the four extensions.
        Assert.Equal(new[] { ".html", ".jpg", ".prj", ".ssn" }, Directory.GetFiles(unpacked).Select(Path.GetExtension).OrderBy(e => e, StringComparer.Ordinal));
        // Its clicks file holds the GUI clicks in its second section.
        Assert.Contains(File.ReadAllText(Directory.GetFiles(unpacked, "*.ssn").Single()).Split("[!clk_arr_splitter!]")[1].Split('~'), c => c.StartsWith("42`"));
        File.Delete(unsent);
    }

    [Fact]
    public void StartUpLooksUpTheExternalAddress()
    {
        Main_Interface mi = StartApp();

        // The stub answering the external-address lookup returns the loopback address.
        Assert.Equal("127.0.0.1", mi.myip);
        Assert.True(WebUtility.checkInternetConnection());
        // The session page lists the machine's addresses as written, e.g. 127.0.0.1.
        Assert.All(WebUtility.getAllIpAddresses().Cast<object>(), a => Assert.True(IPAddress.TryParse(a.ToString(), out IPAddress ip) && ip.ToString() == a.ToString(), a.ToString()));
    }

    [Fact]
    public void UploadAndAddressRepliesThatFailOrCarryNoAddressAreReported()
    {
        Main_Interface mi = StartApp();
        List<string> finished = new List<string>();

        // A reply without the image host's BBCode fields (here the connectivity host's page), then no server: each
        // reaches the share's error callback, as Update polls the upload.
        foreach (WWW reply in new[] { new WWW("http://www.google.com/"), new WWW("http://127.0.0.1:9/process.php", new byte[1]) })
        {
            // Sets the same callbacks and upload state that a real share leaves for Update to
            // poll.
            WebUtility.onFinish_func = new CompilerGenerated.StringCallback(finished.Add);
            WebUtility.onError_func = new CompilerGenerated.StringCallback(mi.share_screenshot_on_error);
            WebUtility.UploadFile_www = reply;
            WebUtility.uploading = true;
            Main_Interface.creagui_alert_message = null;
            // One frame lets Update see the finished reply and route it to the error callback,
            // which raises the no-internet alert.
            Engine.Frame();
            Assert.False(WebUtility.uploading);
            Assert.Empty(finished);
            Assert.Equal(Localization.usr_nointernetscreenshot, Main_Interface.creagui_alert_message);
        }

        // The address lookup with no server leaves the address unset and stops polling.
        mi.myip = null;
        // Nothing listens on port 9, so the lookup fails.
        mi.myExtIPWWW = new WWW("http://127.0.0.1:9/");
        Engine.Frame();
        Assert.Null(mi.myExtIPWWW);
        Assert.Null(mi.myip);
    }

    // A first start of the app on a phone (no unsaved project left to reopen; the static flags it reads as a new
    // process has them): START on the start-up screen, then the tips switched off.
    static Main_Interface StartApp()
    {
        Engine.ResetSettings();
        // A unique folder per call keeps files from other tests and runs out of the assertions.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "share-" + Guid.NewGuid().ToString("N"));
        // A leftover backup would be reopened at start-up instead of showing the start-up screen.
        if (File.Exists("/sdcard/Houseplan/last_project_backup.prj")) File.Delete("/sdcard/Houseplan/last_project_backup.prj");
        commonVars.show_startup_screen = true;
        commonVars.show_tips = true;
        Main_Interface.show_creagui_alert = false;
        WebUtility.uploading = false;
        Scenes.Load("main");
        Engine.Frames(5);
        Click(400, 455);
        Engine.Frames(5);
        Click(300, 275);
        Click(400, 310);
        return (Main_Interface)GameObject.Find("full_camera_group").GetComponent("Main_Interface");
    }

    // Top panel, Screenshot; returns the file saved.
    static string TakeScreenshot(Main_Interface mi)
    {
        // Only pictures written from one second before the click count, so older files in
        // NativePictures are ignored.
        DateTime before = DateTime.Now.AddSeconds(-1);
        Click(769, 30);
        Click(480, 205);
        Engine.Frames(5);
        return new DirectoryInfo(mi.getHouseplanPath("NativePictures")).GetFiles("*.jpg").Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName;
    }

    static void Click(float x, float y)
    {
        // Press and release each get their own frame so the GUI sees both the down and the up.
        Input.Press(x, y);
        Engine.Frame();
        Input.Release();
        Engine.Frame();
    }

    static void Type(string text)
    {
        foreach (char c in text)
        {
            Input.TypeChar(c);
        }
        // A single frame after all characters delivers the whole text at once.
        Engine.Frame();
    }

    // Waits for a request that nothing polls to reach the server.
    static T WaitFor<T>(Func<T> value) where T : class
    {
        // 250 tries of 20 ms give about five seconds before a TimeoutException.
        for (int i = 0; i < 250; i++)
        {
            T v = value();
            if (v != null)
            {
                return v;
            }
            Thread.Sleep(20);
        }
        throw new TimeoutException();
    }

    static List<Dictionary<string, string>> Records(string host)
    {
        string dir = Path.Combine(ServerData, host);
        // A host folder that doesn't exist yet yields an empty list, so WaitFor keeps waiting
        // instead of failing.
        return !Directory.Exists(dir) ? new List<Dictionary<string, string>>() : Directory.GetFiles(dir, "*.json").Select(f => JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(f))).ToList();
    }

    static Texture2D Load(string file)
    {
        // LoadImage resizes the 2x2 placeholder to the file's own size.
        Texture2D t = new Texture2D(2, 2);
        Assert.True(t.LoadImage(File.ReadAllBytes(file)));
        return t;
    }

    static void AssertNear(Color expected, Color actual)
    {
        // A tolerance of 0.05 per colour channel absorbs JPEG loss; alpha is not compared.
        Assert.True(Math.Abs(expected.r - actual.r) < 0.05f && Math.Abs(expected.g - actual.g) < 0.05f && Math.Abs(expected.b - actual.b) < 0.05f, expected + " != " + actual);
    }
}
