using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ShenLianPage : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
