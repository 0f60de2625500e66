// Stand-in for UnityScript's UnityScript.Lang.Array: the JavaScript-style dynamic array of UnityScript.
using System;
using System.Collections;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
    public class Array : CollectionBase
    {
        public Array()
        {
        }

        public int length
        {
            get { return Count; }
            set
            {
                while (Count > value)
                {
                    RemoveAt(Count - 1);
                }
                while (Count < value)
                {
                    InnerList.Add(null);
                }
            }
        }

        public object this[int index]
        {
            get { return InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public void Add(object value)
        {
            InnerList.Add(value);
        }

        public int Push(object value)
        {
            InnerList.Add(value);
            return Count;
        }

        public System.Array ToBuiltin(Type type)
        {
            System.Array result = System.Array.CreateInstance(type, Count);
            for (int i = 0; i < Count; i++)
            {
                result.SetValue(RuntimeServices.Coerce(InnerList[i], type), i);
            }
            return result;
        }

        public override string ToString()
        {
            string[] parts = new string[Count];
            for (int i = 0; i < Count; i++)
            {
                parts[i] = InnerList[i] == null ? "" : InnerList[i].ToString();
            }
            return string.Join(",", parts);
        }
    }
}
