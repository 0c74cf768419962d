using UnityEngine;
using System.Collections;

/// <summary>
/// 摄像机抖动
/// </summary>
public static class ShakeCamera
{
    //扩展方法提供抖动
    public static IEnumerator ShakePo(this GameObject ca, Vector3 range, float t) {
        // Each step shrinks range by one tenth of its starting size, down to zero and no further.
        float step = range.magnitude / 10;
        float factorX = 1, factorY = -1, factorZ = 1;

        Vector3 curP = ca.transform.localPosition;

        // Real time is used for the duration, so the loop runs t seconds of real time even when
        // Time.timeScale changes.
        float last_t = Time.realtimeSinceStartup;
        float cur_t = Time.realtimeSinceStartup;
        while (cur_t-last_t<t)
        {
            // The offset flips sign on every step while shrinking. With range.x = 1 the x offsets
            // run 1, -0.9, 0.8, -0.7 and so on.
            ca.transform.localPosition = new Vector3(curP.x+factorX*range.x, curP.y+factorY*range.y, curP.z+factorZ*range.z);
            cur_t = Time.realtimeSinceStartup;
            factorX *= -1;
            factorY *= -1;
            factorZ *= -1;
            range = Vector3.MoveTowards(range, Vector3.zero, step);
            yield return new WaitForSeconds(0.02f);
        }
        yield return null;
        // The starting local position is always restored once the loop ends.
        ca.transform.localPosition = curP;
    }
}
