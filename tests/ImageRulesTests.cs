using UnityEngine;
using Xunit;

public class ImageRulesTests
{
    [Fact]
    public void CropTextureClampsTheRectToTheImageAndKeepsItsPixels()
    {
        Texture2D tex = new Texture2D(100, 50);
        for (int y = 0; y < 50; y++)
            for (int x = 0; x < 100; x++)
                tex.SetPixel(x, y, new Color(x / 100f, y / 50f, 0f, 1f));
        tex.Apply();

        Texture2D crop = imgEdit.CropTexture(tex, new Rect(80, 10, 50, 20), true);

        Assert.Equal(20, crop.width);
        Assert.Equal(20, crop.height);
        Assert.Equal(tex.GetPixel(80, 10), crop.GetPixel(0, 0));
        Assert.Equal(tex.GetPixel(99, 29), crop.GetPixel(19, 19));
        Assert.Null(imgEdit.CropTexture(tex, new Rect(100, 0, 10, 10), true));
    }
}
