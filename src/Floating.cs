/*
 * Moves the object back and forth forever on each axis that is switched on. The offset is gap plus
 * a random 0–9, and each leg takes time plus a random 0–2 seconds. For example, gap 10 with a roll
 * of 4 gives 14 units out and back.
 */
using DG.Tweening;
using UnityEngine;

public class Floating : MonoBehaviour
{
    public int gap = 10;
    public float time = 1f;

    public bool x;
    public bool y;
    public bool z;
    private Tween ax, ay, az;

    void Start()
    {
        var ra = UnityEngine.Random.Range(0, 10);
        float ro = UnityEngine.Random.Range(0, 2f);
        if (x)
        {
            ax = transform.DOLocalMoveX(transform.localPosition.x  + gap + ra, time + ro).SetEase(Ease.InOutFlash)
                .SetLoops(-1, LoopType.Yoyo);
        }

        if (y)
        {
            ay = transform.DOLocalMoveY(transform.localPosition.y  + gap + ra, time + ro).SetEase(Ease.InOutFlash)
                .SetLoops(-1, LoopType.Yoyo);
        }

        if (z)
        {
            az = transform.DOLocalMoveZ(transform.localPosition.z  + gap + ra, time + ro).SetEase(Ease.InOutFlash)
                .SetLoops(-1, LoopType.Yoyo);
        }
    }

    /// <summary>
    /// The tweens are built in Start, so on the first enable these are null and nothing happens.
    /// Later enables resume the tweens where they stopped.
    /// </summary>
    private void OnEnable()
    {
        ax?.Play();
        ay?.Play();
        az?.Play();
    }

    private void OnDisable()
    {
        ax?.Pause();
        ay?.Pause();
        az?.Pause();
    }
}
