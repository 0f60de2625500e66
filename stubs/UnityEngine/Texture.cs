// Stand-in for Unity's Texture, Texture2D (8-bit RGBA pixels, row 0 at the bottom as in Unity; PNG/JPG through
// StbImageWriteSharp, LoadImage through StbImageSharp; ReadPixels reads the stand-in "screen", a plain image
// filled with the main camera's background colour), WebCamTexture (a plain camera whose frames are one colour)
// and WebCamDevice, with the enums TextureFormat, FilterMode and TextureWrapMode.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        DXT1 = 10
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1
    }

    public enum TextureWrapMode
    {
        Repeat = 0
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
    }

    public class Texture2D : Texture
    {
        Color32[] pixels;
        int w, h;
        TextureFormat fmt;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true)
        {
        }

        /// <summary>
        /// The format is kept, but the mipmap flag is ignored: unlike Unity, which builds mip
        /// levels when it is true, this stub keeps a single pixel array with no mip levels.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            fmt = format;
            name = "";
            Allocate(width, height);
        }

        void Allocate(int width, int height)
        {
            w = Math.Max(width, 0);
            h = Math.Max(height, 0);
            pixels = new Color32[w * h];
            Color32 fill = new Color32(205, 205, 205, HasAlpha ? (byte)205 : (byte)255);
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = fill;
            }
        }

        public override int width
        {
            get { return w; }
            set { }
        }

        public override int height
        {
            get { return h; }
            set { }
        }

        public TextureFormat format
        {
            get { return fmt; }
        }

        bool HasAlpha
        {
            get { return fmt != TextureFormat.RGB24 && fmt != TextureFormat.RGB565 && fmt != TextureFormat.DXT1; }
        }

        internal static Color32 ToColor32(Color c)
        {
            return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
        }

        internal static Color ToColor(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        static byte ToByte(float v)
        {
            return (byte)Math.Round(Math.Min(Math.Max(v, 0f), 1f) * 255f);
        }

        Color32 Store(Color32 c)
        {
            if (!HasAlpha)
            {
                c.a = 255;
            }
            return c;
        }

        int Index(int x, int y)
        {
            if (wrapMode == TextureWrapMode.Repeat)
            {
                x = ((x % w) + w) % w;
                y = ((y % h) + h) % h;
            }
            else
            {
                x = Math.Min(Math.Max(x, 0), w - 1);
                y = Math.Min(Math.Max(y, 0), h - 1);
            }
            return y * w + x;
        }

        public Color GetPixel(int x, int y)
        {
            return w == 0 || h == 0 ? new Color(0f, 0f, 0f, 0f) : ToColor(pixels[Index(x, y)]);
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < w && y < h)
            {
                pixels[y * w + x] = Store(ToColor32(color));
            }
        }

        public Color[] GetPixels()
        {
            Color[] result = new Color[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                result[i] = ToColor(pixels[i]);
            }
            return result;
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > w || y + blockHeight > h)
            {
                throw new UnityException("Texture rectangle is out of bounds");
            }
            Color[] result = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    result[j * blockWidth + i] = ToColor(pixels[(y + j) * w + x + i]);
                }
            }
            return result;
        }

        public void SetPixels(Color[] colors)
        {
            SetPixels(0, 0, w, h, colors);
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            if (colors == null || colors.Length < blockWidth * blockHeight)
            {
                throw new UnityException("SetPixels: array size mismatch");
            }
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    SetPixel(x + i, y + j, colors[j * blockWidth + i]);
                }
            }
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])pixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length < pixels.Length)
            {
                throw new UnityException("SetPixels32: array size mismatch");
            }
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = Store(colors[i]);
            }
        }

        public bool Resize(int width, int height)
        {
            Allocate(width, height);
            return true;
        }

        /// <summary>
        /// Empty here: Unity uploads the changed pixels to the GPU on Apply, but this stub keeps
        /// only the pixel array, so SetPixel and SetPixels changes show up in GetPixel and
        /// EncodeToPNG whether or not Apply is called.
        /// </summary>
        public void Apply()
        {
        }

        // Pixels top row first, as image files store them.
        byte[] TopDown(int components)
        {
            byte[] data = new byte[w * h * components];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    Color32 c = pixels[(h - 1 - y) * w + x];
                    int o = (y * w + x) * components;
                    data[o] = c.r;
                    data[o + 1] = c.g;
                    data[o + 2] = c.b;
                    if (components == 4)
                    {
                        data[o + 3] = c.a;
                    }
                }
            }
            return data;
        }

        public byte[] EncodeToPNG()
        {
            int components = HasAlpha ? 4 : 3;
            using (MemoryStream ms = new MemoryStream())
            {
                new ImageWriter().WritePng(TopDown(components), w, h, components == 4 ? StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha : StbImageWriteSharp.ColorComponents.RedGreenBlue, ms);
                return ms.ToArray();
            }
        }

        public byte[] EncodeToJPG(int quality)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new ImageWriter().WriteJpg(TopDown(3), w, h, StbImageWriteSharp.ColorComponents.RedGreenBlue, ms, Math.Min(Math.Max(quality, 1), 100));
                return ms.ToArray();
            }
        }

        // Replaces the size and the pixels with the decoded PNG or JPG image; on failure the texture becomes a small
        // red image, as in Unity.
        public bool LoadImage(byte[] data)
        {
            ImageResult img = null;
            try
            {
                if (data != null && data.Length > 0)
                {
                    img = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                }
            }
            catch (Exception)
            {
                img = null;
            }
            if (img == null)
            {
                fmt = TextureFormat.ARGB32;
                Allocate(8, 8);
                for (int i = 0; i < pixels.Length; i++)
                {
                    pixels[i] = new Color32(255, 0, 0, 255);
                }
                return false;
            }
            bool jpg = data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8;
            fmt = jpg ? TextureFormat.RGB24 : TextureFormat.ARGB32;
            w = img.Width;
            h = img.Height;
            pixels = new Color32[w * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int o = (y * w + x) * 4;
                    pixels[(h - 1 - y) * w + x] = new Color32(img.Data[o], img.Data[o + 1], img.Data[o + 2], img.Data[o + 3]);
                }
            }
            return true;
        }

        internal static Texture2D FromFile(string path)
        {
            Texture2D t = new Texture2D(2, 2);
            t.LoadImage(File.ReadAllBytes(path));
            t.name = Path.GetFileNameWithoutExtension(path);
            return t;
        }

        // The stand-in renderer: the screen is Screen.width x Screen.height of the main camera's background colour.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            ReadPixels(source, destX, destY, true);
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            Camera cam = Camera.main;
            Color32 bg = Store(ToColor32(cam != null ? cam.backgroundColor : new Color(0f, 0f, 0f, 1f)));
            int sx = (int)source.x, sy = (int)source.y;
            int sw = (int)source.width, sh = (int)source.height;
            for (int j = 0; j < sh; j++)
            {
                for (int i = 0; i < sw; i++)
                {
                    int px = sx + i, py = sy + j, tx = destX + i, ty = destY + j;
                    if (px >= 0 && py >= 0 && px < Screen.width && py < Screen.height && tx >= 0 && ty >= 0 && tx < w && ty < h)
                    {
                        pixels[ty * w + tx] = bg;
                    }
                }
            }
        }

        internal override Object CloneAsset()
        {
            Texture2D t = (Texture2D)base.CloneAsset();
            t.pixels = (Color32[])pixels.Clone();
            return t;
        }
    }

    public struct WebCamDevice
    {
        internal string deviceName;
        internal bool frontFacing;

        public string name
        {
            get { return deviceName; }
        }

        public bool isFrontFacing
        {
            get { return frontFacing; }
        }
    }

    public class WebCamTexture : Texture
    {
        static readonly List<WebCamTexture> all = new List<WebCamTexture>();
        bool playing;

        // The colour of every frame the stand-in camera yields.
        public static Color FrameColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);

        /// <summary>
        /// Unlike Unity, which lists the cameras found on the machine, this stub always reports
        /// exactly one rear-facing device named "Camera 0", and it builds a new array on each read.
        /// </summary>
        public static WebCamDevice[] devices
        {
            get { return new[] { new WebCamDevice { deviceName = "Camera 0", frontFacing = false } }; }
        }

        public WebCamTexture() : this("", 0, 0, 0)
        {
        }

        public WebCamTexture(string deviceName) : this(deviceName, 0, 0, 0)
        {
        }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = string.IsNullOrEmpty(deviceName) ? devices[0].name : deviceName;
            this.requestedWidth = requestedWidth;
            this.requestedHeight = requestedHeight;
            this.requestedFPS = requestedFPS;
            all.Add(this);
        }

        public string deviceName { get; set; }
        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public float requestedFPS { get; set; }

        /// <summary>
        /// Once Play is called, this stub reports the requested width at once, or 640 when none was
        /// asked for (height likewise, with 480). Unity instead reports the size the device
        /// actually delivers, which can differ from the request and appears only after the first
        /// frame; before that it reports 16, as this stub does while stopped.
        /// </summary>
        public override int width
        {
            get { return playing ? (requestedWidth > 0 ? requestedWidth : 640) : 16; }
            set { }
        }

        public override int height
        {
            get { return playing ? (requestedHeight > 0 ? requestedHeight : 480) : 16; }
            set { }
        }

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }

        public Color[] GetPixels()
        {
            Color[] result = new Color[width * height];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = FrameColor;
            }
            return result;
        }

        internal static void StopAll()
        {
            foreach (WebCamTexture t in all)
            {
                t.playing = false;
            }
            all.Clear();
        }
    }
}
