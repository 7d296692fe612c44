/*
 * Scrolls announcement text across a banner, one message at a time. Other code enqueues messages
 * in lineMsg and raises the New_Broadcast event, and PlayBroadcast moves them into the private
 * play list and shows the banner. Update then runs a two-state loop: Stoped takes the next message
 * and sets its start and travel distance, and Playing moves it left each frame until that distance
 * is used up. When the list is empty, the banner is hidden again.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Broadcast : MonoBehaviour
{

    [Range(0, 1)] public float Alpha = 1;
    /// <summary>
    /// Scroll speed in UI units per second; Alpha is the opacity the banner fades up to.
    /// </summary>
    [Range(1, 200)] public int Speed = 100;
    
    public static Queue<string> lineMsg = new Queue<string>();
    
    private readonly List<string> _broadcastList = new List<string>();
    private PlayState _playState = PlayState.Stoped;
    private string _currentMsg = "";
    private Text _textMsg;
    private RectTransform _textPosotion;
    private float _textStart;
    private float _textOffset;

    private void Start()
    {
        EventManager.Add("New_Broadcast", PlayBroadcast);
        _textMsg = transform.Find("Message").GetComponent<Text>();
        _textPosotion = _textMsg.GetComponent<RectTransform>();
    }

    private void PlayBroadcast()
    {
        while (lineMsg.Count > 0)
        {
            // The whole queue is drained at once, keeping arrival order.
            _broadcastList.Add(lineMsg.Dequeue());
        }

        // Update only runs while the object is active, so activating it here starts playback.
        if (!gameObject.activeSelf)
        {
            GetComponent<Image>().DOFade(Alpha, 0.4f);
            gameObject.SetActive(true);
        }
    }
    
    private void Update()
    {
        switch (_playState)
        {
            case PlayState.Playing:
                if (_textOffset > 0)
                {
                    // x is the start plus the remaining offset, so the text slides from 750 down
                    // to _textStart as the offset shrinks.
                    _textOffset -= Time.deltaTime * Speed;
                    var textX = _textStart + _textOffset;
                    _textPosotion.anchoredPosition = new Vector2(textX,0);
                }
                else
                {
                    _playState = PlayState.Stoped;
                }
                break;
            case PlayState.Stoped:
                if (_broadcastList.Count > 0)
                {
                    _currentMsg = _broadcastList[0];
                    _broadcastList.RemoveAt(0);
                    _textPosotion.anchoredPosition = new Vector2(750,0);
                    _textMsg.text = _currentMsg;
                    _textOffset = 720 + _textMsg.preferredWidth + 60;//一定要把可见长度和自适应长度加起来
                    // Example: a message 300 wide starts at x 750 with offset 720 + 300 + 60 =
                    // 1080, so it ends at 750 - 1080 = -330; at Speed 100 that takes 10.8 seconds.
                    _textStart = _textPosotion.anchoredPosition.x - _textOffset;
                    _playState = PlayState.Playing;
                }
                else
                {
                    GetComponent<Image>().DOFade(0, 0.4f);
                    _textMsg.text = "";
                    gameObject.SetActive(false);    
                }
            break;
        }
    }

    private enum PlayState
    {
        Playing,
        Stoped
    }
}
