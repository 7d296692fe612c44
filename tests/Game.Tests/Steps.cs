using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;

/// <summary>The player's steps in the town and on item cells, shared by the test classes.</summary>
public static class Steps
{
    /// <summary>J17: enters 新手村 through the map page when the role is not in a town.</summary>
    public static void ToTown()
    {
        if (BattleInstance.GetInstance().curMapCnf.Kind != 6)
        {
            Toggle("bottomBar/btnList/mapBtn", true);
            Click("PublicArea/btnList/Viewport/Content/tab(Clone)[0]");
            Assert.Equal("新手村", TextAt("PublicArea/Viewport/Content/area/TitleBg/Text"));
            Click("PublicArea/Viewport/Content/area");
            Require(() => OpenDialogs().Any(d => Msg(d) == "是否进入该区域"), 5, "confirm");
            Click("window/yesBtn");
            Require(() => BattleInstance.GetInstance().curMapCnf.Kind == 6, 5, "in the town");
        }
    }

    /// <summary>J18: clicks the town NPC of that name, first entering 新手村 (ToTown) when the role is
    /// elsewhere; waits for the page.</summary>
    public static void Npc(string npcName, string page)
    {
        CloseSecondPage();
        ToTown();
        var roles = Children(Player.Find("map/rolePool").transform).Where(t => t.name == "role(Clone)").ToList();
        var k = roles.FindIndex(t => t.gameObject.activeSelf && t.Find("roleName").GetComponent<Text>().text == npcName);
        Player.Click($"map/rolePool/role(Clone)[{k}]");
        Require(() => Visible(page), 5, page);
        // Frames pass before the next click, as at the console (a page's Destroy()s land at the end of a frame).
        Player.Wait(0.1);
    }

    public static void CloseSecondPage()
    {
        if (Visible("root(Clone)/SecondPage"))
        {
            Player.Click("root(Clone)/SecondPage/bgMask");
            Require(() => !Visible("root(Clone)/SecondPage"), 5, "second page closed");
        }
    }

    public static string Msg(Transform dialog) => dialog.Find("window/msgWin/port/Content/msg").GetComponent<Text>().text;

    /// <summary>The item names shown by the active item cells under the node.</summary>
    public static List<string> Names(string path)
    {
        return Slots(Player.Find(path).transform).Select(t => t.Find("name").GetComponent<Text>().text).ToList();
    }

    /// <summary>The active item cells that show an item, under the node, in hierarchy order.</summary>
    public static IEnumerable<Transform> Slots(Transform t)
    {
        if (!t.gameObject.activeSelf)
        {
            yield break;
        }
        if (t.name == "itemSlot(Clone)" && t.Find("name").GetComponent<Text>().text != "")
        {
            yield return t;
        }
        foreach (var c in Children(t).ToList())
        {
            foreach (var slot in Slots(c))
            {
                yield return slot;
            }
        }
    }
}
