/*
 * String extensions that forward a message to TipsManager: Fly shows a floating line, red unless a
 * colour is given, and Alert and Confirm open dialogs with optional callbacks.
 */
using UnityEngine;

public static class ExtentOfTips {
    public static void Fly( this string line, Color color){
        TipsManager.FloatMsg (line, color);
    }
    public static void Fly( this string line){
        TipsManager.FloatMsg (line, Color.red);
    }

    public static void Alert(this string line, System.Action a = null,bool maskClose=false){
        TipsManager.GetInstance ().Alert (line, a,maskClose);
    }

    public static void Confirm(this string line, System.Action a = null, System.Action cancle = null){
        TipsManager.GetInstance ().Confirm (line, a, cancle);
    }
}
