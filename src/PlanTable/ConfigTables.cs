/*
 * Declares the row types of the configuration tables as ConfigBase subclasses holding public
 * fields and no behavior. ConfigManager finds each table by typeof(T).Name, so each class name
 * here must equal the key its table is stored under, and renaming a class changes which table it
 * reads. Rows are kept as ConfigBase and cast back to these types on every lookup.
 */
using System.Collections.Generic;

namespace PlanTable
{
    /// <summary>
    /// 成就
    /// </summary>
    public class Achieve : ConfigBase
    {
        public string AchieveIcon;
        public string AchieveName;
        public string CompleteDesc;
        /// <summary>
        /// Declared long rather than int, so it can hold values above int.MaxValue (2,147,483,647);
        /// reading it into an int needs an explicit cast that can lose the high part.
        /// </summary>
        public long Count;
        public int Group;
        public int NeedLevel;
        /// <summary>
        /// Each list entry is a single string; this class imposes no format on the entries, so code
        /// reading them must split or parse them itself.
        /// </summary>
        public List<string> RewardAttribute;
        public string Type;
    }

    /// <summary>
    /// 全身强化等级
    /// </summary>
    public class BlacksmithLevel : ConfigBase
    {
        public int Level;
        public List<string> RewardAttribute;
    }

    /// <summary>
    /// 状态
    /// </summary>
    public class Buff : ConfigBase
    {
        public string Name;
        public string effectId;
    }

    /// <summary>
    /// 宝箱
    /// </summary>
    public class Chest : ConfigBase
    {
        /// <summary>
        /// Group is the only field declared here; anything else on a Chest row comes from
        /// ConfigBase.
        /// </summary>
        public int Group;
    }

    /// <summary>
    /// 主城NPC
    /// </summary>
    public class CityNpc : ConfigBase
    {
        public int CityType;
        public string Coordinate;
        public int Function;
        public string NpcName;
    }

    /// <summary>
    /// 装备图鉴
    /// </summary>
    public class Collect : ConfigBase
    {
        public List<string> EquipNeeds;
        public string Itemname;
        public int JobClass;
        public int LevelNeed;
        /// <summary>
        /// Reward0 through Reward5 are six separate fields rather than an array, so code that picks
        /// a reward by index has to map the index to the field itself.
        /// </summary>
        public List<string> Reward0;
        public List<string> Reward1;
        public List<string> Reward2;
        public List<string> Reward3;
        public List<string> Reward4;
        public List<string> Reward5;
    }

    /// <summary>
    /// 装备栏位强化
    /// </summary>
    public class EquipSlotStrength : ConfigBase
    {
        public int Attribute;
        public string Item;
        public int NeedGold;
        public List<string> RewardAttribute;
    }

    /// <summary>
    /// 外观
    /// </summary>
    public class Exterior : ConfigBase
    {
        public List<string> Attribute1;
        public string Effects;
        public string Name;
        public int Type1;
    }

    /// <summary>
    /// 势力
    /// </summary>
    public class ForceInfo : ConfigBase
    {
        public string Desc;
        public string Icon;
        public int Member;
        public string Name;
        public int NeedLevel;
        public string XY;
    }

    /// <summary>
    /// 势力职位
    /// </summary>
    public class ForceJob : ConfigBase
    {
        public List<string> Attribute;
        public int Before;
        public string Name;
        public int NeedBattle;
    }

    /// <summary>
    /// 势力等级
    /// </summary>
    public class ForceLevel : ConfigBase
    {
        public List<string> Attribute;
        /// <summary>
        /// Long for the same range reason as Achieve.Count.
        /// </summary>
        public long Exp;
    }

    /// <summary>
    /// 边框
    /// </summary>
    public class Frames : ConfigBase
    {
        /// <summary>
        /// Frames declares the same fields as Wing apart from style1, but as separate classes they
        /// are stored and looked up under separate keys, "Frames" and "Wing", so data for one is
        /// never returned for the other.
        /// </summary>
        public bool Breach;
        public int Exp;
        public string WingName;
        public string WingNeed;
        public List<string> attribute;
        public string stage;
        public int style;
    }

    /// <summary>
    /// 全局配置
    /// </summary>
    public class Global : ConfigBase
    {
        /// <summary>
        /// ConfigManager.GetGlobalData reads only the row with key 1 of this table, so values
        /// placed on any other row are not returned by it.
        /// </summary>
        public string AppraisalNeed;
        public int EquipSlotMaterial;
        public int FrameItem;
        public string LotterGoodNeed;
        public string LotterNeed;
        public string RefineNeed;
        public int Resurrection;
        public int WingItem1;
    }

    /// <summary>
    /// 商店
    /// </summary>
    public class GroceryStore : ConfigBase
    {
        public string GoodsInfo;
        public int Max;
        public int Maxforever;
        public int Type;
    }

    /// <summary>
    /// 地图
    /// </summary>
    public class Instance : ConfigBase
    {
        /// <summary>
        /// This class shares its name with ConfigManager.Instance() and ConfigData.Instance();
        /// inside ConfigManager a call written Instance() binds to the method, while the table key
        /// for these rows is the string "Instance".
        /// </summary>
        public int AtkForce;
        public List<string> EnterClock;
        public int EnterMinLv;
        public List<string> EnterNeed;
        public int EnterTimeLimit;
        public int Grouping;
        public int Kind;
        public int MapDmgDesc;
        public int MapRoleLimit;
        public string Monster;
        public string Name;
        public bool PK;
        public int PkDrop;
        public int PkPointPer;
        public bool PkPunish;
        public int Resurrection;
        public string Shows;
    }

    /// <summary>
    /// 物品
    /// </summary>
    public class Item : ConfigBase
    {
        /// <summary>
        /// GetItemByName compares against this field exactly, so spelling, case and spaces must
        /// match, and a repeated Name can be reached by name only through the first row enumerated.
        /// </summary>
        public string Name;
        public int StdMode;
        public string Looks;
        public string JobImg;
        public int Stars;
        public int NeedLevel;
        public int Dc;
        public int Dc2;
        public int Mc;
        public int Mc2;
        public int Sc;
        public int Sc2;
        public int Ac;
        public int Ac2;
        public int Mac;
        public int Mac2;
        public List<string> Property;
        public int DurMax;
        public string Shape;
        public int Price1;
        public int Price2;
        public int Price3;
        public int Price4;
        public bool Stock;
        public int StockNum;
        public int StockMin;
        public string ItemInfo;
    }

    /// <summary>
    /// 炼神
    /// </summary>
    public class Lianshen : ConfigBase
    {
        public int Attack;
        public int Consume;
        public int Critical;
        public int Defense;
        public int Hp;
        public int MP;
        public int MaDef;
        public int Magic;
        public string Name;
        public int Taoist;
    }

    /// <summary>
    /// 技能
    /// </summary>
    public class Magic : ConfigBase
    {
        public string MagName;
        public string Icin;
        public string Frame;
        public string Info;
        public int SkillType;
        public int SkillTypeVal;
        public int EffectType;
        public int CostMp;
        public int Delay;
        public int CastRange;
        public int Hurt1;
        public int Power;
        public int FixHurt;
        public int FixPower;
        public string Atfirst;
        public string FlyEffect;
        public string HitEffect;
        public string CastRangeEffect;
        public string Sound;
        public int Upgrade;
        public List<string> Needitem;
    }

    /// <summary>
    /// 主线任务
    /// </summary>
    public class MainLineTask : ConfigBase
    {
        public string NeeTitle;
        public string Info;
    }

    /// <summary>
    /// 怪物
    /// </summary>
    public class Monster : ConfigBase
    {
        public string AtkSound;
        public string Border;
        public string DcSound;
        public string MoSound;
        public int MonLevel;
        public string Name;
        /// <summary>
        /// A List&lt;int&gt;, unlike the List&lt;string&gt; fields in the other tables, so its
        /// entries are already numbers.
        /// </summary>
        public List<int> Skill;
    }

    /// <summary>
    /// 背包格子解锁
    /// </summary>
    public class PackageSlotUnlock : ConfigBase
    {
        public bool Advert;
        public int Backpacks;
        public string Cost1;
        public string Cost2;
    }

    /// <summary>
    /// 天关
    /// </summary>
    public class Pagoda : ConfigBase
    {
        public string MonName;
        public int MonHp;
        public int MonRecovery;
        public int Attack1;
        public int Defense;
        /// <summary>
        /// Pagoda names its drop list Dropped while Yaota names its list DropItem, although the two
        /// share MonName, MonHp, MonRecovery, Attack1 and Defense; code handling both must read
        /// each list by its own field name.
        /// </summary>
        public List<string> Dropped;
    }

    /// <summary>
    /// 区域
    /// </summary>
    public class Region : ConfigBase
    {
        public int Ability;
        public string Image;
        public string Name;
        public int NeedLv;
        public string Shows2;
        public int Type;
    }

    /// <summary>
    /// 回收
    /// </summary>
    public class Retrieve : ConfigBase
    {
        public int BestType;
        public List<string> ItemValue;
        public int Ratios;
        public int TypeGroup;
    }

    /// <summary>
    /// 灵石
    /// </summary>
    public class Runes : ConfigBase
    {
        public int Group;
        public List<string> NeedItem;
        public int Needlevel;
        public int RunesId;
    }

    /// <summary>
    /// 灵石技能
    /// </summary>
    public class RunesSkill : ConfigBase
    {
        public List<string> Attribute;
        public string Icon;
        public int Rulevel;
        public string SkillTxt;
        public string SkillUnlock;
        public int Type;
    }

    /// <summary>
    /// 开服七天
    /// </summary>
    public class Sevenday : ConfigBase
    {
        public List<string> Reward;
    }

    /// <summary>
    /// 签到
    /// </summary>
    public class Sign : ConfigBase
    {
        public string Reward;
    }

    /// <summary>
    /// 系统解锁
    /// </summary>
    public class SystemUnlock : ConfigBase
    {
        public string Name;
        public string Content;
        public string Descriptive;
        public string UnlockIcon;
        public int OpenCross;
    }

    /// <summary>
    /// 日常周常任务
    /// </summary>
    public class Task : ConfigBase
    {
        /// <summary>
        /// Inside namespace PlanTable an unqualified Task refers to this class before any type
        /// brought in by a using directive, so code here that means System.Threading.Tasks.Task
        /// must qualify it.
        /// </summary>
        public string Icon;
        public int Point;
        public int RequireCount;
        public List<string> RewardItem;
        /// <summary>
        /// An int here, while TujianShow.Sign is a string and Sign is also a table class; the same
        /// name does not imply the same type or table.
        /// </summary>
        public int Sign;
        public string TaskDes;
        public string TaskName;
        public int TaskRequire;
        public int TaskType;
    }

    /// <summary>
    /// 怪物图鉴
    /// </summary>
    public class TujianShow : ConfigBase
    {
        public int AtlasIntegral;
        public List<string> MonName;
        public int Needlevel;
        public List<string> RewardAttribute;
        public string ShowName;
        public string Sign;
    }

    /// <summary>
    /// 人物等级
    /// </summary>
    public class Upgrade : ConfigBase
    {
        /// <summary>
        /// Upgrade and YuanShenLevelCnf declare identical field lists, yet they are separate tables
        /// under separate keys, and a change to one class's fields does not carry over to the
        /// other.
        /// </summary>
        public long exp;
        public int Hp;
        public int MP;
        public int Attack;
        public int Attack1;
        public int Magic;
        public int Magic1;
        public int Taoist;
        public int Taoist1;
        public int Defense;
        public int Defense1;
        public int MaDef;
        public int MaDef1;
        public int Accurate;
        public int Resistance;
    }

    /// <summary>
    /// 战令
    /// </summary>
    public class Warorder : ConfigBase
    {
        public string Reward1;
        public List<string> Reward2;
        public int WarExp;
    }

    /// <summary>
    /// 理财
    /// </summary>
    public class Wealth : ConfigBase
    {
        public int Needlevel;
        public List<string> Reward;
    }

    /// <summary>
    /// 羽翼
    /// </summary>
    public class Wing : ConfigBase
    {
        public bool Breach;
        public int Exp;
        public string WingName;
        public string WingNeed;
        public List<string> attribute;
        public string stage;
        public int style;
        public int style1;
    }

    /// <summary>
    /// 卧龙山庄关卡
    /// </summary>
    public class WlszRefresh : ConfigBase
    {
        public List<string> Dropped;
        public List<string> Dropped1;
        public List<string> MonDot;
    }

    /// <summary>
    /// 卧龙山庄卷轴
    /// </summary>
    public class WlszScroll : ConfigBase
    {
        public List<string> Attribute;
        public string Items;
        public int Level;
        /// <summary>
        /// Field names are case-sensitive, so this lowercase type is a different name from the Type
        /// fields of GroceryStore, Region, RunesSkill and Achieve.
        /// </summary>
        public int type;
    }

    /// <summary>
    /// 九层妖塔
    /// </summary>
    public class Yaota : ConfigBase
    {
        public int Attack1;
        public int Defense;
        public List<string> DropItem;
        public string Droppedlooks;
        public int MonHp;
        public string MonName;
        public int MonQuantity;
        public int MonRecovery;
        public string TaName;
    }

    /// <summary>
    /// 元神铸魂
    /// </summary>
    public class Yszhushen : ConfigBase
    {
        /// <summary>
        /// A single int here, while Runes.NeedItem is a List&lt;string&gt;; fields with the same
        /// name do not share a type across tables.
        /// </summary>
        public int NeedItem;
    }

    /// <summary>
    /// 元神等级
    /// </summary>
    public class YuanShenLevelCnf : ConfigBase
    {
        /// <summary>
        /// Long, matching Upgrade.exp, so values above int.MaxValue fit without overflow.
        /// </summary>
        public long exp;
        public int Hp;
        public int MP;
        public int Attack;
        public int Attack1;
        public int Magic;
        public int Magic1;
        public int Taoist;
        public int Taoist1;
        public int Defense;
        public int Defense1;
        public int MaDef;
        public int MaDef1;
        public int Accurate;
        public int Resistance;
    }
}
