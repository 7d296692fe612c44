/*
 * Draws one combatant on the battle field as a UI widget: a monster, a player or a city NPC, with
 * its name, frame colour, HP/MP bars, floating damage text, sounds and click handlers. InitHUD or
 * NpcRole must run first, because they call initAll, which finds the child components once and
 * reads manager.Transform(), so the manager must already be set. roleNetBean holds the server
 * state. TakeDmg, TakeCure, the MP methods and the buff methods write into it, but the bars only
 * redraw when FlashRoleStateBar or ShowState runs. Dead hands the object back to the manager's
 * pool, so one instance may be set up again and again with different data.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;
using System.Net.Mime;
using LitJson;
using LogicSer;
using PlanTable;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class BattleRole : MonoBehaviour
{
    /// <summary>
    /// The field host: it supplies the map config, grid-to-local positions, pooling, effects,
    /// target selection and the mute flag that most methods consult.
    /// </summary>
    public BattleFieldInterface manager;
    Image hpBar, mpBar;
    Image roleImg, npcImg;    
    Text roleName, hpValText, guildName;
    FlyText flyTextNode;
    
    /// <summary>
    /// Set by InitBattleState and reset to 0 by Dead; RoleUid reports it, so a pooled, dead
    /// instance answers 0.
    /// </summary>
    private long battleRoleUid;

    static Color otherRole = UtilsExtend.HexToColor("1C96D4ff");
    /// <summary>
    /// Parking spot far off-screen, where a killed role waits before it goes back to the pool.
    /// </summary>
    static Vector3 outSidePosition = Vector3.one * 999999;

    static Vector3 dmgPunchScale = Vector3.one * 0.2f;
    static Color cureColor = UtilsExtend.HexToColor("00FF24FF");
    
    static Color playerCriticalColor = UtilsExtend.HexToColor("FF0080FF");
    static Color playerDamgeColor = UtilsExtend.HexToColor("FFEC9CFF");
    
    static Color monsterDamageColor = UtilsExtend.HexToColor("ed9e5d");
    static Color monsterCriticalDamageColor = UtilsExtend.HexToColor("FF1A30");
    public static bool skilleffect = true;

    
    /// <summary>
    /// Guard so the child lookups run once per instance, even when the pooled object is set up many
    /// times.
    /// </summary>
    bool load_;
    void initAll()
    {
        if (load_)
        {
            return;
        }

        load_ = true;
        
        npcImg = Utils.Find<Image>(transform, "Npc");
        npcImg.gameObject.SetActive(false);
        
        flyTextNode = transform.GetComponent<FlyText>();
        // Reads manager here, so SetManager must come before the first InitHUD or NpcRole.
        flyTextNode.parent = manager.Transform();
        flyTextNode.textPrefab = ResourcesLoader.LoadPrefab("battle/battle_hit");

        roleName = Utils.Find<Text>(transform, "roleName");
        hpBar = Utils.Find<Image>(transform, "hp/bar");
        mpBar = Utils.Find<Image>(transform, "mp/bar");
        hpValText = Utils.Find<Text>(transform, "hp/Text");
        roleImg = Utils.Find<Image>(transform, "role");
        guildName = Utils.Find<Text>(transform, "guild");
    }
    
    
    /// <summary>
    /// Also repairs the floating text parent when the manager changes after initAll already ran;
    /// before that, initAll takes the parent from the new manager.
    /// </summary>
    public void SetManager(BattleFieldInterface m)
    {
        this.manager = m;
        if (this.flyTextNode != null)
        {
            this.flyTextNode.parent = this.manager.Transform();    
        }
    }

    

    static Vector3 scaleValue = Vector3.one * 1.1f;
    [NonSerialized] public LogicSer.SpawnRole roleNetBean;
    private Sprite lastSp;
    private Color lastColor;
    private Color lastRoleColor;
    /// <summary>
    /// lastSp doubles as the flag that an appearance is saved: a second SetSelect(true) keeps the
    /// first saved sprite and colour instead of saving the selection sprite over them.
    /// </summary>
    public void SetSelect(bool set)
    {
        if (set)
        {
            Sprite sp = ResourcesLoader.Load<Sprite>("common_p/select");
            if (lastSp == null)
            {
                lastSp = roleImg.sprite;
                lastColor = roleImg.color;   
            }
            roleImg.sprite = sp;
            roleImg.color = Color.red;
        }
        else
        {
            roleImg.sprite = lastSp;
            roleImg.color = lastColor;
            lastSp = null;
        }
    }

    public void SetBossBelong(bool set)
    {
        
    }
    

    /// <summary>
    /// A null role leaves the widget as it was. Otherwise it records the uid and bean, repaints by
    /// kind, rebinds the click handler and draws the bars.
    /// </summary>
    void InitBattleState(LogicSer.SpawnRole role)
    {
        if (role == null)
        {
            return;
        }
        var curMapCnf = manager.CurMap();
        // On maps of Kind 6 the widget moves to the first sibling, so later siblings are drawn
        // over it.
        if (curMapCnf?.Kind == 6)
        {
            transform.SetAsFirstSibling();
        }

        battleRoleUid = role.Uid;
        roleNetBean = role;
        var info = role.BattleKind;
        
       
        // Pooled instances may still carry a handler from their last role, so the handler is
        // cleared before any new one is bound.
        UtilsExtend.EventCancel(transform);
        FlashRoleKind(info, role.Uid);
        // Clicking selects the target only on PK maps, only for other players' roles, and only
        // when the local GuildId differs from the role's CampType as an int.
        if (curMapCnf != null && curMapCnf.PK && role.Uid != ServerData.GetRoleUid()
                             && ServerData.GetRoleData().GuildId != (int)role.CampType)
        {
            UtilsExtend.OnEvent(transform, EventTriggerType.PointerClick, _ =>
            {
                // Without PkPunish the select request goes out at once; with it, a confirm dialog
                // must be accepted first. Either way the manager marks the target only when the
                // server's response arrives.
                if (!curMapCnf.PkPunish)
                {
                    LogicService.GetInstance().net.SendAndListen<LogicSer.ReqSelectTarget, LogicSer.ResSelectTarget>(
                        LogicSer.MsgId.SelectTarget, req => { req.TargetUid = role.Uid; }, res =>
                        {
                            manager.SetSelcetTarget(this);
                        });    
                    return;
                }

                ExtentOfTips.Confirm($"确定强制攻击 {info.RoleName} 吗？", () =>
                {
                    LogicService.GetInstance().net.SendAndListen<LogicSer.ReqSelectTarget, LogicSer.ResSelectTarget>(
                        LogicSer.MsgId.SelectTarget, req => { req.TargetUid = role.Uid; }, res =>
                        {
                            manager.SetSelcetTarget(this);
                        });    
                }, null);
            });
        }
        
        // Raw values first; FlashRoleStateBar then redraws them with the map's rules and updates
        // the top bar for the local player.
        ShowState(role.Hp, role.MaxHp, role.Mp, role.MaxMp);

        FlashRoleStateBar();
    }

    /// <summary>
    /// Resets the guild line, then paints by RoleKind. Monsters take their frame, name colour,
    /// spawn sound and summoner line from the Monster config. Players take a black frame tinted by
    /// their relation to the local account.
    /// </summary>
    public void FlashRoleKind(LogicSer.RoleBaseInfo info, long uid)
    {
        UtilsExtend.EventCancel(transform);
        guildName.text = "";
        // Monster config is keyed by MonId; the name colour comes from Extend.StarColor of
        // MonLevel and the frame sprite from the Border atlas entry.
        if (info.RoleKind == LogicSer.RoleKind.RoleTypeMonster)
        {
            var conf = extendOfConfig.GetConfigById<PlanTable.Monster>(info.MonId);
            
            if (conf != null)
            {
                var col = Extend.StarColor(conf.MonLevel);

                roleImg.color = Color.white;
                roleImg.sprite = ResourcesLoader.LoadAtlasSprite("common_p/staticFrame", conf.Border);

                if (!string.IsNullOrEmpty(conf.MoSound))
                {
                    ResourcesLoader.Load<AudioClip>("sound_p/mon/"+conf.MoSound, clip =>
                    {
                        PlaySound(clip);
                    });
                }

                // The summoner's name, when present, shows in green on the guild line.
                SetRoleName(conf.Name.replaceAllDigt(), col);
                guildName.text = string.IsNullOrEmpty(info.SummonPersonName) ? "" : info.SummonPersonName.ColorText("green");
            }
            else
            {
                if (info == null)
                {
                    SetRoleName("未知怪物", Color.white);
                }
                else
                {
                    SetRoleName(info.RoleName, Color.magenta);    
                }
                
            }
        }

        if (info.RoleKind == LogicSer.RoleKind.RoleTypePc)
        {
            // A ForceId of 0 leaves the guild line empty; any other id shows that force's
            // configured name in magenta.
            if (info.ForceId != 0)
            {
                var gui = extendOfConfig.GetConfigById<PlanTable.ForceInfo>(info.ForceId);
                guildName.text =gui.Name.ColorText("magenta");    
            }
           
            roleImg.sprite = ResourcesLoader.LoadAtlasSprite("common_p/staticFrame", "black");
            
            // The local player's own frame stays white. Others start with otherRole.
            if (uid == ServerData.GetRoleUid())
            {
                roleImg.color = Color.white;
            }
            else
            {
                       
                LogicSer.AccountInfo account = ServerData.GetRoleData();
                roleImg.color = BattleRole.otherRole;
                        
                var curMapCnf = manager.CurMap();
                if (curMapCnf != null)
                {
                    // On maps of Kind 1 or 3, others turn yellow when the local account has a
                    // guild name and shares their ForceId, and red otherwise.
                    if (curMapCnf.Kind == 1 || curMapCnf.Kind == 3)
                    {
                        if (account.GuildName != null && account.ForceId == info.ForceId)
                        {
                            roleImg.color = Color.yellow;
                        }
                        else
                        {
                            roleImg.color = Color.red;
                        }
                    
                    }    
                }
            
                // The Red flag wins over every colour chosen above.
                if (info.Red)
                {
                    roleImg.color = Color.red;   
                }
            }

            // A CloneBelong value adds a second, green line under the name.
            if (string.IsNullOrEmpty(info.CloneBelong))
            {
                SetRoleName((info.RoleName??""), Color.black);        
            }
            else
            {
                SetRoleName(info.RoleName + "\n" + info.CloneBelong.ColorText("green"), Color.black);        
            }
        }
    }

    /// <summary>
    /// One-shot callbacks: Dead runs each and then clears the list, so a reused instance starts
    /// empty.
    /// </summary>
    [NonSerialized] public List<Action> deadInvoker = new List<Action>();
    /// <summary>
    /// With leaveMap a player role gets a teleport sound and effect, and the widget goes straight
    /// back to the pool. Otherwise it flashes red in 0.1 s, parks off-screen and returns to the
    /// pool after UIManager.NewTask's delay of 1000. In both cases the uid is then removed from the
    /// manager and the callbacks run.
    /// </summary>
    public void Dead(bool leaveMap)
    {
        if (leaveMap)
        {
            if (this.roleNetBean != null)
            {
                if (this.roleNetBean.BattleKind.RoleKind == LogicSer.RoleKind.RoleTypePc)
                {
                    ResourcesLoader.Load<AudioClip>("sound_p/传送地图", clip =>
                    {
                        PlaySound(clip);    
                    });
                    manager.SkillHitEffect("瞬息移动", this.transform.localPosition);    
                }
            }
            
            manager.PutInRolePool(this);
        }
        else
        {
            Tween colorTween = null;
            colorTween = roleImg.DOColor(Color.red, 0.1f).SetRecyclable().OnComplete(() =>
            {
                colorTween?.Kill();
                this.transform.position = outSidePosition;
                UIManager.NewTask(1000, () =>
                {
                    roleImg.color = Color.white;
                    // Colour is restored just before pooling, so the next role does not inherit
                    // the red tint.
                    manager.PutInRolePool(this);    
                });
                
            });

            if (this.roleNetBean != null)
            {
                if (this.roleNetBean.BattleKind.RoleKind == LogicSer.RoleKind.RoleTypePc)
                {
                    ResourcesLoader.Load<AudioClip>("sound_p/杀别人", clip =>
                    {
                        PlaySound(clip);    
                    });   
                }
            }
        }
           

        // Without a bean no uid is removed and deadInvoker is neither run nor cleared.
        if (roleNetBean == null)
        {
            return;
        }
        manager.RemoveBattleByUid(roleNetBean.Uid);
        
        battleRoleUid = 0;

        foreach (var action in deadInvoker)
        {
            action?.Invoke();
        }
        deadInvoker.Clear();
    }

    public long RoleUid()
    {
        return battleRoleUid;
    }

    /// <summary>
    /// ForceId of the current bean; 0 when none is set.
    /// </summary>
    public int RoleGuild()
    {
        if (roleNetBean == null)
        {
            return 0;
        }
        
        return roleNetBean.BattleKind.ForceId;
    }
    
    /// <summary>
    /// The HP bar fill is hp/hpMax as a float: hp 30 and hpMax 120 give 0.25 and the text "30/120".
    /// An mpMax of 0 or below hides the whole MP group, not just its fill.
    /// </summary>
    public void ShowState(int hp, int hpMax, int mp, int mpMax)
    {
        float hpFloat = (float)hp / hpMax;
        hpValText.text = string.Format("{0}/{1}",hp, hpMax);
        hpBar.fillAmount = hpFloat;

        if (mpMax > 0)
        {
            mpBar.transform.parent.gameObject.SetActive(true);
            var mpFloat = (float)mp / mpMax;
            mpBar.fillAmount = mpFloat;    
        }
        else
        {
            
            mpBar.transform.parent.gameObject.SetActive(false);
        }

        
    }

    public void SetRoleName(string roleName, Color color)
    {
        this.roleName.text = roleName;
        this.roleName.color = color;
    }

    /// <summary>
    /// Kills any NPC colour loop left over from an earlier use before setting up as a combatant.
    /// </summary>
    public void InitHUD(LogicSer.SpawnRole role)
    {        
        initAll();
        npcImg.gameObject.SetActive(false);
        blendableColor?.Kill();
        InitBattleState(role);
    }
    
    /// <summary>
    /// Draws a city NPC: on top of its siblings, a yellow blend looping forever, a full HP bar with
    /// MP hidden, and a click that opens the page matching npc.Function. Values outside 1 to 7 do
    /// nothing.
    /// </summary>
    public void NpcRole(PlanTable.CityNpc npc)
    {
        initAll();
        npcImg.gameObject.SetActive(true);
        blendableColor?.Kill();

        transform.SetAsLastSibling();
        UtilsExtend.EventCancel(transform);

        guildName.text = "";
        roleImg.sprite = ResourcesLoader.LoadAtlasSprite("common_p/staticFrame", "black");
        // Stored so that the next InitHUD or NpcRole on this pooled object can kill the endless
        // loop.
        blendableColor = roleImg.DOBlendableColor(Color.yellow, 10).SetLoops(-1);
        SetRoleName(npc.NpcName ?? "", Color.magenta);
        ShowState(1,1, 0, 0);

        var second = SecondPageManager.GetInstance();
        UtilsExtend.EventCancel (this.transform);    
        UtilsExtend.OnEvent (this.transform, EventTriggerType.PointerClick, (data) => {
            switch (npc.Function) {
                default:
                    break;
                case 1://仓库
                    second.OpenInSecondPage (SecondPageManager.PageType.StoragePage,true);  
                    break;
                case 2://商店
                    second.OpenInSecondPage (SecondPageManager.PageType.ShopPage,true);  
                    break;
                case 3: //精炼
                    second.OpenInSecondPage (SecondPageManager.PageType.EquipRefinePage,true); 
                    break;
                case 4: //装备栏位
                    second.OpenInSecondPage (SecondPageManager.PageType.EquipSlotPage,true); 
                    break;
                case 5: //解锁栏位
                    second.OpenInSecondPage (SecondPageManager.PageType.EquipUnlock,true); 
                    break;
                case 6: //兵符精炼
                    second.OpenInSecondPage (SecondPageManager.PageType.RunePage,true); 
                    break;
                case 7: //时装合成
                    second.OpenInSecondPage(SecondPageManager.PageType.FashionPage, true);
                    break;
            }
        });
    }
    
    /// <summary>
    /// On maps of Kind 3 the bars show integer percents: Hp 450 of MaxHp 1200 gives 450*100/1200 =
    /// 37, shown as "37/100". A max of 0 leaves that bar at 0. Other maps show raw values. The
    /// local player's raw values always go to the top bar.
    /// </summary>
    public void FlashRoleStateBar()
    {
        if (roleNetBean != null)
        {
            if (manager.CurMap()?.Kind == 3)
            {
                int mpFinal = 0;
                int hpFinal = 0;
                if (roleNetBean.MaxHp != 0)
                {
                    hpFinal = roleNetBean.Hp * 100 / roleNetBean.MaxHp;
                }

                if (roleNetBean.MaxMp != 0)
                {
                    mpFinal =  roleNetBean.Mp * 100 / roleNetBean.MaxMp;
                }
                
                ShowState(hpFinal, 100, mpFinal, 100);    
            }
            else
            {
                ShowState(roleNetBean.Hp, roleNetBean.MaxHp, roleNetBean.Mp, roleNetBean.MaxMp);   
            }
            
        }

        if (roleNetBean != null && roleNetBean.Uid == ServerData.GetRoleUid())
        {
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).SetHpMp(roleNetBean.Hp, roleNetBean.MaxHp, roleNetBean.Mp,
                roleNetBean.MaxMp);

      
        }
    }
    /// <summary>
    /// Only updates the bean; the bar changes at the next FlashRoleStateBar.
    /// </summary>
    public void FlashMaxHp(int maxHp)
    {
        if(roleNetBean == null)
        {
            return;
        }
        roleNetBean.MaxHp = maxHp;
    }

    /// <summary>
    /// True while a punch tween runs, so rapid hits do not stack scale tweens; the completion
    /// resets the scale to one.
    /// </summary>
    private bool shakeTween;
    public void TakeDmg(int dmg, bool criticl, int curHp)
    {
        if (!shakeTween)
        {
            shakeTween = true;
            Tween punckTween = null;
            punckTween = transform.DOPunchScale(dmgPunchScale, 0.2f, 10, 1).SetRecyclable().OnComplete(() =>
            {
                punckTween?.Kill();
                transform.localScale = Vector3.one;
                shakeTween = false;
            });    
        }
   
        
        // Only monsters with a config row play their hit sound (DcSound); with no bean, conf stays
        // null and nothing plays.
        if (roleNetBean == null || 
            roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeMonster)
        {
            var conf = roleNetBean == null ? null :
                extendOfConfig.GetConfigById<PlanTable.Monster>(roleNetBean.BattleKind.MonId);
            if (conf != null)
            {
                ResourcesLoader.Load<AudioClip>("sound_p/mon/"+conf.DcSound, clip =>
                {
                    PlaySound(clip);
                });
            }
        }
        
        DmgTextFloat(dmg, criticl);
        if (roleNetBean != null)
        {
            // Stores the server's HP without redrawing the bars.
            roleNetBean.Hp = curHp;   
        }
    }

    /// <summary>
    /// Sound callbacks can arrive after an async load, so the active and mute checks run when the
    /// clip is about to play. The source comes from the shared helper at volume 0.3.
    /// </summary>
    void PlaySound(AudioClip clip)
    {
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }

        if (manager.Mute())
        {
            return;
        }
       
        var source = UIManager.taskHelper.GetAudioSource();
        source.clip = clip;
        source.volume = 0.3f;
        source.Play();
    }
    
    public void FlashRoleState(int hp, int mp)
    {
        if (roleNetBean != null)
        {
            roleNetBean.Mp = mp;
            roleNetBean.Hp = hp;
        }
    }

    /// <summary>
    /// A dmg of 0 shows MISS, a critical shows a prefixed line, anything else shows "-dmg".
    /// Monsters use the monster palette and all other roles, including a null bean, use the player
    /// palette. For example, 57 critical on a monster gives "暴击 -57" in monsterCriticalDamageColor.
    /// </summary>
    void DmgTextFloat(int dmg,bool critcal)
    {
        if (dmg == 0)
        {
            FlyText("MISS", roleNetBean?.BattleKind.RoleKind == RoleKind.RoleTypeMonster? monsterDamageColor: playerDamgeColor);   
        }
        else if (critcal)
        {
            FlyText($"暴击 -{dmg}", roleNetBean?.BattleKind.RoleKind == RoleKind.RoleTypeMonster? monsterCriticalDamageColor: playerCriticalColor);
        }
        else
        {
             FlyText($"-{dmg}", roleNetBean?.BattleKind.RoleKind == RoleKind.RoleTypeMonster? monsterDamageColor: playerDamgeColor);
        }
    }

    /// <summary>
    /// HP is stored first; a cure of 0 changes the value but shows no text.
    /// </summary>
    public void TakeCure(int cure, int curHp)
    {
        if (roleNetBean != null)
        {
            roleNetBean.Hp = curHp;
        }

        
        if (cure != 0)
        {
            FlyText($"+{cure}", cureColor);            
        }
    }

    /// <summary>
    /// Only curmp reaches the bean.
    /// </summary>
    public void CostMp(int mp, int curmp)
    {
        if (roleNetBean != null)
        {
            roleNetBean.Mp = curmp;
        }
    }

    /// <summary>
    /// Stores curmp, then shows a blue "+mp" unless mp is 0.
    /// </summary>
    public void AddMp(int mp, int curmp)
    {
        if (roleNetBean != null)
        {
            roleNetBean.Mp = curmp;
        }
        
        if (mp == 0)
        {
            return;
        }
        FlyText($"+{mp}", Color.blue);        
    }

    /// <summary>
    /// Any id other than 1 plays the Magic config's sound. A missing row logs the id and an empty
    /// Sound plays nothing. Id 1 is the basic attack: a monster plays its AtkSound, falling back to
    /// a fixed skill clip when it has no bean or config row, and any other role plays its own fixed
    /// clip.
    /// </summary>
    public void PlaySkillSound(int skillId)
    {
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }

        if (skillId != 1)
        {
                var magic = extendOfConfig.GetConfigById<PlanTable.Magic>(skillId);
                if (magic == null)
                {
                    Debug.LogError(skillId);
                }
                else
                {
                    if (magic.Sound != "")
                    {
                        ResourcesLoader.Load<AudioClip>("sound_p/skill/"+magic.Sound, clip =>
                        {
                            PlaySound(clip);
                        });    
                    }
                }
            
            return;
        }

        if (roleNetBean == null || 
            roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeMonster)
        {
            var conf = roleNetBean == null ? null : extendOfConfig.GetConfigById<PlanTable.Monster>(roleNetBean.BattleKind.MonId);
            if (conf == null)
            {
                ResourcesLoader.Load<AudioClip>("sound_p/skill/12011", clip =>
                {
                    PlaySound(clip);
                });
            }
            else
            {
                ResourcesLoader.Load<AudioClip>("sound_p/mon/"+conf.AtkSound, clip =>
                {
                    PlaySound(clip);
                });   
            }
            
        }
        else
        {
            ResourcesLoader.Load<AudioClip>("sound_p/skill/普攻", clip =>
            {
                PlaySound(clip);
            });
        }
    }
    
    /// <summary>
    /// Tweens to the manager's local position for the grid X/Y over 0.5 s. The bean's Location
    /// changes at once, so MoveToTarget already uses the destination while the tween runs. Needs a
    /// non-null bean.
    /// </summary>
    public void MakeMoving(LogicSer.Position position)
    {
        Vector3 post = manager.GetPostionByXY(position.X, position.Y);
        Tween moveTween = null;
        moveTween = transform.DOLocalMove(post, 0.5f).SetEase(Ease.OutSine).SetRecyclable().OnComplete(() =>
        {
            moveTween?.Kill();
        });
        roleNetBean.Location = position;
    }

    /// <summary>
    /// A lunge of 20 units toward the target in 0.1 s, then a 0.1 s return. Home is worked out from
    /// the bean's Location, not the current transform. afterCall fires at the lunge's peak, as the
    /// return starts. Example: home (0,0) and target (100,0) lunge to (20,0).
    /// </summary>
    public void MoveToTarget(BattleRole target, Action afterCall)
    {
        Vector3 myPosition = manager.GetPostionByXY(roleNetBean.Location.X, roleNetBean.Location.Y);    
        Vector3 reverse = target.transform.localPosition;
        Vector3 toPositionBack = myPosition + (reverse - myPosition).normalized * 20;

        Tween moveTween = null;
        moveTween = transform.DOLocalMove(toPositionBack, 0.1f).SetEase(Ease.OutSine).SetRecyclable().OnComplete(() =>
        {
            moveTween?.Kill();
            this.transform.DOLocalMove(myPosition, 0.1f).SetEase(Ease.OutSine);
            afterCall.Invoke();
        });
    }

    /// <summary>
    /// One cyan line per entry in EffectBuff: "-DmgPer", or an empty line when DmgPer is 0. HP is
    /// then set to HpCur without a redraw.
    /// </summary>
    public void BuffEffect(LogicSer.BattleDamage dmg)
    {
        int count = dmg.EffectBuff.Count;
        for (int i = 0; i < count; i++)
        {
            var buff = dmg.EffectBuff[i];
            FlyText(buff.DmgPer != 0? "-"+buff.DmgPer: "", Color.cyan);
        }

        if (roleNetBean != null)
        {
            roleNetBean.Hp = dmg.HpCur;    
        }
    }
    
    /// <summary>
    /// For each entry in EffectBuff, asks the manager to play the Buff config's effect on this
    /// role, passing the entry's Long value.
    /// </summary>
    public void BuffEffectPlay(LogicSer.BattleDamage dmg)
    {
        int count = dmg.EffectBuff.Count;
        for (int i = 0; i < count; i++)
        {
            var buff = dmg.EffectBuff[i];
            var config = extendOfConfig.GetConfigById<PlanTable.Buff>(buff.Id);
            
            manager.SkillBuffEffect(config, buff.Long, this);
        }
    }
    
    /// <summary>
    /// Same as BuffEffectPlay but walks SelfBuff.
    /// </summary>
    public void BuffSelfEffect(LogicSer.BattleDamage dmg)
    {
        int count = dmg.SelfBuff.Count;
        for (int i = 0; i < count; i++)
        {
            var buff = dmg.SelfBuff[i];
            var config = extendOfConfig.GetConfigById<PlanTable.Buff>(buff.Id);
            
            manager.SkillBuffEffect(config, buff.Long, this);
        }
    }

    /// <summary>
    /// Muting the field hides the floating text as well as the sounds; the dmgText option can turn
    /// the text off on its own.
    /// </summary>
    public void FlyText(string line, Color color)
    {
        if (!OptionPage.dmgText)
        {
            return;
        }
        if (manager.Mute())
        {
            return;
        }
        flyTextNode.TextFly(line,  color);    
    }

    /// <summary>
    /// NPC colour loop tween; see NpcRole.
    /// </summary>
    private Tween blendableColor;
}
