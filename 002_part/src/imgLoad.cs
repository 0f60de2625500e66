using System;
using System.Collections.Generic;
using System.IO;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// Loads the images of a folder as textures, one image per frame from Update, and asks the
/// Android gallery for a picture.
/// </summary>
public static class imgLoad
{
    public static bool android
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    private static Queue<string> filesToLoad = new Queue<string>();
    private static List<Texture2D> loadedTextures = new List<Texture2D>();
    private static ICallable onFolderLoaded;
    private static int maxSize;
    private static bool useBilinear;
    private static bool dontResizeIfSmaller;

    /// <summary>
    /// Starts loading every .png, .jpg and .jpeg of the folder. Each is scaled up or down to size on its longer
    /// side through imgEdit.resize (a smaller one stays if dontResizeSmaller); when all are loaded, onFinish gets
    /// them as a Texture2D[].
    /// </summary>
    public static void loadImageFolderAsArray(string path, ICallable onFinish, int size, bool bilinear, bool dontResizeSmaller)
    {
        filesToLoad.Clear();
        loadedTextures.Clear();
        if (Directory.Exists(path))
        {
            List<string> files = new List<string>(Directory.GetFiles(path));
            files.Sort(StringComparer.Ordinal);
            foreach (string f in files)
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                if (ext == ".png" || ext == ".jpg" || ext == ".jpeg") filesToLoad.Enqueue(f);
            }
        }
        onFolderLoaded = onFinish;
        maxSize = size;
        useBilinear = bilinear;
        dontResizeIfSmaller = dontResizeSmaller;
    }

    /// <summary>Loads the next image of the folder; must be called every frame.</summary>
    public static void call_in_Update_function_TextureLoading()
    {
        if (onFolderLoaded == null) return;
        if (filesToLoad.Count > 0)
        {
            string file = filesToLoad.Dequeue();
            Texture2D tex = new Texture2D(2, 2);
            if (tex.LoadImage(File.ReadAllBytes(file)))
            {
                tex.name = file;
                imgEdit.resize(tex, maxSize, useBilinear, dontResizeIfSmaller);
                loadedTextures.Add(tex);
            }
            else
            {
                Debug.Log("imgLoad: not an image: " + file);
            }
            return;
        }
        ICallable finished = onFolderLoaded;
        onFolderLoaded = null;
        finished.Call(new object[] { loadedTextures.ToArray() });
    }

    /// <summary>
    /// Opens the Android gallery. The Java side answers by sending the chosen file's path, or
    /// "&lt;!error!&gt;", to the method of the named object.
    /// </summary>
    public static void loadImageWithAndroidGallery(string gameObjectName, string funcName)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("loadImageFromGallery", gameObjectName, funcName);
    }

    /// <summary>Drops the images still queued and those loaded so far.</summary>
    public static void releaseVideo()
    {
        filesToLoad.Clear();
        loadedTextures.Clear();
        onFolderLoaded = null;
    }
}
