/*
 * Provides a plain-class singleton for pop-ups. GetInstance creates it on first call and loads the
 * tipPage prefab. On every call it compares the active scene with the last one seen and empties
 * the TipsNode pool when the scene has changed. The dialog methods take a pooled TipsNode, or
 * create one under UIManager, and pass the work to it. Nodes come back through ReturnNode.
 * Floating messages use a separate static pool of instances under the canvas, stacked upward by a
 * shared counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TipsManager
{
    private static TipsManager instance;
    private static Transform tipsPrefab;
    /// <summary>
    /// Starts null, so the first GetInstance call always records the scene.
    /// </summary>
    private string curScene;
    //飘字相关
    private static int count = 1;
    private static Queue<Transform> floatingMsgList = new Queue<Transform> ();
    private static Queue<TipsNode> myNode = new Queue<TipsNode>();

    public static TipsManager GetInstance()
    {
        if (instance == null)
        {
            Awake ();
        }

        instance?.InitAll();
        return instance;
    }

    private static void Awake()
    {
        instance = new TipsManager ();
        tipsPrefab = ResourcesLoader.LoadPrefab ("tips/tipPage");
    }

    private void InitAll(){
        var showScene=SceneManager.GetActiveScene().name;
        if (showScene == curScene)
        {
            return;
        }
        myNode.Clear();
        curScene = showScene;
    }
    
    public static void FloatMsg(string msg,Color color)
    {
        Text node;
        Transform parentNode;
        // Reuses a hidden message when one is pooled. Otherwise it creates a new one under the
        // canvas.
        if (floatingMsgList.Count == 0)
        {
            Transform tips = ResourcesLoader.LoadPrefab ("tips/floatMsg");
            parentNode = GameObject.Instantiate (tips, Utils.GetCanvas().transform);
            node = Utils.Find<Text> (parentNode, "Text");
        }else
        {
            parentNode = floatingMsgList.Dequeue ();
            node=Utils.Find<Text> (parentNode, "Text");
            parentNode.SetAsLastSibling ();
            parentNode.gameObject.SetActive (true);
        }
        node.color = color;
        node.text = msg;
        
        RectTransform rect=parentNode.GetComponent<RectTransform>();
        // Each active message sits 40 units higher, capped at a third of the screen. On a
        // 900-pixel screen the cap is 300, so the eighth message (320) is held at 300.
        var offset = count * 40;
        if (offset > Screen.height / 3)
        {
            offset = Screen.height / 3;
        }
        rect.localPosition = new Vector3 (0, offset, 0);
        // The counter goes up per shown message and down when each one finishes, so the height
        // tracks how many are on screen.
        count++;
        // After one second the text fades to 0.01 alpha over 0.2 seconds. Its colour is then reset
        // to white, and it is hidden and returned to the pool.
        node.DOFade (0.01f,0.2f).SetDelay(1f).OnComplete (()=>{
            node.color=Color.white;
            parentNode.gameObject.SetActive(false);
            floatingMsgList.Enqueue(parentNode);
            count--;
        });
    }

    /// <summary>
    /// Nodes hand themselves back here through the manager given to them by SetManager when they
    /// were created.
    /// </summary>
    public void ReturnNode(TipsNode node)
    {
        myNode.Enqueue(node);
    }

    private TipsNode getNode()
    {
        TipsNode script;
        if (myNode.Count > 0)
        {
            script = myNode.Dequeue();
        }
        else
        {
            // New nodes are placed under UIManager's transform and get a TipsNode component added
            // at runtime.
            var node= GameObject.Instantiate(tipsPrefab, UIManager.GetInstance().transform).gameObject;
            script = node.AddComponent<TipsNode>();
            script.SetManager(this);
        }
        return script;
    }
    
    public TipsNode Mask(float endTime = 2f)
    {
        // Mask and Loading return the node, so the caller can keep hold of it.
        TipsNode loadScript = getNode();
        loadScript.Mask(endTime);
        return loadScript;
    }

    public TipsNode Loading(string tips = "loading", float endTime = 5)
    {
        TipsNode loadScript = getNode();
        loadScript.Loading(tips, endTime);
        return loadScript;
    }

    public void Alert(string notice, Action call = null,bool maskClose=false)
    {
        getNode().Alert(notice,call, maskClose);
    }

    public void Confirm(string notice, Action confirm = null, Action cancel = null)
    {
        getNode().Confirm(notice, confirm, cancel);
    }

    public void InputWindows(string notice, string inputDefault = "请输入....", Func<string,bool> confirm = null, Func<string,bool> cancel = null)
    {
        getNode().InputWindows(notice, inputDefault, confirm, cancel);
    }
    
    public void ItemShowWindows(List<Item> items,string line,Action afterCall = null, Action cancelCall = null)
    {
        getNode().ItemShowWindows(items, line, afterCall, cancelCall);
    }
    public void ItemShowFunctionWin(List<Item> items,string line,Action<Item> itemSlotFunc, Action cancelCall = null)
    {
        getNode().ItemShowFunctionWin(items, line, itemSlotFunc, cancelCall);
    }
}
