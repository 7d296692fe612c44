/*
 * Builds a plain-text battle log from recorded rounds, and provides a greedy grid step search with
 * its neighbour list. ConvertBattleText replays each round in order: spawns, deaths, skill or
 * status damage, then moves. It tracks every spawned fighter in a uid-keyed map, so later entries
 * can be printed with names. ReadDeadInfo is the shared helper that turns death and leave records
 * into lines, reading names from that same map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using UnityEngine;

public static class BattleAssist {
	/// <summary>
	/// Takes up to 5 greedy steps. Each step moves to the open neighbour of the current cell that
	/// lies nearest to end by straight-line distance. It does not stop on reaching end: from (0,0)
	/// to (3,0) with nothing closed, it returns (1,0),(2,0),(3,0),(2,0),(3,0). When every neighbour
	/// is in closePoint, that step adds nothing and start stays put, so the result can have fewer
	/// than 5 points.
	/// </summary>
	public static List<Vector2> FindPath(List<Vector2> closePoint, Vector2 start, Vector2 end) {
		List<Vector2> back = new List<Vector2>();
		for (int i = 0; i < 5; i++) {
			float curMin = 999;
			Vector2 pt = Vector2.zero;
			foreach (var e in EightPointList(start)) {
				if (closePoint.Contains(e)) {
					continue;
				}
				float dis = Vector2.Distance(end, e);
				// Strict less-than keeps the first of equally near neighbours, so EightPointList
				// order breaks ties.
				if (dis < curMin) {
					pt = e;
					curMin = dis;
				}
			}
			if (curMin != 999) {
				back.Add(pt);
				start = pt;
			}
		}
		return back;
	}

	/// <summary>
	/// Lists the four straight neighbours (left, right, down, up) before the four diagonals.
	/// FindPath relies on this order when distances tie.
	/// </summary>
	public static List<Vector2> EightPointList(Vector2 point) {
		List<Vector2> list = new List<Vector2>();
		list.Add(new Vector2(point.x - 1, point.y));
		list.Add(new Vector2(point.x + 1, point.y));
		list.Add(new Vector2(point.x, point.y - 1));
		list.Add(new Vector2(point.x, point.y + 1));
		list.Add(new Vector2(point.x - 1, point.y + 1));
		list.Add(new Vector2(point.x + 1, point.y + 1));
		list.Add(new Vector2(point.x - 1, point.y - 1));
		list.Add(new Vector2(point.x + 1, point.y - 1));
		return list;
	}

	/// <summary>
	/// A fighter leaving the map gets a line only if its uid is known. A death always gets a line,
	/// even for an unknown uid, so its dropped items and the killer's name are not lost. The killer
	/// is looked up by Belong.
	/// </summary>
	private static void ReadDeadInfo(List<BattleRoleDead> deads, Dictionary<long, BattleRoleTmpData> roleMap, List<string> battleTextList) {
		for (int i = deads.Count, j = 0; j < i; j++) {
			BattleRoleDead dead = deads[j];
			var roleIter = roleMap.GetValue(dead.RoleUid);
			string baseStr = "";
			if (dead.LeaveMap) {
				if (roleIter != null) {
					battleTextList.Add(roleIter.Name + "离开地图");
				}
			} else {
				if (roleIter != null) {
					baseStr = roleIter.Name + "死亡";
				}
				var killer = roleMap.GetValue(dead.Belong);
				for (int k = dead.ItemList.Count, l = 0; l < k; l++) {
					LogicSer.Item item = dead.ItemList[l];
					var iter = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
					if (iter != null) {
						// Items whose id has no config entry are left out of the line.
						baseStr = string.Format("{0} {1}×{2}", baseStr, iter.Name, item.Count);
					}
				}
				battleTextList.Add(baseStr + "  归属:" + (killer != null ? killer.Name : "无"));
			}
		}
	}

	/// <summary>
	/// The uid map only grows as rounds are read, so a fighter is named only after a spawn record
	/// for it has been seen in this or an earlier round. Entries about unknown uids are silently
	/// skipped. A repeated spawn of the same uid overwrites its entry and logs a second join line.
	/// </summary>
	public static List<string> ConvertBattleText(List<BattleSingleData> dataList) {
		int count = dataList.Count;
		List<string> callList = new List<string>();
		Dictionary<long, BattleRoleTmpData> roleMap = new Dictionary<long, BattleRoleTmpData>();
		for (int i = 0; i < count; i++) {
			BattleSingleData battleData = dataList[i];
			if (battleData.RoleList.Count > 0) {
				for (int j = battleData.RoleList.Count, k = 0; k < j; k++) {
					SpawnRole roleInfo = battleData.RoleList[k];
					var kind = roleInfo.BattleKind.RoleKind;
					switch (kind) {
						case RoleKind.RoleTypeMonster: {
							Monster curIter = extendOfConfig.GetConfigById<Monster>(roleInfo.BattleKind.MonId);
							string name = curIter == null ? "未知怪物" : curIter.Name;
							if (!string.IsNullOrEmpty(roleInfo.BattleKind.SummonPersonName)) {
								name = name + "(" + roleInfo.BattleKind.SummonPersonName + ")";
							}
							roleMap[roleInfo.Uid] = new BattleRoleTmpData() {
								Name = name, role = roleInfo, hp = roleInfo.MaxHp, hpCur = roleInfo.Hp
							};
							callList.Add(string.Format("怪物{0}({1}/{2})加入战斗。", name, roleInfo.Hp, roleInfo.MaxHp));
							break;
						}
						case RoleKind.RoleTypePeople: {
							string name = roleInfo.BattleKind.RoleName;
							if (!string.IsNullOrEmpty(roleInfo.BattleKind.CloneBelong)) {
								name = name + "(" + roleInfo.BattleKind.CloneBelong + ")";
							}
							roleMap[roleInfo.Uid] = new BattleRoleTmpData() {
								Name = name, role = roleInfo, hp = roleInfo.MaxHp, hpCur = roleInfo.Hp
							};
							callList.Add(string.Format("角色{0}({1}/{2})加入战斗。", name, roleInfo.Hp, roleInfo.MaxHp));
							break;
						}
					}
				}
			}
			if (battleData.DeadRoles.Count > 0) {
				ReadDeadInfo(battleData.DeadRoles, roleMap, callList);
			}
			int countDmg = battleData.ListOfDmg.Count;
			for (int j = 0; j < countDmg; j++) {
				BattleSkillDmg dmg = battleData.ListOfDmg[j];
				var roleAttacker = roleMap.GetValue(dmg.Attacker);
				if (roleAttacker != null) {
					// When BuffDmg is set, the entry records status damage taken by the Attacker
					// itself, so that role is the subject of the line.
					if (dmg.BuffDmg != null) {
						BattleDamage buffDmg = dmg.BuffDmg;
						string buffStr = "";
						for (int k = 0; k < buffDmg.EffectBuff.Count; k++) {
							var effect = buffDmg.EffectBuff[k];
							var iter = extendOfConfig.GetConfigById<PlanTable.Buff>(effect.Id);
							if (iter != null) {
								buffStr += " " + iter.Name;
							}
						}
						var str = string.Format("{0}受到 {1} 共 {2}点负面伤害，剩余{3}Hp", roleAttacker.Name, buffStr,
							buffDmg.Dmg, buffDmg.HpCur);
						callList.Add(str);
						ReadDeadInfo(dmg.BuffDmg.DeadRole, roleMap, callList);
					} else {
						var skill = extendOfConfig.GetConfigById<Magic>(dmg.UseSkill);
						if (skill == null) {
							// Unknown skill ids fall back to the config entry with id 1, so a
							// skill name can still be printed.
							skill = extendOfConfig.GetConfigById<Magic>(1);
						}
						callList.Add(string.Format("{0} 发动了 <color=magenta>{1}</color>", roleAttacker.Name, skill.MagName));
						int targetCount = dmg.TargetDmg.Count;
						for (int k = 0; k < targetCount; k++) {
							BattleDamage targetDmg = dmg.TargetDmg[k];
							var targetRole = roleMap.GetValue(targetDmg.Uid);
							if (targetRole != null) {
								// The critical, death and cure slots become empty strings when
								// they don't apply, which can leave extra spaces in the line.
								var str = string.Format("{0}受到{1}点{2}伤害 {3} {4}", targetRole.Name, targetDmg.Dmg,
									targetDmg.Critical ? "<color=yellow>暴击</color>" : "", targetDmg.HpCur <= 0 ? "目标死亡" : "",
									targetDmg.Cure > 0 ? string.Format("治愈生命{0}", targetDmg.Cure) : "");
								callList.Add(str);
								ReadDeadInfo(targetDmg.DeadRole, roleMap, callList);
							}
						}
					}
				}
			}
			foreach (var e in battleData.RoleMoving) {
				var role = roleMap.GetValue(e.Key);
				if (role != null) {
					callList.Add(role.Name + "向着目标移动");
				}
			}
		}
		return callList;
	}
}

/// <summary>
/// Per-uid record used only while building the log. Name already carries the summoner or
/// clone-owner suffix.
/// </summary>
class BattleRoleTmpData {
	public string Name;
	public SpawnRole role;
	public int hp;
	public int hpCur;
}
