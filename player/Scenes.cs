public static class Scenes { public static void Load(string name) { UnityEngine.Engine.Reset(); } }
