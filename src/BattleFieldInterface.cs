/*
 * Declares what a battle field offers its roles: its transform and current map, target selection,
 * skill, buff and hit effects at world positions, a walk over all roles, removal by uid,
 * grid-to-position conversion and a mute flag.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 战斗字段接口
/// </summary>
public interface BattleFieldInterface
{
    Transform Transform();
    void PutInRolePool(BattleRole role);
    PlanTable.Instance CurMap();
    void SetSelcetTarget(BattleRole role);
    void SkillHitEffect(PlanTable.Magic skill, Vector3 target);
    void SkillHitEffect(string effectPath, Vector3 target);
    void SkillCastEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, Action endAction);
    void SkillBuffEffect(PlanTable.Buff buff, int time, BattleRole battleRole);
    void SkillCastRangeEffect(PlanTable.Magic skill, Vector3 center);
    void SkillFlyEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, Action endAction);
    void RangeAllRole(Func<BattleRole, bool> func);
    void RemoveBattleByUid(long uid);
    Vector3 GetPostionByXY(int x, int y);
    bool Mute();
}
