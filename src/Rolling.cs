/*
 * Spins by perAngle × 100 degrees per second on each axis that is switched on. For example,
 * perAngle 0.9 gives 90°/s.
 */
using UnityEngine;

public class Rolling : MonoBehaviour
{
    public float perAngle = 0;
    public bool x = false;
    public bool y = false;
    public bool z = false;

    void LateUpdate()
    {
        float a = 0, b = 0, c = 0;
        if (x)
        {
            a = perAngle * 100f;
        }

        if (y)
        {
            b = perAngle * 100f;
        }

        if (z)
        {
            c = perAngle * 100f;
        }

        this.transform.Rotate(a * Time.deltaTime, b * Time.deltaTime, c * Time.deltaTime);
    }
}
