/*
 * Static colour helpers for Unity: integer-percent comparisons between colours, picking the
 * brightest of several colours, converting between Color and "#RRGGBB" strings, wrapping a colour
 * in a texture, and console logging. Channels are read on Unity's 0 to 1 scale and rescaled to 0
 * to 100 or 0 to 255 as each method needs. RGBToHex writes its digits through GetHex, and hexToRGB
 * reads them back through HexToInt.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public static class ColorUtils
{
    /// <summary>
    /// Creates a 1×1 texture, writes the colour with SetPixel and calls Apply so the pixel change
    /// is uploaded before the texture is returned.
    /// </summary>
    public static Texture2D colorToTexture(Color clr)
    {
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(1, 1, clr);
        texture.Apply();
        return texture;
    }
    
    /// <summary>
    /// Average absolute channel difference on a 0 to 100 scale, ignoring alpha. Each difference is
    /// truncated by the int cast before module makes it positive, and the sum uses integer
    /// division. Example: (1, 0, 0) against (0.5, 0, 0.25) gives 50, 0 and 25, so (50 + 0 + 25) / 3
    /// = 25.
    /// </summary>
    public static int percentColorDiff(Color c1, Color c2)
    {
        int result = 0;
        int rDiff = ColorUtils.module((int)(c1.r * 100 - c2.r * 100));
        int gDiff = ColorUtils.module((int)(c1.g * 100 - c2.g * 100));
        int bDiff = ColorUtils.module((int)(c1.b * 100 - c2.b * 100));
        result = (rDiff + gDiff + bDiff) / 3;
        return result;
    }
    
    /// <summary>
    /// Same measure on the red channel alone, from 0 to 100.
    /// </summary>
    public static int percentColorDiffRed(Color c1, Color c2)
    {
        return ColorUtils.module((int)(c1.r * 100 - c2.r * 100));
    }
    
    /// <summary>
    /// Darker brightness as an integer percent of the brighter one: 100 means equal brightness, and
    /// smaller values mean stronger contrast. Brightness is the truncated channel mean on a 0 to
    /// 255 scale. Example: 51 against 204 gives 51 * 100 / 204 = 25.
    /// </summary>
    public static int percentColorContrastDiff(Color c1, Color c2)
    {
        int result = 0;
        int brightness1 = (int)((c1.r * 255 + c1.g * 255 + c1.b * 255) / 3);
        int brightness2 = (int)((c2.r * 255 + c2.g * 255 + c2.b * 255) / 3);
        if(brightness1 < brightness2)
        {
            // brightness2 is strictly greater than a value of at least 0 here, so it is never
            // zero.
            result = (brightness1 * 100) / brightness2;
        }
        else
        {
            // When brightness1 >= brightness2 and brightness1 is 0, both are 0, so this guard is the only way a zero
            // divisor can arise here.
            result = brightness1 == 0 ? 100 : (brightness2 * 100) / brightness1;
        }
        return result;
    }
    
    /// <summary>
    /// Absolute value; zero and positive inputs come back unchanged.
    /// </summary>
    public static int module(int num)
    {
        return (num > 0 ? num : num * -1);
    }
    
    /// <summary>
    /// Unweighted channel mean on a 0 to 255 scale, kept as a float and ignoring alpha.
    /// </summary>
    public static float sredneAriffColor(Color color)
    {
        return ((color.r * 255 + color.g * 255 + color.b * 255) / 3);
    }
    
    /// <summary>
    /// Same mean on a 0 to 100 scale, e.g. (1, 0.5, 0) gives 50.
    /// </summary>
    public static float sredneAriffColorPercent(Color color)
    {
        return ((color.r * 100 + color.g * 100 + color.b * 100) / 3);
    }
    
    /// <summary>
    /// Returns the colour with the highest unweighted channel mean. The comparison is strict, so on
    /// a tie the earlier argument wins.
    /// </summary>
    public static Color lightestColor(Color c1, Color c2, Color c3, Color c4, Color c5)
    {
        float[] brightness = new float[] {(c1.r + c1.g + c1.b) / 3, (c2.r + c2.g + c2.b) / 3, (c3.r + c3.g + c3.b) / 3, (c4.r + c4.g + c4.b) / 3, (c5.r + c5.g + c5.b) / 3};
        Color[] colors = new Color[] {c1, c2, c3, c4, c5};
        int maxIndex = 0;
        float maxBrightness = brightness[0];
        for (int i = 0; i < 5; i++)
        {
            if(brightness[i] > maxBrightness)
            {
                maxBrightness = brightness[i];
                maxIndex = i;
            }
        }
        return colors[maxIndex];
    }
    
    public static Color lightestColor(Color c1, Color c2, Color c3)
    {
        float[] brightness = new float[] {(c1.r + c1.g + c1.b) / 3, (c2.r + c2.g + c2.b) / 3, (c3.r + c3.g + c3.b) / 3};
        Color[] colors = new Color[] {c1, c2, c3};
        int maxIndex = 0;
        float maxBrightness = brightness[0];
        for (int i = 0; i < 3; i++)
        {
            if(brightness[i] > maxBrightness)
            {
                maxBrightness = brightness[i];
                maxIndex = i;
            }
        }
        return colors[maxIndex];
    }
    
    /// <summary>
    /// Chooses by red alone; green and blue play no part, and ties keep the earlier argument.
    /// </summary>
    public static Color lightestColorRed(Color c1, Color c2, Color c3, Color c4, Color c5)
    {
        float[] reds = new float[] {c1.r, c2.r, c3.r, c4.r, c5.r};
        Color[] colors = new Color[] {c1, c2, c3, c4, c5};
        int maxIndex = 0;
        float maxRed = reds[0];
        for (int i = 0; i < 5; i++)
        {
            if(reds[i] > maxRed)
            {
                maxRed = reds[i];
                maxIndex = i;
            }
        }
        return colors[maxIndex];
    }
    
    /// <summary>
    /// Each channel is rounded to 0 to 255 and split into a high digit (floor of value / 16) and a
    /// low digit (value % 16); alpha is dropped. Channels must lie in 0 to 1 so every digit stays
    /// within 0 to 15. Example: (1, 0.2, 0) gives 255 → F,F, 51 → 3,3 and 0 → 0,0, so "#FF3300".
    /// </summary>
    public static string RGBToHex(Color color)
    {
        float R = Mathf.Round(color.r * 255);
        float G = Mathf.Round(color.g * 255);
        float B = Mathf.Round(color.b * 255);
        string RHigh = ColorUtils.GetHex((int)Mathf.Floor(R / 16));
        string RLow = ColorUtils.GetHex((int)Mathf.Round(R % 16));
        string GHigh = ColorUtils.GetHex((int)Mathf.Floor(G / 16));
        string GLow = ColorUtils.GetHex((int)Mathf.Round(G % 16));
        string BHigh = ColorUtils.GetHex((int)Mathf.Floor(B / 16));
        string BLow = ColorUtils.GetHex((int)Mathf.Round(B % 16));
        return RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("#", RHigh), RLow), GHigh), GLow), BHigh), BLow);
    }
    
    /// <summary>
    /// Reads six hex digits after an optional '#' into an opaque Color, ignoring anything after the
    /// sixth. Example: "#ff8000" becomes "FF8000", so R = (15 + 15 * 16) / 255 = 1, G = 128 / 255 ≈
    /// 0.502 and B = 0.
    /// </summary>
    public static Color hexToRGB(string color)
    {
        // Needed because HexToInt matches only uppercase letters; lowercase digits would otherwise
        // read as 0.
        color = color.ToUpper();
        if(color.Substring(0, 1).Equals("#"))
        {
            color = color.Substring(1, color.Length - 1);
        }
        float R = (ColorUtils.HexToInt(color[1]) + ColorUtils.HexToInt(color[0]) * 16f) / 255;
        float G = (ColorUtils.HexToInt(color[3]) + ColorUtils.HexToInt(color[2]) * 16f) / 255;
        float B = (ColorUtils.HexToInt(color[5]) + ColorUtils.HexToInt(color[4]) * 16f) / 255;
        Color rgbColor = new Color();
        rgbColor.r = R;
        rgbColor.g = G;
        rgbColor.b = B;
        rgbColor.a = 1;
        return rgbColor;
    }
    
    /// <summary>
    /// Maps 0 to 15 to a one-character uppercase hex digit; values outside that range make the
    /// string index throw.
    /// </summary>
    public static string GetHex(int @decimal)
    {
        string chars = "0123456789ABCDEF";
        return RuntimeServices.op_Addition(string.Empty, chars[@decimal]);
    }
    
    /// <summary>
    /// Only 0 to 9 and uppercase A to F are matched; any other character returns 0.
    /// </summary>
    public static int HexToInt(char hexChar)
    {
        string hc = RuntimeServices.op_Addition(string.Empty, hexChar);
        switch(hc)
        {
            case "0":
            {
                return 0;
            }
            
            case "1":
            {
                return 1;
            }
            
            case "2":
            {
                return 2;
            }
            
            case "3":
            {
                return 3;
            }
            
            case "4":
            {
                return 4;
            }
            
            case "5":
            {
                return 5;
            }
            
            case "6":
            {
                return 6;
            }
            
            case "7":
            {
                return 7;
            }
            
            case "8":
            {
                return 8;
            }
            
            case "9":
            {
                return 9;
            }
            
            case "A":
            {
                return 10;
            }
            
            case "B":
            {
                return 11;
            }
            
            case "C":
            {
                return 12;
            }
            
            case "D":
            {
                return 13;
            }
            
            case "E":
            {
                return 14;
            }
            
            case "F":
            {
                return 15;
            }
            
            default:
            {
                return 0;
            }
            
        }
    }
    
    public static void log(object str)
    {
        Debug.Log(str);
    }
    
    /// <summary>
    /// Joins the values into one console message with " | " between them.
    /// </summary>
    public static void log(object s1, object s2, object s3, object s4, object s5)
    {
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(s1, " | "), s2), " | "), s3), " | "), s4), " | "), s5));
    }
    
    public static void log(object s1, object s2, object s3, object s4)
    {
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(s1, " | "), s2), " | "), s3), " | "), s4));
    }
    
    public static void log(object s1, object s2, object s3)
    {
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(s1, " | "), s2), " | "), s3));
    }
    
    /// <summary>
    /// e.g. log("x", 3) prints "x | 3".
    /// </summary>
    public static void log(object s1, object s2)
    {
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(s1, " | "), s2));
    }
}
