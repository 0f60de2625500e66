/*
 * Tests for the user's own textures, each run through StartWithBox. StartWithBox points
 * persistentDataPath at a fresh temp folder for this test instance, starts the app, waits until
 * the custom-texture grid has loaded the Folder images, then makes and selects a box and shows
 * frame 13. Tests that need pictures write them into Folder with Write and record them in
 * `written`. Dispose deletes those files and the temp folder and clears the static Java-side hooks
 * so they do not carry over to the next test. The last tests call imgEdit and ColorUtils directly,
 * with no app.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The user's own textures: the folder grid (frame 13), the camera photo, the gallery and the crop window; then the
// image rules they rest on (resize, crop bounds, colour conversions).
public class CustomTexturesTests : IDisposable
{
    /// <summary>
    /// The folder the grid reads. Every photo or crop the app saves must have a path starting with
    /// Folder + "/Tex_".
    /// </summary>
    const string Folder = "/sdcard/Houseplan/Textures";
    /// <summary>
    /// Files made by a test or saved by the app during it. Dispose deletes each one, so paths are
    /// added before the assertions that might fail.
    /// </summary>
    readonly List<string> written = new List<string>();
    /// <summary>
    /// A unique temp folder for this test instance (the "N" Guid format has no hyphens). It serves
    /// as persistentDataPath and is deleted recursively in Dispose.
    /// </summary>
    readonly string data = Path.Combine(Path.GetTempPath(), "textures-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // The Java-side answer and gallery file are static, so they are cleared here or a later
        // test would still get gallery answers.
        AndroidJavaObject.JavaSide = null;
        AndroidJavaSide.GalleryFile = null;
        foreach (string f in written)
        {
            File.Delete(f);
        }
        if (Directory.Exists(data))
        {
            Directory.Delete(data, true);
        }
    }

    /// <summary>
    /// The expected 256 x 192 follows from fitting the longer side to 256 and keeping the aspect:
    /// 300 * 256 / 400 = 192. A grid texture's name is the image file's path.
    /// </summary>
    [Fact]
    public void TheGridListsTheFolderImagesAndOneChosenTexturesTheBoxAndIsRecordedByItsFile()
    {
        string png = Write(".png", Quadrants(400, 300).EncodeToPNG());
        string jpg = Write(".jpg", Plain(200, 200, new Color(0.5f, 0f, 0.5f)).EncodeToJPG(95));
        Main_Interface mi = StartWithBox(out GameObject box);

        Texture2D[] grid = mi.icongrid_textures_grid_custom_icons;
        Texture2D shown = Array.Find(grid, t => t.name == png);
        Assert.Equal(new[] { 256, 192 }, new[] { shown.width, shown.height });
        Assert.Contains(grid, t => t.name == jpg);

        // The index passed is the texture's position in the custom grid.
        mi.setStandardTextureToObject(Array.IndexOf(grid, shown));

        Assert.Same(shown, BoxTexture(box));
        object_properties op = (object_properties)box.GetComponent("object_properties");
        Assert.Same(shown, op.object_texture);
        Assert.Equal(png, op.texture_from_disk_path);
    }

    [Fact]
    public void ACameraPhotoIsSavedBrightenedToTheFolderPutOnTheBoxAndListed()
    {
        Main_Interface mi = StartWithBox(out GameObject box);
        // The static colour that the camera's frames are filled with.
        WebCamTexture.FrameColor = new Color(0.4f, 0.2f, 0.1f);

        // Index 0 of the custom grid starts the camera, so the box shows the live WebCamTexture
        // until OK.
        mi.setStandardTextureToObject(0);
        Assert.IsType<WebCamTexture>(BoxTexture(box));
        mi.textures_wnd_ok_btn_CLICK();
        // The frames let the picture be saved and applied before the box is checked.
        Engine.Frames(5);

        string photo = ((object_properties)box.GetComponent("object_properties")).texture_from_disk_path;
        written.Add(photo);
        Assert.StartsWith(Folder + "/Tex_", photo);
        Assert.True(File.Exists(photo));
        // Each channel comes out 1.5 times the frame colour: 0.4 becomes 0.6, 0.2 becomes 0.3, 0.1
        // becomes 0.15.
        AssertNear(new Color(0.6f, 0.3f, 0.15f), ((Texture2D)BoxTexture(box)).GetPixel(3, 3));
        Assert.Contains(mi.icongrid_textures_grid_custom_icons, t => t.name == photo);
    }

    // A picture of another size than the camera's is scaled to it; off Android one is saved to the data folder.
    [Fact]
    public void ACameraPictureTakesTheAskedSizeAndIsSavedOffAndroidToTheDataFolder()
    {
        StartWithBox(out GameObject box);
        WebCamTexture.FrameColor = new Color(0.4f, 0.2f, 0.1f);
        Texture shown = new Texture2D(2, 2);
        Assert.True(WebCamHelper.startCamera(ref shown));
        Assert.Same(WebCamHelper.webcam, shown);

        // The picture taken directly keeps the frame colour unbrightened, as the assertion on the
        // far corner pixel shows.
        Texture2D picture = WebCamHelper.takePictureFromCamera(1024, 768);

        Assert.Equal(new[] { 1024, 768 }, new[] { picture.width, picture.height });
        AssertNear(WebCamTexture.FrameColor, picture.GetPixel(1000, 700));
        // Application.platform is static, so the finally block restores Android even if saving
        // throws.
        Application.platform = RuntimePlatform.LinuxPlayer;
        try
        {
            WebCamHelper.startCamera();
            WebCamHelper.savePictureFromCamera();
        }
        finally
        {
            Application.platform = RuntimePlatform.Android;
        }
        // The data folder is new for this instance, so exactly one jpg means exactly one save.
        Assert.Single(Directory.GetFiles(data, "*.jpg"));
    }

    [Fact]
    public void TheGalleryImageIsPutOnTheBoxAndAnErrorAnswerShowsTheAlert()
    {
        Main_Interface mi = StartWithBox(out GameObject box);
        string jpg = Path.Combine(Directory.CreateDirectory(data).FullName, "gallery.jpg");
        File.WriteAllBytes(jpg, Plain(64, 64, new Color(0f, 0.4f, 0.8f)).EncodeToJPG(95));
        // The first pick of index 1 (the gallery) happens before GalleryFile is set, and the test
        // expects the cannot-load alert.
        AndroidJavaObject.JavaSide = AndroidJavaSide.Answer;

        mi.setStandardTextureToObject(1);
        Assert.Equal(Localization.usr_cantloadpicalert, Main_Interface.creagui_alert_message);

        AndroidJavaSide.GalleryFile = jpg;
        mi.setStandardTextureToObject(1);
        Engine.Frames(5);

        AssertNear(new Color(0f, 0.4f, 0.8f), ((Texture2D)BoxTexture(box)).GetPixel(3, 3));
        Assert.Equal(jpg, ((object_properties)box.GetComponent("object_properties")).texture_from_disk_path);
    }

    [Fact]
    public void TheFirstTwoPatternsOfTheStandardGridTextureTheBox()
    {
        Main_Interface mi = StartWithBox(out GameObject box);
        // Frame 6 shows the standard pattern grid, not the custom one.
        mi.gotoAndStop(6);
        Engine.Frame();

        foreach (int i in new[] { 0, 1 })
        {
            mi.setStandardTextureToObject(i);
            Assert.Same(mi.icongrid_textures_grid_icons[i], BoxTexture(box));
            // For a standard pattern, the index is stored as nonstandard_texture_number.
            Assert.Equal(i, ((object_properties)box.GetComponent("object_properties")).nonstandard_texture_number);
        }
    }

    [Fact]
    public void LoadImageYieldFillsTheCallersTexture()
    {
        string png = Write(".png", Quadrants(40, 30).EncodeToPNG());
        Main_Interface mi = StartWithBox(out _);
        Texture2D tex = new Texture2D(2, 2);

        mi.StartCoroutine_Auto(mi.loadImageYield(png, tex));
        Engine.Frames(5);

        Assert.Equal(new[] { 40, 30 }, new[] { tex.width, tex.height });
        // Pixel (2, 28) of a 40 x 30 Quadrants image is left (2 < 20) and top (28 >= 15), so it is
        // red.
        Assert.Equal(Color.red, tex.GetPixel(2, 28));
    }

    [Fact]
    public void TheCropWindowCutsTheDraggedPartSavesItAndPutsItOnTheBox()
    {
        string png = Write(".png", Quadrants(400, 300).EncodeToPNG());
        Main_Interface mi = StartWithBox(out GameObject box);
        mi.setStandardTextureToObject(Array.FindIndex(mi.icongrid_textures_grid_custom_icons, t => t.name == png));

        // Crop button, the far handle dragged to the middle of the picture (its top left quarter, red), then OK.
        mi.crop_texture_btn_CLICK();
        Engine.Frame();
        Vector2 window = mi.rect_cropgui.position;
        // The commands are given in GUI points, offset by the crop window's position.
        Program.Run(Format("drag", window + mi.cropgui_btn2_rect.center, window + mi.cropgui_image_rect.center));
        Program.Run(Format("click", window + new Vector2(115, 350)));
        Engine.Frames(5);

        string saved = ((object_properties)box.GetComponent("object_properties")).texture_from_disk_path;
        written.Add(saved);
        Assert.StartsWith(Folder + "/Tex_", saved);
        Assert.True(File.Exists(saved));
        Texture2D cropped = (Texture2D)BoxTexture(box);
        // The grid shows this picture at 256 x 192, and half of that is 128 x 96. The ranges allow
        // a pixel or two for rounding at the handle positions.
        Assert.InRange(cropped.width, 126, 129);
        Assert.InRange(cropped.height, 94, 97);
        AssertNear(Color.red, cropped.GetPixel(2, 2));
        // The pixels are inset by 2 from the corners to avoid edge blending.
        AssertNear(Color.red, cropped.GetPixel(cropped.width - 3, cropped.height - 3));
    }

    /// <summary>
    /// Rows: a landscape and a portrait image fitted to 256. A 100 x 50 image is kept when
    /// keepSmaller is true and enlarged to 256 x 128 when it is false.
    /// </summary>
    [Theory]
    [InlineData(400, 300, 256, false, 256, 192)]
    [InlineData(300, 400, 256, true, 192, 256)]
    [InlineData(100, 50, 256, true, 100, 50)]
    [InlineData(100, 50, 256, false, 256, 128)]
    public void ResizeFitsTheLongerSideKeepsTheAspectAndEveryThreadsRowsAreFilled(int w, int h, int size, bool keepSmaller, int ew, int eh)
    {
        foreach (bool bilinear in new[] { false, true })
        {
            Texture2D tex = Quadrants(w, h);
            imgEdit.resize(tex, size, bilinear, keepSmaller);

            Assert.Equal(new[] { ew, eh }, new[] { tex.width, tex.height });
            for (int y = 0; y < eh; y++)
            {
                for (int x = 0; x < ew; x++)
                {
                    // Pixels within 2 of the quadrant borders are skipped, since filtering blends
                    // colours there. Every other pixel of every row must have its quadrant's
                    // colour exactly.
                    if (Math.Abs(x - ew / 2) > 2 && Math.Abs(y - eh / 2) > 2)
                    {
                        Assert.Equal(QuadrantColour(x >= ew / 2, y >= eh / 2), tex.GetPixel(x, y));
                    }
                }
            }
        }
    }

    [Fact]
    public void AFileBrowserThumbnailOfASmallImageKeepsItsPicture()
    {
        Main_Interface mi = StartWithBox(out _);

        Texture2D thumb = mi.creagui_resizeImage(Quadrants(32, 32), 64);

        Assert.Equal(new[] { 64, 64 }, new[] { thumb.width, thumb.height });
        // In a 64 x 64 thumbnail, (2, 61) lies in the top-left quadrant (red) and (61, 61) in the
        // top-right (green).
        Assert.Equal(Color.red, thumb.GetPixel(2, 61));
        Assert.Equal(Color.green, thumb.GetPixel(61, 61));
    }

    [Fact]
    public void CropTextureClampsTheRectToTheImageAndKeepsItsPixels()
    {
        Texture2D tex = new Texture2D(100, 50);
        for (int y = 0; y < 50; y++)
            for (int x = 0; x < 100; x++)
                tex.SetPixel(x, y, new Color(x / 100f, y / 50f, 0f, 1f));
        tex.Apply();

        // The rect runs from x = 80 to 130 on a 100-pixel-wide image, so it is clamped to the
        // width 100 - 80 = 20. Rows 10 to 29 give the height of 20.
        Texture2D crop = imgEdit.CropTexture(tex, new Rect(80, 10, 50, 20), true);

        Assert.Equal(20, crop.width);
        Assert.Equal(20, crop.height);
        Assert.Equal(tex.GetPixel(80, 10), crop.GetPixel(0, 0));
        Assert.Equal(tex.GetPixel(99, 29), crop.GetPixel(19, 19));
        // A rect starting at x = 100 lies wholly outside the image, and the test expects null.
        Assert.Null(imgEdit.CropTexture(tex, new Rect(100, 0, 10, 10), true));
        // For this 2-pixel-wide rect, the test expects the same texture object back.
        Assert.Same(tex, imgEdit.CropTexture(tex, new Rect(10, 10, 2, 20), true));
    }

    [Theory]
    [InlineData("#FF8000", 255, 128, 0)]
    [InlineData("e8c67e", 232, 198, 126)]
    public void HexColoursConvertToRgbAndBack(string hex, int r, int g, int b)
    {
        Color c = ColorUtils.hexToRGB(hex);

        AssertNear(new Color(r / 255f, g / 255f, b / 255f), c);
        // The round trip expects a leading '#' and upper-case digits, whatever the input form.
        Assert.Equal("#" + hex.TrimStart('#').ToUpperInvariant(), ColorUtils.RGBToHex(c));
    }

    // The app started (StartupTests.StartApp) with the Textures folder loaded into the frame-13 grid, and a sizing
    // box made and selected as the Add -> box button does (with no selection left by an earlier test, as in a new
    // process); the grid (custom textures) is on screen.
    Main_Interface StartWithBox(out GameObject box)
    {
        // Settings are reset before the start so values left by an earlier test do not apply.
        Engine.ResetSettings();
        Application.persistentDataPath = data;
        Main_Interface mi = StartupTests.StartApp(SystemLanguage.English);
        int images = Array.FindAll(Directory.GetFiles(Folder), f => f.EndsWith(".png") || f.EndsWith(".jpg")).Length;
        // The grid should hold two entries more than the image files. The loop gives up after 300
        // frames, and a missing texture then fails the test's own assertions.
        for (int i = 0; i < 300 && mi.icongrid_textures_grid_custom_icons.Length < images + 2; i++)
        {
            Engine.Frame();
        }
        // A new empty list, so the box made next is the only selection.
        commonVars.selectedObjects = new System.Collections.ArrayList();
        box = mi.size_cubes_create("1cm_Cube", null);
        Assert.Same(box, commonVars.temp_changing_object);
        // Frame 13 shows the custom-texture grid.
        mi.gotoAndStop(13);
        Engine.Frame();
        return mi;
    }

    string Write(string ext, byte[] bytes)
    {
        Directory.CreateDirectory(Folder);
        // Each file gets a unique name so tests do not overwrite one another's images.
        string path = Folder + "/ct-" + Guid.NewGuid().ToString("N") + ext;
        File.WriteAllBytes(path, bytes);
        written.Add(path);
        return path;
    }

    static Texture BoxTexture(GameObject box)
    {
        // The box's renderer is on its first child.
        return box.transform.GetChild(0).GetComponent<Renderer>().material.mainTexture;
    }

    // A command of the player's input at the given GUI points.
    static string Format(string command, params Vector2[] points)
    {
        // The invariant culture keeps '.' as the decimal mark. For example, Format("click",
        // (115.5, 350)) gives "click 115.5 350".
        return command + string.Concat(Array.ConvertAll(points, p => string.Format(CultureInfo.InvariantCulture, " {0} {1}", p.x, p.y)));
    }

    // Top left red, top right green, bottom left blue, bottom right yellow (rows count from the bottom).
    static Texture2D Quadrants(int w, int h)
    {
        // The split is at w / 2 and h / 2. For 400 x 300, x >= 200 is the right half and y >= 150
        // is the top half.
        Texture2D tex = new Texture2D(w, h);
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
                tex.SetPixel(x, y, QuadrantColour(x >= w / 2, y >= h / 2));
        tex.Apply();
        return tex;
    }

    static Color QuadrantColour(bool right, bool top)
    {
        return top ? (right ? Color.green : Color.red) : (right ? new Color(1f, 1f, 0f, 1f) : Color.blue);
    }

    static Texture2D Plain(int w, int h, Color c)
    {
        Texture2D tex = new Texture2D(w, h);
        tex.SetPixels(Array.ConvertAll(new Color[w * h], _ => c));
        tex.Apply();
        return tex;
    }

    static void AssertNear(Color expected, Color actual)
    {
        // The tolerance is 0.03 per channel and alpha is not compared. This absorbs JPEG loss and
        // 8-bit rounding.
        Assert.True(Math.Abs(expected.r - actual.r) < 0.03f && Math.Abs(expected.g - actual.g) < 0.03f && Math.Abs(expected.b - actual.b) < 0.03f, expected + " != " + actual);
    }
}
