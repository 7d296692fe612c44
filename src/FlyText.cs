/*
 * Spawns a floating combat label. A copy of textPrefab under parent rises by flyHeight over
 * flyTime while it fades, then is destroyed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗飘字：在 parent 下复制 textPrefab，放到角色的位置，向上飘并淡出后销毁。
/// </summary>
public class FlyText : MonoBehaviour
{
    public Transform parent;
    public Transform textPrefab;

    static float flyTime = 0.8f;
    static float flyHeight = 80f;

    public void TextFly(string text, Color color)
    {
        var node = Instantiate(textPrefab, parent);
        node.gameObject.SetActive(true);
        // Set after parenting and as a world position, so the label starts at this character
        // wherever parent sits.
        node.position = transform.position;
        var line = node.GetComponent<Text>();
        line.text = text;
        line.color = color;
        node.DOLocalMoveY(node.localPosition.y + flyHeight, flyTime);
        line.DOFade(0, flyTime).OnComplete(() => { Destroy(node.gameObject); });
    }
}
