/*
 * Stretches and rotates a UI bar to join two points. Set both points, then call FlashPosition.
 */
using UnityEngine;

public class RootMark : MonoBehaviour
{
    Vector2 startPoint;
    Vector2 endPoint;
    RectTransform rect;

    void Awake()
    {
        rect = transform.GetComponent<RectTransform>();
    }

    public void SetStartPoint(Vector2 p)
    {
        this.startPoint = p;
    }

    public void SetEndPoint(Vector2 p)
    {
        this.endPoint = p;
    }

    public void FlashPosition()
    {
        // The width is 100 times the point distance. Moving by width/200 along the direction puts
        // the bar at the midpoint: from (0,0) to (2,0), the width is 200 and the position is
        // (1,0).
        float _distance = Vector2.Distance(endPoint, startPoint) * 100;
        rect.sizeDelta = new Vector2(_distance, 12);
        transform.localPosition = startPoint + (endPoint - startPoint).normalized * (_distance / 200);
        var angle = Mathf.Atan2(endPoint.y - startPoint.y, endPoint.x - startPoint.x) * Mathf.Rad2Deg;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));
        // The child is rotated back by the same angle, so it stays upright while the bar turns.
        transform.GetChild(0).localRotation = Quaternion.Euler(new Vector3(0, 0, -angle));
    }
}
