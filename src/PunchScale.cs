/*
 * Loops a 10% scale punch forever and kills the tween when the object is destroyed.
 */
using DG.Tweening;
using UnityEngine;

public class PunchScale : MonoBehaviour
{
    public float speed = 1;
    private Tween animation;

    void Awake()
    {
        animation = transform.DOPunchScale(Vector3.one * 0.1f, speed, 10, 1f).SetLoops(-1).SetEase(Ease.Linear)
            .Play();
    }

    void OnDestroy()
    {
        animation?.Kill();
    }
}
