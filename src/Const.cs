/*
 * Holds shared tuning numbers and resource path prefixes as mutable statics, and maps the running
 * Unity platform to a PlatForm value.
 */
using UnityEngine;

public  class Const
{
    public static int PlayerSizeRate = 80;
    public static int MonsterSizeRate = 60;

    public static float speed = 5;
    /// <summary>
    /// Computed once at static initialisation: 0.06 × 80 = 4.8 and 0.01 × 80 = 0.8. A later change
    /// to PlayerSizeRate does not update them.
    /// </summary>
    public static float offsetY = 0.06f * PlayerSizeRate;
    public static float offsetZ = 0.01f * PlayerSizeRate;
    public static float modelSize = 0.5f;
    public static float movingSpeed = 0.5f;
    public static string SelfMadePrefabs = "Prefabs/";
    public static string UIImage = "image/UI/";
    public static string ItemSprite = "image/items/";
    public static string PackageSprite = "image/packageGird/";
    public static string ModelMonPrefabs = "model/monster/";
    public static string ModelRolePrefabs = "model/role/";
    
    
    public static PlatForm GetCurPlatForm()
    {
        // iPhone maps to IOS and Android to Android. Every other platform, the editor included,
        // counts as PC.
        var cur = Application.platform;
        if (cur == RuntimePlatform.IPhonePlayer)
            return PlatForm.IOS;
        else if (cur == RuntimePlatform.Android)
            return PlatForm.Android;
        else
            return PlatForm.PC;
    }
}
