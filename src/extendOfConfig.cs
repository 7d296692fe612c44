/*
 * Lets an int id fetch its ConfigManager entry of type T, calling ConfigManager.Instance first.
 */
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public static class extendOfConfig {
    public static T GetConfigById<T>(this int id)where T:ConfigBase
    {
        var t= ConfigManager.Instance();
        return ConfigManager.GetConfigById<T>(id);
    }
}
