using System;
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Small helpers shared by the scripts: hashes, dates, file names, built-in arrays, file lists,
/// packing several files into one, and moving an object out of others.
/// </summary>
public static class CommonUtils
{
    /// <summary>MD5 of the string's UTF-8 bytes, as lowercase hex.</summary>
    public static string MD5(string str)
    {
        byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
        StringBuilder hex = new StringBuilder();
        foreach (byte b in hash)
        {
            hex.Append(b.ToString("x2"));
        }
        return hex.ToString();
    }

    /// <summary>The current date and time in a form usable in a file name: 2024-05-31_18-04-59.</summary>
    public static string currentDateTimeString()
    {
        return DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
    }

    /// <summary>Seconds as h:mm:ss.</summary>
    public static string secondsToTime(int seconds)
    {
        return string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>The file name of a path, without its extension.</summary>
    public static string getFileNameFromPath(string path)
    {
        return Path.GetFileNameWithoutExtension(path.Replace('\\', '/'));
    }

    /// <summary>The file name of a path, with its extension.</summary>
    public static string getFileNameWithExtFromPath(string path)
    {
        return Path.GetFileName(path.Replace('\\', '/'));
    }

    /// <summary>The files of a folder with the given extension: full paths when mode is "path", else names.</summary>
    public static string[] getFilesInDirAsArray(string dir, string ext, string mode)
    {
        string[] files = Directory.GetFiles(dir, "*" + ext);
        Array.Sort(files, StringComparer.Ordinal);
        if (mode != "path")
        {
            for (int i = 0; i < files.Length; i++) files[i] = Path.GetFileName(files[i]);
        }
        return files;
    }

    /// <summary>A new array of the same element type with item added at the end.</summary>
    public static Array pushToBuiltinArray(Array arr, object item)
    {
        Array res = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length + 1);
        Array.Copy(arr, res, arr.Length);
        res.SetValue(item, arr.Length);
        return res;
    }

    /// <summary>A new array holding the items of a and then those of b, of a's element type.</summary>
    public static Array joinBuiltinArrays(Array a, Array b)
    {
        Array res = Array.CreateInstance(a.GetType().GetElementType(), a.Length + b.Length);
        Array.Copy(a, res, a.Length);
        Array.Copy(b, 0, res, a.Length, b.Length);
        return res;
    }

    public static string[] ArrayListToStringArray(ArrayList list)
    {
        string[] res = new string[list.Count];
        for (int i = 0; i < list.Count; i++) res[i] = list[i] == null ? null : list[i].ToString();
        return res;
    }

    public static void printArray(ArrayList list)
    {
        Debug.Log(string.Join(", ", ArrayListToStringArray(list)));
    }

    /// <summary>The items in their first order, each once.</summary>
    public static ArrayList removeDuplicatesFromArrayList(ArrayList list)
    {
        ArrayList res = new ArrayList();
        foreach (object item in list)
        {
            if (!res.Contains(item)) res.Add(item);
        }
        return res;
    }

    /// <summary>
    /// Packs the files of a folder that match the pattern into one file: for each, its name, its
    /// length and its bytes. splitJoinedFile unpacks it.
    /// </summary>
    public static void multipleFilesToSingleFile(string dir, string pattern, string outFile)
    {
        string[] files = Directory.GetFiles(dir, pattern);
        Array.Sort(files, StringComparer.Ordinal);
        using (BinaryWriter w = new BinaryWriter(File.Create(outFile)))
        {
            foreach (string f in files)
            {
                if (Path.GetFullPath(f) == Path.GetFullPath(outFile)) continue;
                byte[] data = File.ReadAllBytes(f);
                w.Write(Path.GetFileName(f));
                w.Write(data.Length);
                w.Write(data);
            }
        }
    }

    /// <summary>Writes the files packed by multipleFilesToSingleFile into the folder.</summary>
    public static void splitJoinedFile(string file, string outDir)
    {
        Directory.CreateDirectory(outDir);
        using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
        {
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Path.GetFileName(r.ReadString());
                byte[] data = r.ReadBytes(r.ReadInt32());
                File.WriteAllBytes(Path.Combine(outDir, name), data);
            }
        }
    }

    /// <summary>
    /// Moves go by step along the axis ("x", "y" or "z") until its colliders overlap none of the
    /// objects with the tag, for at most 1000 steps.
    /// </summary>
    public static void moveGameObjectOutOfIntersectObjects(GameObject go, string tag, string axis, float step)
    {
        Vector3 move = axis == "x" ? new Vector3(step, 0, 0) : axis == "y" ? new Vector3(0, step, 0) : new Vector3(0, 0, step);
        GameObject[] others = GameObject.FindGameObjectsWithTag(tag);
        for (int n = 0; n < 1000 && intersectsAny(go, others); n++)
        {
            go.transform.position = go.transform.position + move;
        }
    }

    static bool intersectsAny(GameObject go, GameObject[] others)
    {
        foreach (Collider c in go.GetComponentsInChildren<Collider>())
        {
            foreach (GameObject other in others)
            {
                foreach (Collider oc in other.GetComponentsInChildren<Collider>())
                {
                    if (c.bounds.Intersects(oc.bounds)) return true;
                }
            }
        }
        return false;
    }
}
