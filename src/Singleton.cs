using UnityEngine;
/// <summary>
/// 单例
/// </summary>
public static class Singleton
{
    public static BattleInstance battleInstance_main;
}
