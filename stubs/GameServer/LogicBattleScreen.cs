// Stands in for two things of the game's logic server that the main battle screen shows besides the
// idle battle: the role slain on its map (revived 5 s later when it holds a revive coin, else the
// client sends it to the map's resurrection map) and another player walking into the role's map.
using LogicSer;

namespace GameServer
{
    public partial class Logic
    {
        /// <summary>The role dies on its map, as when a monster's blow takes its last health.</summary>
        public void Slay(Role role)
        {
            var data = new BattleSingleData();
            data.DeadRoles.Add(new BattleRoleDead { RoleUid = role.Info.UUID });
            role.CurHp = 0;
            role.Dead = true;
            role.Deaths++;
            world.AddCnt(role, 6, 1);
            var coin = PlanTable.ConfigManager.GetGlobalData().Resurrection;
            role.ReviveAt = world.CountOf(role, coin) > 0 ? World.Now() + 5 : 0;
            role.Conn.Send(MsgId.BattleDataNotify, new BattleDataNotify { Data = data });
            world.PushMainTask(role);
        }

        /// <summary>Another player (of no guild) enters the role's map.</summary>
        public void RivalEnters(Role role, string name)
        {
            var data = new BattleSingleData();
            data.RoleList.Add(new SpawnRole
            {
                Uid = world.NextMonUid(),
                Hp = 1500,
                MaxHp = 1500,
                Mp = 800,
                MaxMp = 800,
                CampType = CampType.Enemy,
                Location = new Position { X = 4, Y = 2 },
                BattleKind = new RoleBaseInfo { RoleKind = RoleKind.RoleTypePerson, RoleName = name },
            });
            role.Conn.Send(MsgId.BattleDataNotify, new BattleDataNotify { Data = data });
        }
    }
}
