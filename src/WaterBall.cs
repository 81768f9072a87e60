/*
 * Sets the water level. The value is clamped to 0..1, and both animations get the y offset 0.54 −
 * value × 0.5; for example, 1 gives 0.04 and 0 gives 0.54.
 */
using UnityEngine;

public class WaterBall : MonoBehaviour
{
    public WaterlAni waterlAnis1;
    public WaterlAni waterlAnis2;

    float val;
    public float value
    {
        set
        {
            val = value;
            if (val < 0)
            {
                val = 0;
            }
            if (val > 1)
            {
                val = 1;
            }

            waterlAnis1.offset.y = offset - val * 0.5f;
            waterlAnis2.offset.y = offset - val * 0.5f;
        }

        get
        {
            return val;
        }
    }

    float offset = 0.54f;
}
