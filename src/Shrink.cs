/*
 * Fades the Image's alpha up and down between 0 and 1 at perUpdateAlpha × 50 per second. The
 * default 0.01 gives 0.5 per second, so a full fade takes two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shrink : MonoBehaviour
{
    public float perUpdateAlpha = 0.01f;
    private Image img;
    private bool revert = false;

    private void Awake()
    {
        img = GetComponent<Image>();
    }

    void Update()
    {
        if (img == null)
        {
            return;
        }

        var c = img.color;
        // The direction flips only once alpha passes a bound. Alpha can overshoot by one frame's
        // step before it turns back.
        if (c.a >= 1)
        {
            revert = true;
        }
        else if (c.a <= 0)
        {
            revert = false;
        }

        if (revert)
        {
            c.a -= perUpdateAlpha * 50 * Time.deltaTime;
        }
        else
        {
            c.a += perUpdateAlpha * 50 * Time.deltaTime;
        }

        img.color = c;
    }
}
