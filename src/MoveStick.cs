/*
 * Turns pointer drags into a joystick angle. Start caches child 0 as the knob and takes half the
 * control's width as its radius. Drag and BeginDrag switch dragging on; PointerUp switches it off,
 * re-centres the knob and raises onEndDrag. While dragging, Update moves the knob to the pointer
 * each frame, keeps it within the radius and sends onDrag an angle in degrees from 0 up to 360.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class MoveStick : MonoBehaviour
{
    private static Vector2Int rightUp = new Vector2Int(1, 1);
    private static Vector2Int leftUp = new Vector2Int(-1, 1);
    private static Vector2Int leftDown = new Vector2Int(-1, -1);
    private static Vector2Int rightDown = new Vector2Int(1, -1);
    private float radius;

    public float GetRadius()
    {
        return radius;
    }

    public Action<float> onDrag;
    public Action onEndDrag;
    private bool draging;
    private Action dragEvent;
    private Transform center;

    private void Start()
    {
        center = transform.GetChild(0);
        var sizeDelta = GetComponent<RectTransform>().sizeDelta;
        radius = sizeDelta.x / 2f;
        dragEvent = () =>
        {
            center.localPosition = transform.CurClickPosition(true);
            // SignedAngle gives −180 to 180, counter-clockwise from +x. Negatives are moved up by
            // 360, so a knob at (−10, −10) reads −135, which becomes 225. Clamping afterwards
            // keeps the direction, so the angle still holds.
            var angle = Vector2.SignedAngle(Vector2.right, center.localPosition);
            if (angle<0)
            {
                angle+=360;
            }
            FlashPosition();
            onDrag?.Invoke(angle);
        };
        transform.OnEvent(EventTriggerType.Drag, (_) => { draging = true; });
        transform.OnEvent(EventTriggerType.BeginDrag, (_) => { draging = true; });
        transform.OnEvent(EventTriggerType.PointerUp, (_) =>
        {
            draging = false;
            center.localPosition = Vector3.zero;
            onEndDrag?.Invoke();
        });
    }

    /// <summary>
    /// Pulls a knob beyond the radius back onto the circle in the same direction. With radius 50,
    /// (60, 80) at distance 100 becomes (30, 40).
    /// </summary>
    private void FlashPosition()
    {
        var curVec = center.localPosition;
        var distance = Mathf.Sqrt(curVec.x * curVec.x + curVec.y * curVec.y);
        if (distance > radius)
        {
            var n = curVec.normalized;
            center.localPosition = n * radius;
        }
    }

    /// <summary>
    /// Maps an angle to one of eight directions, each covering 45° centred on an axis or diagonal.
    /// For example, 30 gives rightUp, 350 gives right and 250 gives down.
    /// </summary>
    static Vector2Int AngleSpliter(float angle)
    {
        if (angle <= 22.5f || angle > 337.5f)
        {
            return Vector2Int.right;
        }

        if (angle > 22.5f && angle <= 67.5f)
        {
            return rightUp;
        }

        if (angle > 67.5f && angle <= 112.5f)
        {
            return Vector2Int.up;
        }

        if (angle > 112.5f && angle <= 157.5f)
        {
            return leftUp;
        }

        if (angle > 157.5f && angle <= 202.5f)
        {
            return Vector2Int.left;
        }

        if (angle > 202.5f && angle <= 247.5f)
        {
            return leftDown;
        }

        if (angle > 247.5 && angle <= 292.5)
        {
            return Vector2Int.down;
        }

        return rightDown;
    }


    void Update()
    {
        if (draging)
        {
            dragEvent?.Invoke();
        }
    }
}
