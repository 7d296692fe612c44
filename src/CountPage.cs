/*
 * Lets the player pick a count from 1 up to a maximum and passes it to a callback supplied by the
 * caller. Awake wires the text field, the max and min buttons, the plus and less buttons, and the
 * confirm button to the shared curNum. It then hides the page. OpenCountPage later sets curNum,
 * maxNum and the callback, and shows the page. Confirm closes the page through the second-page
 * manager, invokes the callback with curNum and resets the count to 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CountPage : MonoBehaviour {
    long maxNum;
    System.Action<long> btnEvent;
    InputField numText;
    long minNum = 1;
    long curNum = 1;
    void Awake() {
        var page = transform.Find("page");
        numText = Utils.Find<InputField>(page, "num");

        // Typing commits on end edit. Unparsable text leaves value at 0, so it falls into the <=0
        // branch and resets to 1. Anything above maxNum is clamped, so 500 with maxNum 99 shows
        // 99.
        numText.onEndEdit.AddListener(str=>{
            int.TryParse(str, out int value);
            curNum = value;
            if(value <= 0){
                numText.text = "1";
                curNum = 1;
            }
            if (value > maxNum) {
                numText.text = maxNum.ToString();
                curNum = maxNum;
            }
        });
        Extend.Btn(page.Find("num/max"), () => {
            curNum = maxNum;
            numText.text = maxNum.ToString();
        });
        Extend.Btn(page.Find("num/min"), () => {
            curNum = 1;
            numText.text = "1";
        });
        numText.text = curNum.ToString();
        // Plus and less share step, and it grows by one per callback. Successive callbacks before
        // OnPressCancel therefore add 1, 2, 3, taking 1 to 2, 4, 7.
        var step = 1;
        
        Utils.OnPress(page.Find("num/plus"), () => {
            curNum += step++;
            if (curNum > maxNum) curNum = maxNum;
            numText.text = curNum.ToString();
        }).OnPressCancel(()=>step=1);
        Utils.OnPress(page.Find("num/less"), () => {
            curNum -= step++;
            if (curNum < minNum) curNum = minNum;
            numText.text = curNum.ToString();
        }).OnPressCancel(() => step = 1);
        Extend.Btn(page.Find("btn"), () => {
            extendOfSecondPage.CloseSecondPage(SecondPageManager.PageType.CountPage);
            btnEvent?.Invoke(curNum);
            curNum = 1;
            numText.text = curNum.ToString();
        });
        gameObject.SetActive(false);
    }
    public void OpenCountPage(System.Action<long> event_, long cur, long maxVal = 1) {
        // With a maximum of 1 or less there is nothing to choose, so the callback gets maxVal at
        // once and the page stays hidden.
        if (maxVal <= 1) {
            event_?.Invoke(maxVal);
            return;
        }
        gameObject.SetActive(true);
        curNum = cur;
        numText.text = cur.ToString();
        maxNum = maxVal;
        minNum = 1;
        btnEvent = event_;
    }
}
