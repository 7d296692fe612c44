using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameSession;

[Collection("Game")]
[TestCaseOrderer("JobOrderer", "Game.Tests")]
public class RolePageTests
{
    readonly GameSession s;

    public RolePageTests(GameSession session)
    {
        s = session;
    }

    [Fact]
    public void J00_Explore()
    {
        s.InGame();
        Click("stateUI/bottomUI/roleBtn");
        Player.RunFor(1);
        File.WriteAllText("/tmp/role/tree1.txt", Player.Tree("RolePage(Clone)"));
    }
}
