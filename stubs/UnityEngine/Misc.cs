// Stand-in for Unity's Animation (no real animation: each take "plays" for Animation.ClipLength seconds of game
// time, queued takes follow one another), AnimationClip, AnimationState, AudioSource, AudioClip and AudioListener
// (no sound: playing lasts the clip's length), and the legacy GUIElement, GUIText and GUITexture (screen-space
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
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = -1f;
        public WrapMode wrapMode { get; set; }
        public float frameRate { get; set; } = 30f;
    }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float weight { get; set; } = 1f;
        public bool enabled { get; set; }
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
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }

        public AnimationState this[string name]
        {
            get { return State(name, false); }
        }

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

        public void RemoveClip(string clipName)
        {
            states.RemoveAll(s => s.name == clipName);
        }

        public int GetClipCount()
        {
            return states.Count;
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

        public bool Play()
        {
            string name = clip != null ? clip.name : states.Count > 0 ? states[0].name : null;
            return name != null && Play(name);
        }

        public bool Play(string animation)
        {
            queue.Clear();
            Start(animation, Time.time);
            return true;
        }

        public bool Play(string animation, PlayMode mode)
        {
            return Play(animation);
        }

        public AnimationState PlayQueued(string animation)
        {
            return PlayQueued(animation, QueueMode.CompleteOthers);
        }

        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            return PlayQueued(animation, queue, PlayMode.StopSameLayer);
        }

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

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void Stop()
        {
            queue.Clear();
            current = null;
        }

        public void Stop(string name)
        {
            queue.RemoveAll(n => n == name);
            if (current == name)
            {
                current = null;
            }
        }

        public void Rewind()
        {
        }

        public void Sample()
        {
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
        public float length { get; set; } = 1f;
        public int samples { get { return (int)(length * frequency); } }
        public int channels { get { return 1; } }
        public int frequency { get { return 44100; } }
        public bool isReadyToPlay { get { return true; } }
    }

    public class AudioSource : Behaviour
    {
        float playEnd = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }

        public bool isPlaying
        {
            get { return playEnd >= 0f && (loop || Time.time < playEnd); }
        }

        public void Play()
        {
            playEnd = clip == null ? -1f : Time.time + Math.Max(clip.length, 0f);
        }

        public void Play(ulong delay)
        {
            Play();
        }

        public void Stop()
        {
            playEnd = -1f;
        }

        public void Pause()
        {
            playEnd = -1f;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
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
        public Texture texture { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }

        public override Rect GetScreenRect(Camera camera)
        {
            return PlaceRect(pixelInset);
        }
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public Vector2 pixelOffset { get; set; }
        public Material material { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public float tabSize { get; set; } = 4f;
        public bool richText { get; set; } = true;

        public override Rect GetScreenRect(Camera camera)
        {
            Vector3 p = transform.position;
            float w = 8f * (text ?? "").Length, h = 16f;
            // The position is the text's upper left corner (anchor UpperLeft, the default).
            return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y - h, w, h);
        }
    }
}
