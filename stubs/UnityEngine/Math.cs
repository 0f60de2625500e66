// Stand-in for Unity's UnityEngine.Mathf, UnityEngine.Random and UnityEngine.Space, plus the number formatting
// shared by the math types' ToString() (invariant culture, no "-0.0").
using System;
using System.Globalization;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    internal static class MathFormat
    {
        // Like Unity's Mono runtime: a float keeps 7 significant digits, then "F<n>" rounds half away from zero
        // (so 1.25f is "1.3" and 0.35f is "0.4"); a value that rounds to zero has no minus sign.
        public static string F(float v, string format)
        {
            if (string.IsNullOrEmpty(format)) format = "F1";
            string s = null;
            int digits;
            if ((format[0] == 'F' || format[0] == 'f') && !float.IsNaN(v) && !float.IsInfinity(v) && Math.Abs(v) < 1e27f
                && (format.Length == 1 || int.TryParse(format.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out digits)))
            {
                digits = format.Length == 1 ? 2 : int.Parse(format.Substring(1), CultureInfo.InvariantCulture);
                if (digits <= 28)
                {
                    decimal d = Math.Round((decimal)v, digits, MidpointRounding.AwayFromZero);
                    s = d.ToString("F" + digits, CultureInfo.InvariantCulture);
                }
            }
            if (s == null) s = v.ToString(format, CultureInfo.InvariantCulture);
            if (s.Length > 1 && s[0] == '-' && s.IndexOfAny("123456789".ToCharArray()) < 0 && !float.IsNaN(v))
            {
                s = s.Substring(1);
            }
            return s;
        }
    }

    public struct Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 180f / PI;
        public static readonly float Epsilon = float.Epsilon;

        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Tan(float f) { return (float)Math.Tan(f); }
        public static float Atan(float f) { return (float)Math.Atan(f); }
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Max(float a, float b) { return a > b ? a : b; }

        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Ceil(float f) { return (float)Math.Ceiling(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Round(float f) { return (float)Math.Round(f); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }

        public static float Clamp(float value, float min, float max)
        {
            if (value < min) value = min;
            else if (value > max) value = max;
            return value;
        }

        public static float Clamp01(float value)
        {
            if (value < 0f) return 0f;
            if (value > 1f) return 1f;
            return value;
        }

        public static float Repeat(float t, float length) { return Clamp(t - Floor(t / length) * length, 0f, length); }

        public static float DeltaAngle(float current, float target)
        {
            float delta = Repeat(target - current, 360f);
            if (delta > 180f) delta -= 360f;
            return delta;
        }

        public static bool Approximately(float a, float b)
        {
            return Abs(b - a) < Max(1E-06f * Max(Abs(a), Abs(b)), Epsilon * 8f);
        }
    }

    public static class Random
    {
        private static int currentSeed = Environment.TickCount;
        private static System.Random rng = new System.Random(currentSeed);

        public static float value
        {
            get { return (float)(rng.Next(0, 16777217) / 16777216.0); }
        }

        public static float Range(float min, float max) { return min + (max - min) * value; }

        public static int Range(int min, int max)
        {
            if (min >= max) return min;
            return (int)(min + (long)(rng.NextDouble() * ((long)max - min)));
        }
    }
}
