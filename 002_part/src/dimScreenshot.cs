/*
 * Captures the screen into a Texture2D and writes it to disk as PNG or JPEG. Every file overload
 * leads to the overload that takes a path, a GUI flag and a quality. That overload stores the
 * quality, captures through takeScreenshot and saves through SaveTextureToFile_PNG_or_JPG, which
 * reads the quality back from the static field. takeScreenshot keeps only the latest capture
 * alive.
 */
using System;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;

public static class dimScreenshot {
    [System.NonSerialized]
    public static bool screenshotWithGUI;
    [System.NonSerialized]
    public static Texture2D last_screenshot;
    [System.NonSerialized]
    public static int JPEG_quality = 100;
    /// <summary>
    /// Writes a time-stamped PNG to /sdcard/ on Android, otherwise to the persistent data folder.
    /// </summary>
    public static void takeScreenshotToFile()
    {
        if (!(Application.platform == RuntimePlatform.Android))
        {
            // The time part uses underscores as separators and has no finer unit than seconds, so
            // two shots in the same second get the same name and the later one replaces the
            // earlier.
            dimScreenshot.takeScreenshotToFile(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath + "/", DateTime.Now.ToString("dd.MMM.yyyy HH_mm_ss")), ".png"));
        }
        else
        {
            dimScreenshot.takeScreenshotToFile(RuntimeServices.op_Addition(RuntimeServices.op_Addition("/sdcard/", DateTime.Now.ToString("dd.MMM.yyyy HH_mm_ss")), ".png"));
        }
    }
    /// <summary>
    /// JPEG_quality1 is stored in a static field before saving, so it also applies to later saves
    /// that pass no quality.
    /// </summary>
    public static void takeScreenshotToFile(String path, bool screenshotWithGUI1, int JPEG_quality1)
    {
        dimScreenshot.JPEG_quality = JPEG_quality1;
        dimScreenshot.SaveTextureToFile_PNG_or_JPG(dimScreenshot.takeScreenshot(screenshotWithGUI1), path);
    }
    /// <summary>
    /// Captures without the GUI at quality 100, and as a side effect sets JPEG_quality back to 100.
    /// </summary>
    public static void takeScreenshotToFile(String path)
    {
        dimScreenshot.takeScreenshotToFile(path, false, 100);
    }
    /// <summary>
    /// Destroys the previous capture before making a new one, so a texture returned by an earlier
    /// call is no longer usable once this runs again. When screenshotWithGUI1 is false, the first
    /// camera in Camera.allCameras renders before the read, which throws if there is no camera.
    /// </summary>
    public static Texture2D takeScreenshot(bool screenshotWithGUI1)
    {
        dimScreenshot.screenshotWithGUI = screenshotWithGUI1;
        int width = Screen.width;
        int height = Screen.height;
        if (dimScreenshot.last_screenshot != null) UnityEngine.Object.Destroy(dimScreenshot.last_screenshot);
        dimScreenshot.last_screenshot = new Texture2D(width, height, TextureFormat.RGB24, false);
        if (!dimScreenshot.screenshotWithGUI)
        {
            Camera.allCameras[0].Render();
        }
        dimScreenshot.last_screenshot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        dimScreenshot.last_screenshot.Apply();
        return dimScreenshot.last_screenshot;
    }
    public static void SaveTextureToFile_PNG_or_JPG(Texture2D texture, String path)
    {
        byte[] bytes = null;
        // The extension checks ignore case: "a.PNG" is saved as PNG, "a.JPG" as JPEG, and any
        // other name, such as "a.jpeg", gets ".jpg" appended and is saved as JPEG.
        if (path.ToLower().EndsWith(".png"))
        {
            bytes = texture.EncodeToPNG();
        }
        else
        {
            if (path.ToLower().EndsWith(".jpg"))
            {
                bytes = texture.EncodeToJPG(dimScreenshot.JPEG_quality);
            }
            else
            {
                path = RuntimeServices.op_Addition(path, ".jpg");
                bytes = texture.EncodeToJPG(dimScreenshot.JPEG_quality);
            }
        }
        // FileMode.Create replaces an existing file of the same name.
        using (FileStream fileStream = File.Open(path, FileMode.Create))
        {
            new BinaryWriter(fileStream).Write(bytes);
        }
    }
}
