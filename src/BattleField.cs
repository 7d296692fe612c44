/*
 * Plays recorded battle rounds on a 6 by 9 grid laid over this object's RectTransform.
 * StartRoundBattle runs a 250 ms repeating task; on each tick it takes the next round from the
 * caller's list and passes it to ReadBattleDataNotify. That method spawns and removes fighters,
 * plays the cast, flight and hit animations, and applies damage only once those animations finish.
 * Fighter objects and effect sprites are reused through static queues shared by every BattleField.
 * InitState must run first, because it creates RoleMap and measures the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LogicSer;
using PlanTable;
using static TaskHelper;
using UnityEngine;
using UnityEngine.UI;

public class BattleField : MonoBehaviour, BattleFieldInterface {
	/// <summary>
	/// Static queues, so pooled objects are shared between all BattleField instances.
	/// </summary>
	private static Queue<BattleRole> RolePool = new Queue<BattleRole>();
	private static Queue<Transform> FlyPool = new Queue<Transform>();
	private static Queue<Transform> EffectPool = new Queue<Transform>();
	private static float mapWidth = 6;
	private static float mapHeight = 9;
	/// <summary>
	/// Frame speed passed to SrcAnimator. Buff effects play at half this value.
	/// </summary>
	private static int animationSpeed = 22;
	/// <summary>
	/// Stays true until the first spawn batch has been placed, and is set back to true by
	/// ClearAllMon. Fighters in that first batch appear without the teleport effect.
	/// </summary>
	private bool firstEnter = true;
	public BattleRole lastSelectBattleRole;
	private Vector2 startPoint;
	private Vector2 gapSize;
	public int index;

	/// <summary>
	/// Set while this component is disabled. Effect methods then skip their animations, and the
	/// ones that take a callback run it at once.
	/// </summary>
	public bool mute;

	/**
	 * KEY：角色UID
	 */
	public Dictionary<long, BattleRole> RoleMap;

	private Transform rolePool;

	private long lastAutoUid;

	/// <summary>
	/// The Contains check stops a fighter from being queued twice. It is cleared from selection, so
	/// a pooled object is never left highlighted.
	/// </summary>
	public void PutInRolePool(BattleRole obj) {
		if (RolePool.Contains(obj)) {
			return;
		}

		if (lastSelectBattleRole == obj) {
			lastSelectBattleRole = null;
		}

		obj.gameObject.SetActive(false);
		RolePool.Enqueue(obj);
	}

	/// <summary>
	/// Parents the fighter under rolePool, so it needs InitState to have run. A reused fighter is
	/// re-bound with SetManager; a new one gets manager assigned directly.
	/// </summary>
	public BattleRole GetFromRolePool() {
		while (RolePool.Count > 0 && RolePool.Peek() == null) {
			RolePool.Dequeue();
		}

		if (RolePool.Count > 0) {
			BattleRole cur = RolePool.Dequeue();
			cur.gameObject.SetActive(true);
			cur.transform.SetParent(rolePool);
			cur.SetManager(this);
			return cur;
		} else {
			BattleRole cur = Instantiate(ResourcesLoader.LoadPrefab("battle/role"), rolePool)
				.GetComponent<BattleRole>();
			cur.manager = this;
			return cur;
		}
	}

	private AudioSource mapSound;

	/// <summary>
	/// Effect and fly sprites use the same prefab, but only effect ones get a SrcAnimator, added
	/// once when created. Reused ones keep theirs.
	/// </summary>
	public Transform getEffectImg() {
		while (EffectPool.Count > 0 && EffectPool.Peek() == null) {
			EffectPool.Dequeue();
		}

		if (EffectPool.Count > 0) {
			Transform cur = EffectPool.Dequeue();
			cur.gameObject.SetActive(true);
			cur.transform.SetParent(transform);
			return cur;
		} else {
			Transform cur = Instantiate(ResourcesLoader.LoadPrefab("fly"), transform);
			cur.gameObject.AddComponent<SrcAnimator>();
			return cur;
		}
	}

	public void putInEffectPool(Transform node) {
		node.gameObject.SetActive(false);
		EffectPool.Enqueue(node);
	}

	public Transform getFlyImg() {
		while (FlyPool.Count > 0 && FlyPool.Peek() == null) {
			FlyPool.Dequeue();
		}

		if (FlyPool.Count > 0) {
			Transform cur = FlyPool.Dequeue();
			cur.gameObject.SetActive(true);
			cur.transform.SetParent(transform);
			return cur;
		} else {
			return Instantiate(ResourcesLoader.LoadPrefab("fly"), transform);
		}
	}

	public void putInFlyPool(Transform node) {
		node.gameObject.SetActive(false);
		FlyPool.Enqueue(node);
	}


	public void RemoveBattleByUid(long uid) {
		RoleMap.Remove(uid);
	}

	/// <summary>
	/// Returns the centre of cell (x,y), measured from the rect's centre. For a 600×900 rect, each
	/// gap is 100×100 and startPoint is (-250,-400), so cell (5,8) maps to (250,400).
	/// </summary>
	public Vector3 GetPostionByXY(int x, int y) {
		return startPoint + new Vector2(gapSize.x * x, gapSize.y * y);
	}

	public BattleRole FindRoleInMap(long uid) {
		return this.RoleMap.GetValue(uid);
	}

	/// <summary>
	/// Walks a snapshot of the fighters and stops at the first one for which func returns false.
	/// </summary>
	public void RangeAllRole(Func<BattleRole, bool> func) {
		List<BattleRole> list = RoleMap.Values.ToList();
		for (int i = list.Count, k = 0; k < i; k++) {
			BattleRole role = list[k];
			if (!func(role)) {
				return;
			}
		}
	}

	public void ClearAllMon() {
		// Iterates a copied list, so changes to RoleMap during the loop don't break enumeration.
		// The map is emptied at the end either way.
		List<BattleRole> list = RoleMap.Values.ToList();
		for (int i = list.Count, k = 0; k < i; k++) {
			BattleRole role = list[k];
			role.Dead(true);
		}

		firstEnter = true;
		lastAutoUid = 0;
		lastSelectBattleRole = null;
		RoleMap.Clear();
	}

	private Transform passBattleBtn;
	private Image timeVal;
	private Text timeText;
	private bool inited = false;
	private Action battleEnd;
	private GameTaskCell curCell = null;
	private bool inBattle;

	public void InitState() {
		// Safe to call repeatedly; setup only runs on the first call.
		if (inited) {
			return;
		}

		inited = true;
		timeVal = Utils.Find<Image>(transform, "bar/val");
		timeText = Utils.Find<Text>(transform, "TimeText");
		RoleMap = new Dictionary<long, BattleRole>();
		mapSound = this.gameObject.AddComponent<AudioSource>();
		mapSound.loop = true;
		mapSound.playOnAwake = true;
		mapSound.Play();
		mapSound.volume = 0.8f;
		rolePool = this.transform.Find("rolePool");
		RectTransform rect = this.GetComponent<RectTransform>();
		gapSize = rect.rect.size;
		gapSize.x /= mapWidth;
		gapSize.y /= mapHeight;
		startPoint = rect.rect.size / -2 + gapSize / 2;
		passBattleBtn = transform.Find("Button");
		// The skip button runs battleEnd once and then clears it, so further presses do nothing
		// until a new battle sets it again.
		Extend.Btn(passBattleBtn, () => {
			Action endAction = battleEnd;
			battleEnd = null;
			endAction?.Invoke();
		}, true);
		passBattleBtn.gameObject.SetActive(false);
	}

	void OnEnable() {
		mute = false;
	}

	void OnDisable() {
		mute = true;
	}

	public bool InBattle() {
		return inBattle;
	}

	/// <summary>
	/// Ends any earlier task before starting a new one. The end of a battle is driven by running
	/// out of rounds or by the skip button; the countdown itself never ends it. dataList is
	/// consumed from the front, so the caller's list is emptied as the battle plays.
	/// </summary>
	public GameTaskCell StartRoundBattle(List<FastBattleData> dataList, Action end, float maxSec) {
		if (curCell != null) {
			curCell.end = true;
		}

		battleEnd = () => {
			inBattle = false;
			if (curCell != null) {
				curCell.end = true;
			}

			curCell = null;
			passBattleBtn.gameObject.SetActive(false);
			timeVal.transform.parent.gameObject.SetActive(false);
			timeText.gameObject.SetActive(false);
			ClearAllMon();
			end?.Invoke();
		};
		timeVal.transform.parent.gameObject.SetActive(true);
		timeText.gameObject.SetActive(true);
		timeVal.fillAmount = 1;
		timeText.text = "剩余:" + UtilsExtend.GetDay((int)maxSec);
		int curMills = 0;
		int sec = (int)maxSec;
		maxSec = maxSec * 1000;
		passBattleBtn.gameObject.SetActive(true);
		curCell = UIManager.NewRoundTask(250, time => {
			inBattle = true;
			curMills += 250;
			// Fill runs from 1 toward 0 in steps of 250 ms. With maxSec 30, after 4 ticks curMills
			// is 1000, the fill is 29/30 and the text shows 29 seconds.
			timeVal.fillAmount = (maxSec - curMills) / maxSec;
			timeText.text = "剩余:" + UtilsExtend.GetDay(sec - curMills / 1000);
			// 如果没有数据了
			if (dataList.Count <= 0) {
				Action endAction = this.battleEnd;
				this.battleEnd = null;
				endAction?.Invoke();
				return;
			}

			FastBattleData cur = dataList[0];
			dataList.RemoveAt(0);
			this.ReadBattleDataNotify(cur.Data);
			// Recovery for a round is applied after that round's events have been read.
			List<BattleRoleRecover> recoverData = cur.Recover;
			if (recoverData.Count <= 0) {
				return;
			}

			for (int i = recoverData.Count, k = 0; k < i; k++) {
				BattleRoleRecover _info = recoverData[k];
				BattleRole myRole = RoleMap.GetValue(_info.Uid);
				if (myRole != null) {
					myRole.TakeCure(_info.Hp, _info.CurHp);
					myRole.AddMp(_info.Mp, _info.CurMp);
					myRole.FlashRoleStateBar();
				}
			}
		});
		return curCell;
	}

	public AudioSource GetAudioSource() {
		return UIManager.taskHelper.GetAudioSource();
	}

	/// <summary>
	/// Handles events in the same order as the text log: spawns, deaths, skill effects, then moves.
	/// </summary>
	private void ReadBattleDataNotify(BattleSingleData data) {
		if (data.RoleList.Count > 0) {
			this.AddBattleRole(data.RoleList);
		}

		if (data.DeadRoles.Count > 0) {
			this.BattleRoleDead(data.DeadRoles);
		}

		int count = data.ListOfDmg.Count;
		for (int j = 0; j < count; j++) {
			BattleSkillDmg dmg = data.ListOfDmg[j];
			BattleRole self = RoleMap.GetValue(dmg.Attacker);
			if (self == null) {
				continue;
			}

			if (dmg.BuffDmg != null) {
				// On the status-damage path, the afflicted role is self; no cast animation plays.
				self.BuffEffect(dmg.BuffDmg);
				this.BattleRoleDead(dmg.BuffDmg.DeadRole);
				self.FlashRoleStateBar();
				continue;
			}

			Magic skill = extendOfConfig.GetConfigById<Magic>(dmg.UseSkill);
			if (skill == null) {
				skill = extendOfConfig.GetConfigById<Magic>(1);
			}

			self.FlashMaxHp(dmg.MaxHp);
			self.CostMp(dmg.CostMp, dmg.AttackerMp);
			self.FlashRoleStateBar();
			int targetCount = dmg.TargetDmg.Count;
			Vector3 selfPosition = self.transform.localPosition;
			// The cast aims at the first target. With no targets, or an unknown first target, it
			// uses the caster's own position.
			Vector3 mainTarget = selfPosition;
			if (targetCount > 0) {
				BattleDamage targetDmgVal = dmg.TargetDmg[0];
				BattleRole target = RoleMap.GetValue(targetDmgVal.Uid);
				if (target != null) {
					mainTarget = target.transform.localPosition;
				}
			}

			//技能自身动画播放
			this.SkillCastEffect(skill, selfPosition, mainTarget, () => {
				self.PlaySkillSound(dmg.UseSkill);
				for (int i = 0; i < targetCount; i++) {
					BattleDamage targetDmg = dmg.TargetDmg[i];
					BattleRole target = RoleMap.GetValue(targetDmg.Uid);
					if (target == null) {
						continue;
					}

					// With no fly effect and no cast effect, the caster walks to each target
					// before the hit lands. With a cast effect only, the hit lands at once. With a
					// fly effect, a projectile travels to the target first.
					if (string.IsNullOrEmpty(skill.FlyEffect)) {
						if (string.IsNullOrEmpty(skill.Atfirst)) {
							// 移动靠拢目标
							self.MoveToTarget(target, () => {
								BattleRoleGetHit(skill, target, self, targetDmg);
							});
						} else {
							BattleRoleGetHit(skill, target, self, targetDmg);
						}
					} else {
						this.SkillFlyEffect(skill, selfPosition, target.transform.localPosition, () => {
							BattleRoleGetHit(skill, target, self, targetDmg);
						});
					}
				}

				this.SkillCastRangeEffect(skill, mainTarget);
			});
		}

		foreach (var e in data.RoleMoving) {
			BattleRole role = RoleMap.GetValue(e.Key);
			if (role == null) {
				continue;
			}

			Position pos = e.Value;
			role.MakeMoving(pos);
		}
	}

	/// <summary>
	/// 收到技能伤害(伤害，buff)
	/// </summary>
	private void BattleRoleGetHit(Magic skill, BattleRole target, BattleRole self, BattleDamage targetDmgVal) {
		this.SkillHitEffect(skill, target.transform.localPosition);
		if (targetDmgVal.Cure == 0) {
			//正常技能攻击
			if (skill.EffectType != 5) {
				target.TakeDmg(targetDmgVal.Dmg, targetDmgVal.Critical, targetDmgVal.HpCur);
			} else {
				target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
			}
		} else {
			target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
		}

		target.FlashRoleStateBar();
		self.BuffSelfEffect(targetDmgVal);
		target.BuffEffectPlay(targetDmgVal);
		this.BattleRoleDead(targetDmgVal.DeadRole);
	}

	/// <summary>
	/// Uid 0 entries are ignored. The role is removed from RoleMap before Dead runs, so later
	/// lookups in the same round no longer find it.
	/// </summary>
	private void BattleRoleDead(List<BattleRoleDead> deadRoles) {
		for (int i = deadRoles.Count, k = 0; k < i; k++) {
			BattleRoleDead deadInfo = deadRoles[k];
			if (deadInfo.RoleUid != 0) {
				//播放死亡
				BattleRole deadRole = RoleMap.GetValue(deadInfo.RoleUid);
				if (deadRole != null) {
					RoleMap.Remove(deadInfo.RoleUid);
					deadRole.Dead(deadInfo.LeaveMap);
				}
			}
		}
	}

	/// <summary>
	/// A uid already on the field only has its HUD refreshed and is moved to the new cell; no
	/// second object is made.
	/// </summary>
	public void AddBattleRole(List<SpawnRole> roles) {
		for (int i = roles.Count, k = 0; k < i; k++) {
			SpawnRole roleInfo = roles[k];
			BattleRole battleRole = RoleMap.GetValue(roleInfo.Uid);
			if (battleRole != null) {
				battleRole.InitHUD(roleInfo);
				battleRole.transform.localPosition = this.GetPostionByXY(roleInfo.Location.X, roleInfo.Location.Y);
			} else {
				this.RoleMap.Add(roleInfo.Uid, MakeBattleRole(roleInfo, firstEnter));
			}
		}

		firstEnter = false;
	}

	/// <summary>
	/// After the first batch, player-kind fighters get a named hit effect where they appear;
	/// monsters never do.
	/// </summary>
	private BattleRole MakeBattleRole(SpawnRole roleInfo, bool first) {
		BattleRole role = GetFromRolePool();
		role.transform.localPosition = this.GetPostionByXY(roleInfo.Location.X, roleInfo.Location.Y);
		role.InitHUD(roleInfo);
		if (!first) {
			if (roleInfo.BattleKind.RoleKind == RoleKind.RoleTypePeople) {
				this.SkillHitEffect("瞬息移动", role.transform.localPosition);
			}
		}

		return role;
	}

	public void SkillHitEffect(Magic skill, Vector3 target) {
		if (!OptionPage.skilleffect) {
			return;
		}

		if (skill == null || string.IsNullOrEmpty(skill.HitEffect) || mute) {
			return;
		}

		ResourcesLoader.LoadAtlas("skill_p/" + skill.HitEffect, list => {
			Transform node = getEffectImg();
			node.localRotation = new Quaternion();
			node.localPosition = target;
			node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize().OnComplete(() => {
				putInEffectPool(node);
			});
		});
	}

	public void SkillHitEffect(string effectPath, Vector3 target) {
		if (!OptionPage.skilleffect) {
			return;
		}

		if (string.IsNullOrEmpty(effectPath) || mute) {
			return;
		}

		ResourcesLoader.LoadAtlas("skill_p/" + effectPath, list => {
			Transform node = getEffectImg();
			node.localRotation = new Quaternion();
			node.localPosition = target;
			node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize().OnComplete(() => {
				putInEffectPool(node);
			});
		});
	}

	/// <summary>
	/// endAction runs exactly once: at once when effects are off, muted or unset, or when LoadAtlas
	/// returns null, and otherwise when the animation completes.
	/// </summary>
	public void SkillCastEffect(Magic skill, Vector3 start, Vector3 end, Action endAction) {
		if (!OptionPage.skilleffect) {
			endAction?.Invoke();
			return;
		}

		if (skill == null || string.IsNullOrEmpty(skill.Atfirst) || mute) {
			endAction?.Invoke();
			return;
		}

		if (ResourcesLoader.LoadAtlas("skill_p/" + skill.Atfirst, list => {
			Transform node = getEffectImg();
			node.localRotation = UtilsExtend.AngleByVector(start, end);
			node.localPosition = start;
			node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize().OnComplete(() => {
				putInEffectPool(node);
				endAction?.Invoke();
			});
		}) == null) {
			endAction?.Invoke();
		}
	}

	/// <summary>
	/// Unlike the other effects, this one does not check the effect option. time is in
	/// milliseconds; the sprite follows the role on every update and goes back to the pool at the
	/// end. It is registered in the role's deadInvoker, so the tween is killed with completion when
	/// the role dies, which also returns the sprite.
	/// </summary>
	public void SkillBuffEffect(PlanTable.Buff buff, int time, BattleRole battleRole) {
		if (buff == null || string.IsNullOrEmpty(buff.effectId) || mute) {
			return;
		}

		ResourcesLoader.LoadAtlas("skill_p/" + buff.effectId, list => {
			Transform node = getEffectImg();
			node.localRotation = new Quaternion();
			node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed / 2).setNativeSize();
			Tween animation = node.transform.WaitForSeconds(time / 1000f).OnUpdate(() => {
				node.localPosition = battleRole.transform.localPosition;
			}).OnComplete(() => { putInEffectPool(node); });
			battleRole.deadInvoker.Add(() => { animation?.Kill(true); });
		});
	}

	public void SkillCastRangeEffect(Magic skill, Vector3 center) {
		if (!OptionPage.skilleffect) {
			return;
		}

		if (skill == null || string.IsNullOrEmpty(skill.CastRangeEffect) || mute) {
			return;
		}

		ResourcesLoader.LoadAtlas("skill_p/" + skill.CastRangeEffect, list => {
			Transform node = getEffectImg();
			node.localRotation = new Quaternion();
			node.localPosition = center;
			node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize(3).OnComplete(() => {
				putInEffectPool(node);
			}
			);
		});
	}

	/// <summary>
	/// The projectile reaches end in 0.1 s, then returns to the pool and runs endAction.
	/// </summary>
	public void SkillFlyEffect(Magic skill, Vector3 start, Vector3 end, Action endAction) {
		if (!OptionPage.skilleffect) {
			endAction?.Invoke();
			return;
		}

		if (skill == null || string.IsNullOrEmpty(skill.FlyEffect) || mute) {
			endAction?.Invoke();
			return;
		}

		if (ResourcesLoader.LoadAtlas("skill_p/" + skill.FlyEffect, list => {
			Transform node = getEffectImg();
			node.localRotation = UtilsExtend.AngleByVector(start, end);
			node.localPosition = start;
			node.DOLocalMove(end, 0.1f).OnComplete(() => {
				putInEffectPool(node);
				endAction?.Invoke();
			});
			node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize();
		}) == null) {
			endAction?.Invoke();
		}
	}

	public PlanTable.Instance CurMap() {
		return null;
	}

	/// <summary>
	/// Only one fighter shows as selected at a time; passing null just clears the current
	/// selection.
	/// </summary>
	public void SetSelcetTarget(BattleRole role) {
		lastSelectBattleRole?.SetSelect(false);
		lastSelectBattleRole = role;
		lastSelectBattleRole?.SetSelect(true);
	}

	public bool Mute() {
		return mute;
	}

	public Transform Transform() {
		return transform;
	}
}
