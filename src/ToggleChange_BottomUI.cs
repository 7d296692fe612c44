/*
 * Keeps the assigned GameObject shown while this object's Toggle is on and hidden while it is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleChange_BottomUI : MonoBehaviour
{
    public GameObject Object;

    void Awake()
    {
        //被选中时自动传入bool值,参数可以自定义命名(随便起名即可)
        GetComponent<Toggle>().onValueChanged.AddListener((val) =>
        {
            Object.SetActive(val);
        });
    }
}
