// Stand-in for the app's Android Java side (the activity's own methods, outside code), plugged into the hook
// AndroidJavaObject.JavaSide by the player. loadImageFromGallery(goName, funcName) answers as the gallery does,
// through UnitySendMessage: the path of the image the player was given (--gallery FILE), or "<!error!>" without
// one. Every other method answers the default, as on a phone without those apps (no Gmail app; purchases unpaid).
using UnityEngine;

public static class AndroidJavaSide
{
    // The image file the gallery hands back; null when the player was given none.
    public static string GalleryFile;

    public static object Answer(string className, string member, object[] args)
    {
        if (member == "loadImageFromGallery")
        {
            GameObject go = GameObject.Find((string)args[0]);
            if (go != null)
            {
                go.SendMessage((string)args[1], string.IsNullOrEmpty(GalleryFile) ? "<!error!>" : GalleryFile);
            }
        }
        return null;
    }
}
