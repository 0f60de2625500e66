// Stand-in for Unity's Animation (no real animation: each take "plays" for Animation.ClipLength seconds of game
// time, queued takes follow one another), AnimationClip, AnimationState, AudioSource, AudioClip and AudioListener
// (no sound), and the legacy GUIElement, GUIText and GUITexture (screen-space
// elements placed by the transform's viewport position and scale plus a pixel inset).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum PlayMode
    {
        StopSameLayer = 0
    }

    public enum WrapMode
    {
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = -1f;
    }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }

        public float length
        {
            get { return clip != null && clip.length >= 0f ? clip.length : Animation.ClipLength; }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        public static float ClipLength { get; set; } = 1f;

        List<AnimationState> states = new List<AnimationState>();
        List<string> queue = new List<string>();
        string current;
        float currentEnd;

        public AnimationClip clip { get; set; }

        AnimationState State(string name, bool create)
        {
            foreach (AnimationState s in states)
            {
                if (s.name == name)
                {
                    return s;
                }
            }
            if (!create)
            {
                return null;
            }
            AnimationState st = new AnimationState { name = name };
            states.Add(st);
            return st;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            State(newName, true).clip = clip;
            if (this.clip == null)
            {
                this.clip = clip;
            }
        }

        // Moves the takes along by game time.
        void Advance()
        {
            while (current != null && Time.time >= currentEnd)
            {
                if (queue.Count == 0)
                {
                    current = null;
                    break;
                }
                string next = queue[0];
                queue.RemoveAt(0);
                Start(next, currentEnd);
            }
        }

        void Start(string name, float at)
        {
            current = name;
            AnimationState st = State(name, true);
            // Speed is floored at 1e-3, so a take at speed 0 ends after 1000 times its length,
            // where Unity holds it still. A negative speed never plays backwards. At length 2 and
            // speed 0.5, a take started at 10 s ends at 14 s.
            currentEnd = at + Math.Max(st.length / Math.Max(st.speed, 1e-3f), 1e-3f);
        }

        public bool isPlaying
        {
            get
            {
                Advance();
                return current != null;
            }
        }

        public bool IsPlaying(string name)
        {
            Advance();
            return current == name;
        }

        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            return PlayQueued(animation, queue, PlayMode.StopSameLayer);
        }

        /// <summary>
        /// The mode argument is ignored here. Unity stops only the takes on the same layer.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
        {
            Advance();
            if (queue == QueueMode.PlayNow || current == null)
            {
                this.queue.Clear();
                Start(animation, Time.time);
            }
            else
            {
                this.queue.Add(animation);
            }
            return State(animation, true);
        }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }

        internal override void AfterCopy()
        {
            List<AnimationState> copy = new List<AnimationState>();
            foreach (AnimationState s in states)
            {
                copy.Add(new AnimationState { name = s.name, clip = s.clip, speed = s.speed, wrapMode = s.wrapMode });
            }
            states = copy;
            queue = new List<string>();
            current = null;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void Play()
        {
        }

        public void Stop()
        {
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class GUIElement : Behaviour
    {
        public virtual Rect GetScreenRect()
        {
            return GetScreenRect(null);
        }

        public virtual Rect GetScreenRect(Camera camera)
        {
            return new Rect(0f, 0f, 0f, 0f);
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return HitTest(screenPosition, null);
        }

        public bool HitTest(Vector3 screenPosition, Camera camera)
        {
            if (!isActiveAndEnabled)
            {
                return false;
            }
            Rect r = GetScreenRect(camera);
            return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
        }

        // Viewport position and scale of the transform, plus the pixel inset (origin bottom left).
        internal Rect PlaceRect(Rect inset)
        {
            Vector3 p = transform.position, s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            return new Rect(p.x * Screen.width - w * 0.5f + inset.x, p.y * Screen.height - h * 0.5f + inset.y, w + inset.width, h + inset.height);
        }
    }

    public class GUITexture : GUIElement
    {
        public Rect pixelInset { get; set; }

        /// <summary>
        /// The camera is ignored here and in GUIText: the rect is worked out from Screen alone.
        /// </summary>
        public override Rect GetScreenRect(Camera camera)
        {
            return PlaceRect(pixelInset);
        }
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Vector2 pixelOffset { get; set; }

        public override Rect GetScreenRect(Camera camera)
        {
            Vector3 p = transform.position;
            // Each character counts as 8 pixels wide and the line as 16 high, whatever the font,
            // so "Score" gives a 40 by 16 rect. Unity measures the rendered text.
            float w = 8f * (text ?? "").Length, h = 16f;
            // The position is the text's upper left corner (anchor UpperLeft, the default).
            return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y - h, w, h);
        }
    }
}
