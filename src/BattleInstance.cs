/*
 * Turns server battle notifications into what the battle map shows: roles, damage, healing,
 * deaths, drops and skill effects. The network handlers registered in Awake only enqueue messages.
 * battleUpdate runs through UIManager.NewRoundTask and handles at most one battle message and one
 * recover message per call, so every view change happens there. Roles are kept in RoleMap by uid
 * and recycled through a role pool, and effect and fly images go back to their own pools when
 * their animation or tween ends. Grid cells turn into local positions through startPoint and
 * gapSize, which Awake derives from the RectTransform. A skill plays in stages through callbacks:
 * cast effect, then a projectile or melee move, then the hit.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using LogicSer;
using Random = UnityEngine.Random;

/// <summary>
/// Awake stores the last awakened component in the static instance, which GetInstance returns.
/// </summary>
public class BattleInstance : MonoBehaviour, BattleFieldInterface
{ 
    /// <summary>
    /// The map rect is split into this many columns (mapWidth) and rows (mapHeight) to get one
    /// cell's size.
    /// </summary>
    private static float mapWidth = 6;
    private static float mapHeight = 9;
    /// <summary>
    /// Frame speed passed to SrcAnimator.SetClips; buff effects use half of it (integer division,
    /// 11).
    /// </summary>
    private static int animationSpeed = 22;
    /// <summary>
    /// Running tally of drops credited to the local player, keyed by item id: each equipment drop
    /// is appended as its own entry, while other items add their count to the first entry.
    /// </summary>
    public  static Dictionary<int, List<Item>> dropItemMap = new Dictionary<int, List<Item>>();
    /// <summary>
    /// Cleared to 0 when the role with this uid dies and by ClearAllMon.
    /// </summary>
    private long lastAutoUid;
    /// <summary>
    /// Inactive role objects waiting for reuse; GetFromRolePool takes from here before
    /// instantiating.
    /// </summary>
    private Queue<BattleRole> RolePool = new Queue<BattleRole>();
    private Queue<Text> DmgTextGroup = new Queue<Text>();
    private Queue<Transform> FlyPool = new Queue<Transform>();
    private Queue<Transform> EffectPool = new Queue<Transform>();
    [HideInInspector]  public BattleRole lastSelectBattleRole;

    /// <summary>
    /// The Contains check keeps a role from being queued twice, which would hand one object to two
    /// callers. A pooled role is also dropped as the current selection.
    /// </summary>
    public void PutInRolePool(BattleRole obj)
    {
        if (RolePool.Contains(obj)) return;
        if (lastSelectBattleRole == obj) lastSelectBattleRole = null;
        obj.gameObject.SetActive(false);
        RolePool.Enqueue(obj);
    }

    /// <summary>
    /// New roles are parented under rolePool, which Awake looks up, and get this manager assigned.
    /// Pooled roles are only reactivated, because they already had their manager set when they were
    /// created.
    /// </summary>
    public BattleRole GetFromRolePool()
    {
        if (RolePool.Count > 0)
        {
            var obj = RolePool.Dequeue();
            obj.gameObject.SetActive(true);
            return obj;
        }

        var newObj = Instantiate(ResourcesLoader.LoadPrefab("battle/role"), rolePool).GetComponent<BattleRole>();
        newObj.manager = this;
        return newObj;
    }

    /// <summary>
    /// A SrcAnimator is added only when a node is created, so every node from this pool, new or
    /// reused, has one for the effect methods to fetch.
    /// </summary>
    public Transform getEffectImg()
    {
        if (EffectPool.Count > 0)
        {
            var img = EffectPool.Dequeue();
            img.gameObject.SetActive(true);
            return img;
        }

        var t1Obj = Instantiate(ResourcesLoader.LoadPrefab("fly"), transform);
        t1Obj.gameObject.AddComponent<SrcAnimator>();
        return t1Obj;
    }

    public void putInEffectPool(Transform node)
    {
        node.gameObject.SetActive(false);
        EffectPool.Enqueue(node);
    }

    /// <summary>
    /// Fly images are created under the UI manager's transform, not the map, because DropFunc moves
    /// them in world space to the player's role.
    /// </summary>
    public Transform getFlyImg()
    {
        if (FlyPool.Count > 0)
        {
            var img = FlyPool.Dequeue();
            img.gameObject.SetActive(true);
            return img;
        }

        return Instantiate(ResourcesLoader.LoadPrefab("fly"), UIManager.GetInstance().transform);
    }

    public void putInFlyPool(Transform node)
    {
        node.gameObject.SetActive(false);
        FlyPool.Enqueue(node);
    }

    private PlanTable.Instance _curMap;

    /// <summary>
    /// Setting the map raises InstanceMapChange even for null, and then for Kind 6 maps places
    /// every CityNpc whose CityType matches the map's Grouping. A Coordinate such as "2#5" splits
    /// into x=2, y=5 and goes to GetPostionByXY; int.Parse throws on a malformed value. NPCs are
    /// stored in RoleMap under their config Id, the same key space as role uids.
    /// </summary>
    public PlanTable.Instance curMapCnf
    {
        get { return _curMap; }
        set
        {
            _curMap = value;
            EventManager.Invoke(EventManager.EType.InstanceMapChange);
            // The null check comes after the event, so listeners are told about the change even
            // when the map is cleared.
            if (value == null) return;
            UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage)?.SetMapName(value.Name);
            if (value.Kind == 6)
            {
                foreach (var cityNpc in PlanTable.ConfigManager.GetConfigList<PlanTable.CityNpc>())
                {
                    if (cityNpc.CityType != value.Grouping) continue;
                    var corr = cityNpc.Coordinate.Split('#');
                    int x = int.Parse(corr[0]);
                    int y = int.Parse(corr[1]);
                    var role = GetFromRolePool();
                    role.transform.localPosition = GetPostionByXY(x, y);
                    role.NpcRole(cityNpc);
                    RoleMap[cityNpc.Id] = role;
                }
            }
        }
    }

    /// <summary>
    /// Uid of the role that owns the boss, updated by ChangeBossBelong on every battle message.
    /// </summary>
    public long bossBelong;
    private static BattleInstance instance;

    public static BattleInstance GetInstance()
    {
        return instance;
    }

    public int index;
    public bool mute;
    private bool firstEnter = true;

    private void Awake()
    {
        instance = this;
        drugSound = gameObject.AddComponent<AudioSource>();
        mapSound = gameObject.AddComponent<AudioSource>();
        mapSound.loop = true;
        mapSound.playOnAwake = true;
        mapSound.Play();
        mapSound.volume = 0.8f;
        // Each map change clears the looping clip, so only PK maps have background music; that
        // clip starts one second after the change.
        EventManager.Add(EventManager.EType.InstanceMapChange, () =>
        {
            mapSound.clip = null;
            if (curMapCnf != null && curMapCnf.PK)
            {
                mapSound.clip = ResourcesLoader.Load<AudioClip>("sound_p/PVP地图");
                transform.WaitForSeconds(1f).OnComplete(() => { mapSound.Play(); });
            }
        });
        // Grid setup: for a 600x900 rect, gapSize is 100x100 and startPoint is (-300,-450)+(50,50)
        // = (-250,-400), the centre of cell (0,0); cell (5,8) maps to (250,400). This holds for a
        // rect whose pivot is centred.
        rolePool = transform.Find("rolePool");
        var rect = GetComponent<RectTransform>();
        gapSize = rect.rect.size;
        gapSize.x /= mapWidth;
        gapSize.y /= mapHeight;
        startPoint = rect.rect.size / -2 + gapSize / 2;
        var logicService = LogicService.GetInstance();
        // Both handlers only queue the message; battleUpdate applies them later.
        logicService.net.RegistFunc<BattleDataNotify>(MsgId.BattleDataNotify,
            n => { queueBattleNotifyMsg.Enqueue(n.Data); });
        logicService.net.RegistFunc<RecoverNotify>(MsgId.RecoverNotify, n => { queueRecoverNotifyMsg.Enqueue(n); });
        UIManager.NewRoundTask(20, _ => { battleUpdate(); });
    }

    /// <summary>
    /// Every role and city NPC shown on the map, keyed by uid; battle messages for uids not found
    /// here are skipped.
    /// </summary>
    public Dictionary<long, BattleRole> RoleMap = new Dictionary<long, BattleRole>();
    private Queue<BattleSingleData> queueBattleNotifyMsg = new Queue<BattleSingleData>();
    private Queue<RecoverNotify> queueRecoverNotifyMsg = new Queue<RecoverNotify>();
    private Transform rolePool;
    /// <summary>
    /// Only removes the entry; the role object is neither pooled nor hidden here.
    /// </summary>
    public void RemoveBattleByUid(long uid)
    {
        RoleMap.Remove(uid);
    }

    private Vector2 startPoint;
    private Vector2 gapSize;

    /// <summary>
    /// The Vector2 result widens to a Vector3 with z = 0, used as a local position.
    /// </summary>
    public Vector3 GetPostionByXY(int x, int y)
    {
        return startPoint + new Vector2(gapSize.x * x, gapSize.y * y);
    }

    public BattleRole FindRoleInMap(long uid)
    {
        return RoleMap.GetValue(uid);
    }

    /// <summary>
    /// Iterates a snapshot of the values, so func may add or remove roles; returning false stops
    /// early.
    /// </summary>
    public void RangeAllRole(Func<BattleRole, bool> func)
    {
        var allRole = RoleMap.Values.ToList();
        var count = allRole.Count;
        for (int i = 0; i < count; i++)
        {
            var v = allRole[i];
            if (!func(v)) return;
        }
    }

    /// <summary>
    /// Pending battle messages are drained, but only their deaths are applied. Drops owed to the
    /// local player are still credited, while damage and spawns are thrown away. Then every
    /// remaining role gets Dead(true) and the map is emptied. firstEnter is reset, so the next
    /// spawn batch plays no teleport effect.
    /// </summary>
    public void ClearAllMon()
    {
        while (queueBattleNotifyMsg.Count > 0)
        {
            var data = queueBattleNotifyMsg.Dequeue();
            if (data.DeadRoles.Count > 0)
            {
                BattleRoleDead(data.DeadRoles);
            }
        }

        queueBattleNotifyMsg.Clear();
        var allRole = RoleMap.Values.ToList();
        var count = allRole.Count;
        for (int i = 0; i < count; i++)
        {
            allRole[i].Dead(true);
        }
        RoleMap.Clear();

        firstEnter = true;
        lastAutoUid = 0;
        lastSelectBattleRole = null;
    }

    /// <summary>
    /// Per-tick pump: one queued battle message and one recover message at most, so a backlog is
    /// worked off over several ticks.
    /// </summary>
    private void battleUpdate()
    {
        if (queueBattleNotifyMsg.Count > 0)
        {
            ReadBattleDataNotify(queueBattleNotifyMsg.Dequeue());
        }

        if (queueRecoverNotifyMsg.Count > 0)
        {
            var dataMsg = queueRecoverNotifyMsg.Dequeue();
            var count = dataMsg.MsgList.Count;
            for (int i = 0; i < count; i++)
            {
                var data = dataMsg.MsgList[i];
                // Recover entries for roles not in RoleMap are ignored.
                var role = RoleMap.GetValue(data.Uid);
                if (role != null)
                {
                    role.TakeCure(data.Hp, data.CurHp);
                    role.AddMp(data.Mp, data.CurMp);
                    role.FlashRoleStateBar();
                }
            }
        }
    }

    /// <summary>
    /// Applies the item changes to ServerData, adds them to the drop tally, then posts chat lines
    /// and, if drop effects are on and this object is active, flies each non-experience icon from p
    /// to the local player's role. If that role isn't on the map, flyP stays Vector3.zero. Items
    /// with no config are still tallied but get no message or icon.
    /// </summary>
    private void DropFunc(List<Item> dropList, Vector3 p)
    {
        ServerData.ReadItemChange(dropList);
        DropItemCollectionBag(dropList);
        var ourRole = FindRoleInMap(ServerData.GetRoleUid());
        Vector3 flyP = default;
        if (ourRole != null)
        {
            flyP = ourRole.transform.position;
        }
        bool isActive = gameObject.activeInHierarchy;
        var count = dropList.Count;
        for (int i = 0; i < count; i++)
        {
            var item = dropList[i];
            var itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
            if (itemCnf != null)
            {
                if (item.ItemId == ServerData.gameExpId)
                {
                    ChatPage.AddSystemMsg($"<color=red>获得经验：{item.Count} </color>");
                }
                else
                {
                    ChatPage.AddSystemMsg("<color=" + item.Star.StarColorText() + ">" + itemCnf.Name +
                                          (item.Count > 1 ? $"× {item.Count}" : "") + " 被发现</color>");
                    if (OptionPage.dropEffect && isActive)
                    {
                        var img = getFlyImg().GetComponent<Image>();
                        img.sprite = ResourcesLoader.LoadItemImg(item.ItemId);
                        img.SetNativeSize();
                        // Scatter around the drop point: x in [-0.5, 0.5], y in [-0.5, 1] world
                        // units.
                        img.transform.position = p + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 1));
                        Tween tween = null;
                        // The icon waits 1 second, moves for 0.5 seconds, then goes back to the
                        // fly pool.
                        tween = img.transform.DOMove(flyP, 0.5f).SetDelay(1).SetRecyclable().OnComplete(() =>
                        {
                            tween?.Kill();
                            tween = null;
                            putInFlyPool(img.transform);
                        });
                    }
                }
            }
        }

        // Raised once per drop batch, after all chat lines are added.
        EventManager.Invoke("系统消息");
    }
   
    /// <summary>
    /// For example, two non-equipment drops of the same id with counts 3 and 2 end up as one entry
    /// with count 5. Two equipment drops of that id end up as two entries.
    /// </summary>
    private void DropItemCollectionBag(List<Item> list)
    {
        var count = list.Count;
        for (int i = 0; i < count; i++)
        {
            var item = list[i];
            if (item.IsEquip())
            {
                if (dropItemMap.ContainsKey(item.ItemId))
                {
                    dropItemMap[item.ItemId].Add(item);
                }
                else
                {
                    dropItemMap.Add(item.ItemId, new List<Item> {item});
                }
            }
            else
            {
                if (dropItemMap.ContainsKey(item.ItemId))
                {
                    dropItemMap[item.ItemId][0].Count += item.Count;
                }
                else
                {
                    dropItemMap.Add(item.ItemId, new List<Item> {item});
                }
            }
        }
    }

    private BattleRole _bossBelongBattleRole;

    /// <summary>
    /// The marker moves from the old owner to the new one. If the new uid is not on the map,
    /// bossBelong still updates but no role shows the marker.
    /// </summary>
    private void ChangeBossBelong(long uid)
    {
        _bossBelongBattleRole?.SetBossBelong(false);
        bossBelong = uid;
        _bossBelongBattleRole = FindRoleInMap(uid);
        _bossBelongBattleRole?.SetBossBelong(true);
    }

    public AudioSource GetAudioSource()
    {
        return UIManager.taskHelper.GetAudioSource();
    }

    /// <summary>
    /// Order matters: new roles are added first so damage in the same message can find them, deaths
    /// come next, then each damage entry, then movement. Attackers no longer in RoleMap are
    /// skipped.
    /// </summary>
    private void ReadBattleDataNotify(BattleSingleData data)
    {
        ChangeBossBelong(data.BossBelongRoleUid);
        var count = data.ListOfDmg.Count;
        if (data.RoleList.Count > 0)
        {
            AddBattleRole(data.RoleList);
        }

        if (data.DeadRoles.Count > 0)
        {
            BattleRoleDead(data.DeadRoles);
        }

        for (int i = 0; i < count; i++)
        {
            var dmg = data.ListOfDmg[i];
            var self = RoleMap.GetValue(dmg.Attacker);
            if (self == null) continue;
            // Buff ticks have no skill animation: the buff effect, any deaths it caused and the
            // bar refresh are applied at once.
            if (dmg.BuffDmg != null)
            {
                self.BuffEffect(dmg.BuffDmg);
                BattleRoleDead(dmg.BuffDmg.DeadRole);
                self.FlashRoleStateBar();
            }
            else
            {
                //==========================技能cnf
                var skill = extendOfConfig.GetConfigById<PlanTable.Magic>(dmg.UseSkill);
                // Unknown skill ids fall back to Magic config 1 so the effect stages still have a
                // config.
                if (skill == null)
                {
                    skill = extendOfConfig.GetConfigById<PlanTable.Magic>(1);
                }

                self.FlashMaxHp(dmg.MaxHp);
                self.CostMp(dmg.CostMp, dmg.AttackerMp);
                self.FlashRoleStateBar();

                var selfPosition = self.transform.localPosition;
                // With no targets, or when the first target is not on the map, the main target is
                // the attacker's own position. It sets the cast direction and where the range
                // effect plays.
                var mainTarget = selfPosition;
                int targetCount = dmg.TargetDmg.Count;
                if (targetCount > 0)
                {
                    var targetFirst = dmg.TargetDmg[0];
                    var find = RoleMap.GetValue(targetFirst.Uid);
                    if (find != null)
                    {
                        mainTarget = find.transform.localPosition;
                    }
                }

                // The callback runs when the cast animation ends, or at once when SkillCastEffect
                // skips the animation, so the hits always follow the cast.
                SkillCastEffect(skill, selfPosition, mainTarget, () =>
                {
                    self.PlaySkillSound(dmg.UseSkill);
                    for (int j = 0; j < targetCount; j++)
                    {
                        var targetDmg = dmg.TargetDmg[j];
                        // Targets are looked up again inside the callback because they may have
                        // been removed while the cast played.
                        BattleRole target = RoleMap.GetValue(targetDmg.Uid);
                        if (target == null) continue;
                        // Delivery depends on the config. A fly effect sends a projectile. No fly
                        // and no cast effect means the attacker moves to the target. A cast effect
                        // without a fly effect hits at once.
                        if (skill.FlyEffect.IsEmpty())
                        {
                            if (skill.Atfirst.IsEmpty())
                            {
                                self.MoveToTarget(target,
                                    () => { BattleRoleGetHit(skill, target, self, targetDmg); });
                            }
                            else
                            {
                                BattleRoleGetHit(skill, target, self, targetDmg);
                            }
                        }
                        else
                        {
                            SkillFlyEffect(skill, selfPosition, target.transform.localPosition, () =>
                            {
                                BattleRoleGetHit(skill, target, self, targetDmg);
                            });
                        }
                    }

                    // Played once per damage entry at the main target, after all hits have been
                    // started.
                    SkillCastRangeEffect(skill, mainTarget);
                });
            }
        }

        // RoleMoving maps a uid to its new position; unknown uids are skipped.
        foreach (var moveInfo in data.RoleMoving)
        {
            var role = RoleMap.GetValue(moveInfo.Key);
            if (role == null) continue;
            var pos = moveInfo.Value;
            role.MakeMoving(pos);
        }
    }

    /// <summary>
    /// A nonzero Cure heals. A zero Cure with EffectType 5 calls TakeCure with 0 but still sets HP
    /// to HpCur. Anything else is damage. Deaths are applied last so the hit visuals start first.
    /// </summary>
    private void BattleRoleGetHit(PlanTable.Magic skill, BattleRole target, BattleRole self,
        BattleDamage targetDmgVal)
    {
        SkillHitEffect(skill, target.transform.localPosition);
        if (targetDmgVal.Cure == 0)
        {
            if (skill.EffectType != 5)
            {
                target.TakeDmg(targetDmgVal.Dmg, targetDmgVal.Critical, targetDmgVal.HpCur);
            }
            else
            {
                target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
            }
        }
        else
        {
            target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
        }

        target.FlashRoleStateBar();
        self.BuffSelfEffect(targetDmgVal);
        target.BuffEffectPlay(targetDmgVal);
        BattleRoleDead(targetDmgVal.DeadRole);
    }

    /// <summary>
    /// RoleUid 0 marks a map boss with no role object, so only its drops are handled. They are
    /// credited when Belong is the local player, and their icons fly from Vector3.zero.
    /// </summary>
    private void BattleRoleDead(List<BattleRoleDead> deadRoles)
    {
        var count = deadRoles.Count;
        for (int i = 0; i < count; i++)
        {
            var deadRole = deadRoles[i];
            if (deadRole.RoleUid == 0)
            {
                //这是地图bos死了
                if (deadRole.Belong == ServerData.GetRoleUid())
                {
                    DropFunc(deadRole.ItemList, Vector3.zero);
                }
            }
            else
            {
                var role = RoleMap.GetValue(deadRole.RoleUid);
                if (role == null) continue;
                // Clears the auto uid and the selection if the dying role was the last auto
                // target.
                if (lastAutoUid == deadRole.RoleUid)
                {
                    lastAutoUid = 0;
                    lastSelectBattleRole = null;
                }

                // The role leaves RoleMap before drops and Dead run; LeaveMap is passed through to
                // Dead.
                RoleMap.Remove(deadRole.RoleUid);
                if (deadRole.Belong == ServerData.GetRoleUid())
                {
                    DropFunc(deadRole.ItemList, role.transform.position);
                }

                role.Dead(deadRole.LeaveMap);
                // The local player died. If auto rebirth is off, or it is on but no resurrection
                // item is held, the player asks to enter the map's Resurrection map, or the
                // current map when that config is missing. Otherwise BattlePage handles rebirth.
                if (deadRole.RoleUid == ServerData.GetRoleUid())
                {
                    var net = LogicService.GetInstance().net;
                    if (OptionPage.deadReborn == false)
                    {
                        var cnf = extendOfConfig.GetConfigById<PlanTable.Instance>(curMapCnf.Resurrection);
                        net.SendAndListen<ReqGameInstanceEnterMap, ResGameInstanceEnterMap>(MsgId.GameInstanceEnterMap,
                            req => { req.CnfMapId = cnf == null ? ServerData.CurMap() : curMapCnf.Resurrection; },
                            res =>
                            {
                                ClearAllMon();
                                // ClearAllMon runs first so old roles are gone before the setter
                                // raises the map change and places any city NPCs.
                                curMapCnf = cnf ?? curMapCnf;
                                ExtentOfTips.Fly("你已死亡!");
                            }, false);
                    }
                    else
                    {
                        var items = ServerData.GetItemByItemId(PlanTable.ConfigManager.GetGlobalData().Resurrection);
                        if (items == null || items.Count == 0)
                        {
                            var cnf = extendOfConfig.GetConfigById<PlanTable.Instance>(curMapCnf.Resurrection);
                            net.SendAndListen<ReqGameInstanceEnterMap, ResGameInstanceEnterMap>(
                                MsgId.GameInstanceEnterMap,
                                req => { req.CnfMapId = cnf == null ? ServerData.CurMap() : curMapCnf.Resurrection; },
                                res =>
                                {
                                    ClearAllMon();
                                    curMapCnf = cnf ?? curMapCnf;
                                    ExtentOfTips.Fly("你已死亡!");
                                }, false);
                        }
                        else
                        {
                            UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage).RoleReborn();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A uid already on the map is re-initialised and moved rather than added again; RoleMap.Add
    /// would throw on a duplicate. After the batch firstEnter is false, so only the first batch
    /// after entering or clearing skips the teleport effect.
    /// </summary>
    public void AddBattleRole(List<SpawnRole> roles)
    {
        var count = roles.Count;
        for (int i = 0; i < count; i++)
        {
            var roleInfo = roles[i];
            if (roleInfo.Uid == ServerData.GetRoleUid())
            {
                // The local player's spawn ends BattlePage's reborn state.
                UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage).RebornEnd();
            }

            var role = RoleMap.GetValue(roleInfo.Uid);
            if (role != null)
            {
                role.InitHUD(roleInfo);
                role.transform.localPosition = GetPostionByXY(roleInfo.Location.X, roleInfo.Location.Y);
                continue;
            }

            RoleMap.Add(roleInfo.Uid, MakeBattleRole(roleInfo, firstEnter));
        }

        firstEnter = false;
    }

    /// <summary>
    /// Persons spawned after the first batch show the teleport hit effect at their cell.
    /// </summary>
    private BattleRole MakeBattleRole(SpawnRole roleInfo, bool first)
    {
        var roleLog = GetFromRolePool();
        var position = GetPostionByXY(roleInfo.Location.X, roleInfo.Location.Y);
        roleLog.transform.localPosition = position;
        roleLog.InitHUD(roleInfo);
        if (first == false && roleInfo.BattleKind.RoleKind == RoleKind.RoleTypePerson)
        {
            SkillHitEffect("瞬息移动", roleLog.transform.localPosition);
        }

        return roleLog;
    }

    private AudioSource mapSound;
    private AudioSource drugSound;

    /// <summary>
    /// The atlas loads through a callback. The node gets zero rotation, plays once at target and
    /// returns to the effect pool. Nothing plays when skill effects are off, the view is muted, or
    /// the skill has no hit effect.
    /// </summary>
    public void SkillHitEffect(PlanTable.Magic skill, Vector3 target)
    {
        if (OptionPage.skilleffect == false || skill == null || skill.HitEffect.IsEmpty() || mute) return;
        ResourcesLoader.LoadAtlas("skill_p/" + skill.HitEffect, list =>
        {
            var node = getEffectImg();
            node.localRotation = new Quaternion();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize(1).OnComplete(
                () => { putInEffectPool(node); });
        });
    }

    /// <summary>
    /// Same as the skill overload but takes the atlas name directly, as used for the spawn teleport
    /// effect.
    /// </summary>
    public void SkillHitEffect(string effectPath, Vector3 target)
    {
        if (OptionPage.skilleffect == false || effectPath.IsEmpty() || mute) return;
        ResourcesLoader.LoadAtlas("skill_p/" + effectPath, list =>
        {
            var node = getEffectImg();
            node.localRotation = new Quaternion();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize(1).OnComplete(
                () => { putInEffectPool(node); });
        });
    }

    /// <summary>
    /// endAction runs at once when effects are off, the view is muted, the skill has no cast
    /// effect, or LoadAtlas returns null. Otherwise it runs after the cast animation. Damage is
    /// applied through endAction, so state updates even with effects disabled. The node is rotated
    /// to face from start to end.
    /// </summary>
    public void SkillCastEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, Action endAction)
    {
        if (OptionPage.skilleffect == false || skill == null || skill.Atfirst.IsEmpty() || mute)
        {
            endAction?.Invoke();
            return;
        }

        if (ResourcesLoader.LoadAtlas("skill_p/" + skill.Atfirst, list =>
            {
                var node = getEffectImg();
                node.localRotation = UtilsExtend.AngleByVector(start, end);
                node.localPosition = start;
                node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize(1)
                    .OnComplete(
                        () =>
                        {
                            putInEffectPool(node);
                            endAction?.Invoke();
                        });
            }) == null)
        {
            endAction?.Invoke();
        }
    }

    /// <summary>
    /// Not gated by the skill effect option. time is in milliseconds (1500 gives 1.5 seconds), and
    /// the node follows the role each update. On the role's death, Kill(true) completes the tween,
    /// so OnComplete still returns the node to the pool.
    /// </summary>
    public void SkillBuffEffect(PlanTable.Buff buff, int time, BattleRole battleRole)
    {
        if (buff == null || buff.effectId.IsEmpty() || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + buff.effectId, list =>
        {
            var node = getEffectImg();
            node.localRotation = new Quaternion();
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed / 2).setNativeSize(1);
            Tween animation = node.transform.WaitForSeconds(time / 1000f).OnUpdate(() =>
                {
                    node.localPosition = battleRole.transform.localPosition;
                })
                .OnComplete(
                    () => { putInEffectPool(node); });
            battleRole.deadInvoker.Add(() => { animation?.Kill(true); });

        });
    }

    /// <summary>
    /// Same flow as the hit effect, but at three times native size and at the main target.
    /// </summary>
    public void SkillCastRangeEffect(PlanTable.Magic skill, Vector3 center)
    {
        if (OptionPage.skilleffect == false || skill == null || skill.CastRangeEffect.IsEmpty() || mute) return;
        ResourcesLoader.LoadAtlas("skill_p/" + skill.CastRangeEffect, list =>
        {
            var node = getEffectImg();
            node.localRotation = new Quaternion();
            node.localPosition = center;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize(3)
                .OnComplete(() => { putInEffectPool(node); });
        });
    }

    /// <summary>
    /// The projectile travels to end in 0.1 seconds; endAction runs on arrival. It is skipped at
    /// once under the same conditions as SkillCastEffect.
    /// </summary>
    public void SkillFlyEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, Action endAction)
    {
        if (OptionPage.skilleffect == false || skill == null || skill.FlyEffect.IsEmpty() || mute)
        {
            endAction?.Invoke();
            return;
        }

        if (ResourcesLoader.LoadAtlas("skill_p/" + skill.FlyEffect, list =>
            {
                var node = getEffectImg();
                node.localRotation = UtilsExtend.AngleByVector(start, end);
                node.localPosition = start;
                node.DOLocalMove(end, 0.1f).OnComplete(() =>
                {
                    putInEffectPool(node);
                    endAction?.Invoke();
                });
                node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed).setNativeSize(1);
            }) == null)
        {
            endAction?.Invoke();
        }
    }

    public PlanTable.Instance CurMap()
    {
        return curMapCnf;
    }

    /// <summary>
    /// Clears the highlight on the previous selection and highlights the new one; passing null just
    /// clears it.
    /// </summary>
    public void SetSelcetTarget(BattleRole role)
    {
        lastSelectBattleRole?.SetSelect(false);
        lastSelectBattleRole = role;
        lastSelectBattleRole?.SetSelect(true);
    }

    public bool Mute()
    {
        return mute;
    }

    public Transform Transform()
    {
        return transform;
    }
}
