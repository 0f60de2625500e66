// Stand-in for Unity's Camera (Camera.main/mainCamera/allCameras, field of view, clip planes, orthographic size,
// background colour, culling mask; the projection math of ScreenPointToRay, WorldToScreenPoint,
// ScreenToWorldPoint and the viewport variants, screen origin at the bottom left) and Screen (settable size and
// dpi, for the player and the tests).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        LandscapeLeft = 3
    }

    public class Camera : Behaviour
    {
        float aspectSet = -1f;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; } = new Color(0.192157f, 0.301961f, 0.47451f, 0.0196f);
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public static Camera main
        {
            get
            {
                foreach (Camera c in Enabled())
                {
                    if (c.gameObject.tag == "MainCamera")
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public static Camera mainCamera
        {
            get { return main; }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = Enabled();
                list.Sort((a, b) => a.depth.CompareTo(b.depth));
                return list.ToArray();
            }
        }

        static List<Camera> Enabled()
        {
            List<Camera> list = new List<Camera>();
            foreach (GameObject go in Engine.allObjects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    Camera cam = c as Camera;
                    if (cam != null && !cam.destroyed && cam.enabled)
                    {
                        list.Add(cam);
                    }
                }
            }
            return list;
        }

        public float aspect
        {
            get
            {
                if (aspectSet > 0f)
                {
                    return aspectSet;
                }
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
            set { aspectSet = value; }
        }

        public Rect pixelRect
        {
            get
            {
                Rect r = rect;
                return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height);
            }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }

        /// <summary>
        /// The body is empty in this stub, so nothing is drawn and no target texture is written;
        /// Unity's Camera.Render draws the camera's view at once when called.
        /// </summary>
        public void Render()
        {
        }

        // Camera space: x right, y up, z along the view direction (the transform's forward).
        Vector3 ToCamera(Vector3 world)
        {
            return Quaternion.Inverse(transform.rotation) * (world - transform.position);
        }

        Vector3 FromCamera(Vector3 local)
        {
            return transform.position + transform.rotation * local;
        }

        // Half the view's height at distance z (perspective), or the orthographic half height.
        float HalfHeight(float z)
        {
            return orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = ToCamera(position);
            float hh = HalfHeight(c.z);
            if (Mathf.Abs(hh) < 1e-12f)
            {
                hh = 1e-12f;
            }
            return new Vector3(0.5f + c.x / (hh * aspect) * 0.5f, 0.5f + c.y / hh * 0.5f, c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hh = HalfHeight(position.z);
            Vector3 c = new Vector3((position.x - 0.5f) * 2f * hh * aspect, (position.y - 0.5f) * 2f * hh, position.z);
            return FromCamera(c);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 dir = orthographic ? transform.forward : (origin - transform.position).normalized;
            return new Ray(origin, dir);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height can be set in this stub (800 by 480 by default, put back by
        /// ResetSettings), and so can dpi; in Unity Screen.width, Screen.height and Screen.dpi are
        /// read-only and come from the display.
        /// </summary>
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 480;
        public static float dpi { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        internal static void ResetSettings()
        {
            width = 800;
            height = 480;
            dpi = 0f;
            orientation = ScreenOrientation.LandscapeLeft;
        }
    }
}
