/*
 * Moves one GameObject toward a target position and rotation over several frames, and can chain
 * such moves into a timed sequence. All state is static, so only one transition and one sequence
 * exist at a time; a new startSmoothTransition call replaces the running one.
 * call_in_Update_function must be called once per frame. It advances position and rotation
 * separately and clears isTransitioning when both finish. If a sequence is running, it then starts
 * the next state's transition once that state's time is reached. complexMotion feeds
 * startSmoothTransition from parallel arrays.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public static class dmotion {
    [System.NonSerialized]
    private static Vector3 final_pos;
    [System.NonSerialized]
    private static Quaternion final_rot;
    [System.NonSerialized]
    private static float speed;
    [System.NonSerialized]
    private static GameObject go;
    [System.NonSerialized]
    private static Quaternion oldRot;
    [System.NonSerialized]
    private static Vector3 oldPos;
    [System.NonSerialized]
    public static bool isTransitioning;
    [System.NonSerialized]
    private static float percentageCompleteRot;
    [System.NonSerialized]
    private static float percentageCompletePos;
    [System.NonSerialized]
    public static Vector3 lastFramePos;
    [System.NonSerialized]
    public static GameObject complexMotion_gameobject;
    [System.NonSerialized]
    public static bool complexMotion_running;
    [System.NonSerialized]
    public static float complexMotion_time_since_start_on_begin;
    [System.NonSerialized]
    public static int complexMotion_current_state;
    [System.NonSerialized]
    public static Vector3[] complexMotion_position_states;
    [System.NonSerialized]
    public static Quaternion[] complexMotion_rotation_states;
    [System.NonSerialized]
    public static float[] complexMotion_state_time;
    [System.NonSerialized]
    public static float[] complexMotion_state_speeds;
    [System.NonSerialized]
    public static bool complexMotion_change_state;
    [System.NonSerialized]
    public static bool smoothTransition = true;
    [System.NonSerialized]
    private static float speedFactorPos = 1;
    [System.NonSerialized]
    private static float speedFactorRot = 1;
    /// <summary>
    /// The shorter overloads fill in the current position, the current rotation or speed 1, then
    /// pass on to the four-argument form.
    /// </summary>
    public static void startSmoothTransition(GameObject mygo, Vector3 newpos, float motion_speed)
    {
        dmotion.startSmoothTransition(mygo, newpos, mygo.transform.rotation, motion_speed);
    }
    public static void startSmoothTransition(GameObject mygo, Quaternion newrot, float motion_speed)
    {
        dmotion.startSmoothTransition(mygo, mygo.transform.position, newrot, motion_speed);
    }
    public static void startSmoothTransition(GameObject mygo, Transform newtransform, float motion_speed)
    {
        dmotion.startSmoothTransition(mygo, newtransform.position, newtransform.rotation, motion_speed);
    }
    public static void startSmoothTransition(GameObject mygo, Transform newtransform)
    {
        dmotion.startSmoothTransition(mygo, newtransform.position, newtransform.rotation, 1);
    }
    public static void startSmoothTransition(GameObject mygo, Vector3 newpos, Quaternion newrot)
    {
        dmotion.startSmoothTransition(mygo, newpos, newrot, 1);
    }
    /// <summary>
    /// Records the start pose, which rotation interpolates from, resets progress and both factors,
    /// and sets isTransitioning; nothing moves until call_in_Update_function runs.
    /// </summary>
    public static void startSmoothTransition(GameObject mygo, Vector3 newpos, Quaternion newrot, float motion_speed)
    {
        go = mygo;
        final_pos = newpos;
        final_rot = newrot;
        speed = motion_speed;
        oldRot = go.transform.rotation;
        oldPos = go.transform.position;
        percentageCompleteRot = 0;
        percentageCompletePos = 0;
        speedFactorPos = 1;
        speedFactorRot = 1;
        isTransitioning = true;
    }
    public static void call_in_Update_function()
    {
        // Unity's null check also covers a destroyed object; while go is null, this part is
        // skipped and isTransitioning keeps its value.
        if (isTransitioning && go != null)
        {
            if (!(percentageCompletePos > 1f))
            {
                if (smoothTransition)
                {
                    // Compares the object's distance from the world origin with the average of the
                    // start and target distances. Above that average, the factor is the difference
                    // from the start's distance plus 0.5; otherwise it is the difference from the
                    // target's distance.
                    if (!(go.transform.position.magnitude <= ((oldPos.magnitude + final_pos.magnitude) / 2)))
                    {
                        speedFactorPos = Mathf.Abs(go.transform.position.magnitude - oldPos.magnitude) + 0.5f;
                    }
                    else
                    {
                        speedFactorPos = Mathf.Abs(go.transform.position.magnitude - final_pos.magnitude);
                    }
                }
                else
                {
                    speedFactorPos = 10 * speed;
                }
                // The 0.004 term keeps progress growing even when speedFactorPos or speed is zero, so the move
                // always ends; with speedFactorPos = 1 and speed = 1 it adds about 0.004 per frame.
                percentageCompletePos += 1e-09f * speedFactorPos * speed + 0.004f;
                // Lerp starts from the current position, not the start, so each frame covers a
                // growing share of the remaining gap: 0.4% on the first frame and 0.8% on the
                // second. Lerp clamps the fraction at 1, and the fraction passes 1 after about 250
                // frames.
                go.transform.position = Vector3.Lerp(go.transform.position, final_pos, percentageCompletePos);
                // Once the object stops moving between two frames, progress jumps to 1.1 so the
                // position phase ends early.
                if (lastFramePos == go.transform.position)
                {
                    percentageCompletePos = 1.1f;
                }
                lastFramePos = go.transform.position;
            }
            // With smoothTransition false, speedFactorRot keeps its last value, which is 1 right after a
            // start.
            if (!(percentageCompleteRot > 1f))
            {
                if (smoothTransition)
                {
                    // Only when all four components of the current rotation are above the
                    // start-target midpoint is the factor measured from the start; otherwise it is
                    // measured from the target. With speed 1, averages 0.05 apart give (0.05 +
                    // 0.1) * 10 = 1.5, so progress grows by 0.3 that frame.
                    if (!(go.transform.rotation.w <= ((oldRot.w + final_rot.w) / 2)) && !(go.transform.rotation.x <= ((oldRot.x + final_rot.x) / 2)) && !(go.transform.rotation.y <= ((oldRot.y + final_rot.y) / 2)) && !(go.transform.rotation.z <= ((oldRot.z + final_rot.z) / 2)))
                    {
                        speedFactorRot = Mathf.Abs(dmotion.rotationMiddleArifm(go.transform.rotation) - dmotion.rotationMiddleArifm(oldRot)) + 0.1f;
                        speedFactorRot *= 10 * speed;
                    }
                    else
                    {
                        speedFactorRot = Mathf.Abs(dmotion.rotationMiddleArifm(go.transform.rotation) - dmotion.rotationMiddleArifm(final_rot)) + 0.1f;
                        speedFactorRot *= 10 * speed;
                    }
                }
                // With speedFactorRot = 1 and speed = 1 progress rises by 0.2 per frame, so rotation finishes
                // in about six frames.
                percentageCompleteRot += 0.2f * speedFactorRot * speed;
                // Slerp always starts from the recorded start rotation, so progress maps directly
                // to how far along the arc the object is, and Slerp clamps it at 1.
                go.transform.rotation = Quaternion.Slerp(oldRot, final_rot, percentageCompleteRot);
            }
            // The transition ends only when both progress values exceed 1; until then the half
            // that has finished simply stops updating.
            if ((!(percentageCompletePos <= 1f)) && (!(percentageCompleteRot <= 1f)))
            {
                isTransitioning = false;
            }
        }
        float elapsed;
        Vector3 state_position;
        Quaternion state_rotation;
        float state_speed;
        if (dmotion.complexMotion_running)
        {
            // Measured in real time since complexMotion was called, so state times are cumulative
            // and do not depend on Time.timeScale. With state times 2 and 5, state 1 starts about
            // 2 seconds after the call and the sequence stops once 5 seconds have passed.
            elapsed = Time.realtimeSinceStartup - dmotion.complexMotion_time_since_start_on_begin;
            if (dmotion.complexMotion_change_state)
            {
                // Past the last state the sequence stops.
                if (dmotion.complexMotion_current_state >= dmotion.complexMotion_position_states.Length)
                {
                    dmotion.complexMotion_running = false;
                }
                else
                {
                    state_position = dmotion.complexMotion_position_states[dmotion.complexMotion_current_state];
                    state_rotation = dmotion.complexMotion_rotation_states[dmotion.complexMotion_current_state];
                    state_speed = dmotion.complexMotion_state_speeds[dmotion.complexMotion_current_state];
                    // Each state starts from wherever the object is when its turn comes, which can
                    // be partway through the previous state's transition.
                    dmotion.startSmoothTransition(dmotion.complexMotion_gameobject, state_position, state_rotation, state_speed);
                }
                dmotion.complexMotion_change_state = false;
            }
            // Advances when the elapsed time reaches this state's time; past the last state the
            // next update stops the sequence.
            if (dmotion.complexMotion_running && (!(elapsed < dmotion.complexMotion_state_time[dmotion.complexMotion_current_state])))
            {
                dmotion.complexMotion_change_state = true;
                dmotion.complexMotion_current_state++;
            }
        }
    }
    /// <summary>
    /// Averages the four quaternion components into one number; the identity rotation gives (1 + 0
    /// + 0 + 0) / 4 = 0.25. Different rotations can share an average, so this only roughly compares
    /// them.
    /// </summary>
    public static float rotationMiddleArifm(Quaternion rotation)
    {
        return ((rotation.w + rotation.x) + rotation.y + rotation.z) / 4;
    }
    /// <summary>
    /// All four arrays are indexed by the same state number, so each needs at least as many entries
    /// as position_states. A call replaces any running sequence, and the first state's transition
    /// starts on the next call_in_Update_function.
    /// </summary>
    public static void complexMotion(GameObject go, Vector3[] position_states, Quaternion[] rotation_states, float[] state_speeds, float[] state_time)
    {
        dmotion.complexMotion_running = true;
        dmotion.complexMotion_time_since_start_on_begin = Time.realtimeSinceStartup;
        dmotion.complexMotion_current_state = 0;
        dmotion.complexMotion_position_states = position_states;
        dmotion.complexMotion_rotation_states = rotation_states;
        dmotion.complexMotion_state_time = state_time;
        dmotion.complexMotion_state_speeds = state_speeds;
        dmotion.complexMotion_change_state = true;
        dmotion.complexMotion_gameobject = go;
    }
}
