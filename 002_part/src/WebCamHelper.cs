/*
 * Opens a webcam, snapshots its frames into textures and writes them to disk as PNG or JPG. Shared
 * static state ties the calls together: the cam_width, cam_height and cam_fps settings are applied
 * when startCamera opens a device, and webcam holds the texture that stopCamera and
 * takePictureFromCamera then read. A camera must be started before either of those is called.
 * Saving takes a picture, encodes it according to the path's extension and overwrites any existing
 * file.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public static class WebCamHelper
{
    /// <summary>
    /// cam_width, cam_height and cam_fps are requested from the camera only when they are above 0.
    /// </summary>
    [NonSerialized()]
    public static int cam_width;
    
    [NonSerialized()]
    public static int cam_height;
    
    [NonSerialized()]
    public static int cam_fps;
    
    [NonSerialized()]
    public static WebCamTexture webcam;
    
    [NonSerialized()]
    public static bool camIsPlaying = false;
    
    [NonSerialized()]
    public static bool stopCamWhenTakingPicture = true;
    
    //starts the next available web cam on the machine  
    public static Texture startCamera()
    {
        Texture tex = null;
        // With null passed, the reference branch below leaves tex alone, so the new camera is
        // returned through webcam instead.
        startCamera(0, ref tex);
        return webcam;
    }
    
    //starts the next available web cam on the machine, returns true or false if it worked
    public static bool startCamera(ref Texture tex)
    {
        return startCamera(0, ref tex);
    }
    
    public static bool startCamera(int cameraNumber, ref Texture tex)
    {
        // An index past the device list returns false and leaves webcam unchanged.
        if(WebCamTexture.devices.Length > cameraNumber)
        {
            webcam = new WebCamTexture(WebCamTexture.devices[cameraNumber].name);
            if(cam_width > 0)
            {
                webcam.requestedWidth = cam_width;
            }
            if(cam_height > 0)
            {
                webcam.requestedHeight = cam_height;
            }
            if(cam_fps > 0)
            {
                webcam.requestedFPS = cam_fps;
            }
            webcam.wrapMode = TextureWrapMode.Repeat;
            // The caller's reference is replaced only when it was already non-null.
            if(!RuntimeServices.EqualityOperator(tex, null))
            {
                tex = webcam;
            }
            if(webcam == null)
            {
                return false;
            }
            
            else
            {
                webcam.Play();
                camIsPlaying = webcam.isPlaying;
                return true;
            }
        }
        else
        {
            return false;
        }
    }
    
    public static void stopCamera()
    {
        webcam.Stop();
        camIsPlaying = webcam.isPlaying;
    }
    
    public static string getInfo()
    {
        string info = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Number of devices: ", WebCamTexture.devices.Length), "\n");
        for (int i = 0; i < WebCamTexture.devices.Length; i++)
        {
            info = RuntimeServices.op_Addition(info, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(WebCamTexture.devices[i].name, "  isFrontFacing: "), WebCamTexture.devices[i].isFrontFacing), "\n"));
        }
        return info;
    }
    
    //takes a picture from the current webcam and converts it into a Texture2D object 
    public static Texture2D takePictureFromCamera()
    {
        return takePictureFromCamera(webcam.width, webcam.height);
    }
    
    //takes a picture from the current webcam and converts it into a Texture2D object 
    public static Texture2D takePictureFromCamera(int w, int h)
    {
        // With no devices, the blank w × h texture is returned as is.
        Texture2D tex = new Texture2D(w, h);
        if(WebCamTexture.devices.Length > 0)
        {
            // Matching the camera's frame size lets SetPixels take exactly the array GetPixels
            // returns; imgEdit.resize then scales it to w × h.
            tex.Resize(webcam.width, webcam.height);
            tex.SetPixels(webcam.GetPixels());
            imgEdit.resize(tex, w, h, false, false);
            tex.Apply();
            if(stopCamWhenTakingPicture)
            {
                stopCamera();
            }
        }
        return tex;
    }
    
    //Saves current picture from the web cam to /sdcard/ on Android, otherwise to the persistent data folder
    public static void savePictureFromCamera()
    {
        if((Application.platform == RuntimePlatform.Android))
        {
            // The file is named from the local time using day, abbreviated month, year, hours,
            // minutes and seconds.
            savePictureFromCamera(RuntimeServices.op_Addition(RuntimeServices.op_Addition("/sdcard/", DateTime.Now.ToString("dd.MMM.yyyy_HH_mm_ss")), ".jpg"));
        }
        else
        {
            savePictureFromCamera(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath + "/", DateTime.Now.ToString("dd.MMM.yyyy_HH_mm_ss")), ".jpg"));
        }
    }
    
    //saves a picture from the web cam to the specified path
    public static bool savePictureFromCamera(string path)
    {
        // Any exception during capture, encoding or writing is reported only as false.
        try
        {
            SaveTextureToFile_PNG_or_JPG(takePictureFromCamera(), path);
            return true;
        }
        catch(Exception)
        {
            return false;
        }
    }
    
    public static void SaveTextureToFile_PNG_or_JPG(Texture2D texture, string path)
    {
        byte[] bytes = null;
        // The extension check ignores case. Other endings get ".jpg" appended, e.g. "shot.jpeg"
        // becomes "shot.jpeg.jpg", and are encoded as JPEG at quality 100.
        if((path.ToLower().EndsWith(".png") == true))
        {
            bytes = texture.EncodeToPNG();
        }
        else
        {
            if((path.ToLower().EndsWith(".jpg") == true))
            {
                bytes = texture.EncodeToJPG(100);
            }
            else
            {
                path = RuntimeServices.op_Addition(path, ".jpg");
                bytes = texture.EncodeToJPG(100);
            }
        }
        // FileMode.Create replaces any existing file at the path.
        using(System.IO.FileStream fileHandler = System.IO.File.Open(path, System.IO.FileMode.Create))
        {
            System.IO.BinaryWriter binary = new System.IO.BinaryWriter(fileHandler);
            binary.Write(bytes);
        }
    }
}
