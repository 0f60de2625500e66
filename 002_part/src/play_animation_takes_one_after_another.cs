/*
 * After runAnimations sets run, Update queues the takes take_prefix+1 to take_prefix+take_count
 * (by default "t1", "t2") whenever no animation is playing. Nothing here clears run, so the
 * sequence starts again each time it finishes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class play_animation_takes_one_after_another : MonoBehaviour
{
	public play_animation_takes_one_after_another() 
	{
		take_count = 2;
		take_prefix = "t";
	}
	
	public int take_count;
	
	public string take_prefix;
	
	public bool run;
	
	public virtual void runAnimations()
	{
		run = true;
	}
	
	public virtual void Update()
	{
		if (!animation.isPlaying && run)
		{
			for (int i = 1; i <= take_count; i++)
			{
				animation.PlayQueued(RuntimeServices.op_Addition(take_prefix, i), QueueMode.CompleteOthers);
			}
		}
	}
}
