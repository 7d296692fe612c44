/*
 * Hides its own GameObject on Start, so the object never stays shown.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 加载辅助
/// </summary>
public class LoadHepler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        gameObject.SetActive(false);
    }
}
