/*
 * Plays the sprite sequence at path at a random speed, from 3 to 19. Each time it completes, the
 * object jumps to a random point within half a screen of centre and the speed is rolled again.
 * path must be set before Awake.
 */
using System;
using UnityEngine;

public class FadeShow : MonoBehaviour
{
    private SrcAnimator anima;
    public string path;

    void Awake()
    {
        anima = base.gameObject.AddComponent<SrcAnimator>();
        anima.SetClips(ResourcesLoader.LoadAll<Sprite>(path));
        anima.SetSpeed(UnityEngine.Random.Range(3, 20));
        anima.OnComplete(() =>
        {
            Vector2 p = new Vector2(UnityEngine.Random.Range(-Screen.width / 2, Screen.width / 2),
                UnityEngine.Random.Range(-Screen.height / 2, Screen.height / 2));
            transform.localPosition = p;
            anima.SetSpeed(UnityEngine.Random.Range(3, 20));
        });
    }
}
