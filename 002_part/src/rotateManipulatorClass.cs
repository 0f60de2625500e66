/*
 * Shows or hides the three rotation handles "ro_x", "ro_y" and "ro_z" as a group. The static
 * constructor finds them once, the first time the class is used. Handles not found stay null and
 * are skipped.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public static class rotateManipulatorClass
{
	[NonSerialized]
	public static bool toggler_onof;
	
	[NonSerialized]
	private static GameObject[] romnp;
	
	static rotateManipulatorClass()
	{
		GameObject[] handles = new GameObject[3];
		handles[0] = GameObject.Find("ro_x");
		handles[1] = GameObject.Find("ro_y");
		handles[2] = GameObject.Find("ro_z");
		romnp = handles;
	}
	
	/// <summary>
	/// toggler_onof holds the current state, so "off" acts only while shown and "on" only while
	/// hidden. Repeated requests, or any value other than "on" or "off", change nothing.
	/// </summary>
	public static void toggleRotateManip(object onof)
	{
		if (toggler_onof && RuntimeServices.EqualityOperator(onof, "off"))
		{
			int i = 0;
			while (i < romnp.Length)
			{
				if (romnp[i]!=null)
					romnp[i].active = false;
				i++;
			}
			toggler_onof = false;
		}
		else
		{
			if (!(toggler_onof) && RuntimeServices.EqualityOperator(onof, "on"))
			{
				int i = 0;
				while (i < romnp.Length)
				{
					if (romnp[i]!=null)
						romnp[i].active = true;
					i++;
				}
				toggler_onof = true;
			}
		}
	}
}
