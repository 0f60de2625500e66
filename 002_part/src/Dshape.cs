/*
 * An empty MonoBehaviour: its constructor and its Start, Update and Main methods all have empty
 * bodies.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Dshape : MonoBehaviour {
    public Dshape()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
