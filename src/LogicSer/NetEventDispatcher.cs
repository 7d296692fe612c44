namespace LogicSer
{
    public enum MsgId
    {
        All  = 0,                           //所有
        Login = 2000,                       //登录
        CreateNewRole = 2001,               //创建新的角色
        EnterGame = 2002,                   //进入游戏
        BookStoreData = 2003,               //
        UsedItem = 2004,                    //物品
        EquipItem = 2005,                   //装备装备
        ShopData = 2006,                    //商店数据
        BuyShopItem = 2007,                 //购买商店物品
        OpenSkillPanel = 2008,              //打开技能面板
        SetSkillOnPos = 209,                //设置技能
        BuyGameLiCai = 2010,                //购买游戏礼包
        TakeGameLiCaiReward = 2011,         //领取游戏礼包奖励
        RanKList = 2012,                    //排名列表
        CdKeyReward = 2013,                 //CDkey奖励
        TakeItemFormStorage = 2014,         //从仓库取道具
        InsertItemToStorage = 2015,         //往仓库存物品
        GetStorageData = 2016,              //获取仓库数据
        StrengthEquipSlot = 2017,           //强化装备
        AutoGameOption = 2018,              //自动游戏选项
        LevelUpSkill = 2019,                //技能升级
        AlterGuildBulletin = 2020,          //更改行会公告
        SendGameLineNotice = 2021,          //发送游戏行公告
        BuyRongYaoZhanLing = 2022,          //购买荣耀战令
        TakeZhanLingReward = 2023,          //领取战令奖励
        InputCheckLineString = 2024,        //输入校验字符串
        TujianData = 2025,                  //图鉴数据
        TujianRewardTake = 2026,            //领取图鉴奖励
        AchievementData = 2027,             //成就数据
        TakeAchievementReward = 2028,       //领取成就奖励
        UnlockPackageStorageCount = 2029,   //解锁包裹
        TakeRedProfit = 2030,               //领取红利
        GuildPage = 2031,                   //公会界面
        GuildReward = 2032,                 //公会奖励
        GuildRequest = 2033,                //公会请求
        GuildRequestOption = 2034,          //公会请求操作
        GuildDelPerson = 2035,              //公会去除玩家
        GuildCreateGuild = 2036,            //公会创建
        GuildSetOfficer = 2037,             //公会设置职位
        GuildList = 2038,                   //公会列表
        GuildLeaveGuild = 2039,             //公会离开
        GuildSetEnterMinLevel = 2040,       //公会入会条件设置
        GuildJoinGongCheng = 2041,          //公会加入飓风
        GuildLookGongCheng = 2042,          //公会洞察
        StonePutOn = 2043,                  //镶嵌宝石
        StoneCombine = 2044,                //合成宝石
        StoneTakeOff = 2045,                //卸下宝石
        LevelUpFashion = 2046,              //祝福信物
        YaoTaBattleEnter = 2047,            //妖塔战斗进入
        YaoTaResetTower = 2048,             //重置妖塔
        AlterName = 2049,                   //修改名字
        SelectTarget = 2050,                //选择目标
        WoLongBattleUp = 2051,              //卧龙战斗上传
        WoLongBattleEnter = 2052,           //卧龙战斗进入
        TakeWLFiveStageReward = 2053,       //领取卧龙战斗5个阶段奖励

        OfflineReward = 2054,               //离线奖励
        DailyTaskList = 2055,               //每日任务列表
        TakeDailyTaskReward = 2056,         //领取每日任务奖励

        GameRecycleAdInCreaseTime = 2057,   //游戏回收增加时间
        GameRecycleReset = 2058,            //游戏回收重置
        GameCommonData = 2059,              //游戏简单数据
        TianGuanBattle = 2060,              //天关战斗
        GameInstanceEnterMap = 2061,        //副本进入地图
        SignDay = 2062,                     //签到
        SevenDayRewardTake = 2063,          //七天领取奖励
        WatchAd = 2064,                     //观看影像
        EquipCollectionInfo = 2065,         //装备收集信息
        PutEquipOn = 2066,                  //佩戴装备
        EquipRefine = 2067,                 //装备精炼
        EquipUnlock = 2068,                 //技能解锁
        BattleQuickDrug = 2069,             //战斗快捷贴药
        ShowShopItemList = 2074,            //显示商店物品列表
        ShopPutItemToSell = 2075,           //商店放物品到出售
        ShopBuyItemFromShop = 2076,         //商店购买物品
        ShopGetBackItemInSell = 2077,       //商店卖出物品
        ShopShowSelfHistory = 2078,         //商店卖出历史
        ShowSelfSellItem = 2079,            //商店卖出的物品
        ShopBuyTreadPointLevel = 2080,      //商店购物升级
        ShopCheckPassword = 2081,           //商店校验密码

        HeroZhuHun = 2091,                  //英雄祝福
        HeroExpLvUp = 2092,                 //英雄经验提升
        HeroWearingEquip = 2093,            //英雄佩戴物品
        HeroSkillSetState = 2094,           //英雄技能状态设置

        ForceEnterOne = 2097,                   //进入阵营    
        ForceLeaveForce = 2098,                 //离开阵营
        ForcePutContributeIn = 2099,            //投入贡献
        ForceBuildForceBuilding = 2100,         //建造阵营建筑
        ForceTakeOnJob = 2201,                  //担任职位
        ForceMapData = 2202,                    //阵营地图数据
        ForceSelfForceData = 2203,              //自身阵营详细数据


        CompleteMainLineTask = 2204,            //完成主线任务


        BeingAtkNotify = 3001,              //被攻击
        EquipListFlashNotify = 3002,        //装备列表改变
        ItemChangeNotify = 3003,            //物品改变
        HongBaoNotify = 3006,               //红包
        AttributeNotify = 3007,             //属性变化
        GuildEnterNotify = 3008,            //公会进行
        GuildRequestNotify = 3009,          //公会请求
        ChargeNotify = 3010,                //充值
        BattleDataNotify = 3011,            //战斗数据
        RecoverNotify = 3012,               //恢复
        ZeroTimeInvokeNotify = 3013,        //零点触发
        BeingKilledNotify = 3014,           //被断杀
        KilledPersonNotify = 3015,          //断杀了人
        GuildBulletinNotify = 3016,          //行会公告
        PkPointNotify = 3017,               //pk点
        GuildTransportNotify = 3018,        //行会转运
        GameLineNoticeNotify = 3019,        //游戏广播
        WorldBossSpawnNotify = 3020,        //世界BOSS生成
        RecycleRateChangeNotify = 3021,     //回收倍率改变


        MapCheckAliveNotify = 3022,         //检查是否存活
        MapAutoKickNotify = 3023,           //地图自动踢人
        BattleRoleMovingNotify = 3024,      //战斗角色移动
        BattleMovingErrorNotify = 3025,     //战斗移动错误
        BattleFieldAutoChangeNotify = 3026, //战斗转为自动
        MainLineTaskNotify = 3027,          //主线任务


        MailList = 600,
        ReadMail = 601,
        DeleteMail = 602,
        TakeRewardMail = 603,


        NewMailNotify = 1699
    }

    //阵营类型
    public enum CampType
    {
        Friend = 0,
        Enemy = -1,
    }
    //抽奖类型
    public enum PickType
    {
        None,                //无
        GoldSinglePick,      //金币单抽 
        GoldTenPick,         //金币十连抽
        DiamondSinglePick,   //钻石单抽
        DiamondTenPick,      //钻石十连抽
    }
    //变化类型  
    public enum ChangeType
    {
        Add,
        Del,
        Cover
    }
    //物品使用类型
    public enum UseType
    {
        None,
        Use,
        Sell,
        Drop,
    }
    //钻石宝石类型
    public enum DiamondStoneType
    {
        None,
        Red,
        Yellow,
        Green,
    }
    //战斗角色类型
    public enum RoleKind        //战斗角色类型
    {             //和 角色表有些 同名  
        RoleTypePerson,         //玩家
        RoleTypeMonster,        //怪物
        RoleTypePc = RoleTypePerson,        //玩家
        RoleTypePeople = RoleTypePerson,    //玩家
    }
    //装备类型
    public enum EquipType
    {
        ItemTypeCLOTHWOMAN,         //女装
        ItemTypeCLOTHMAN,           //男装
        ItemTypeWEAPON,             //武器
        ItemTypeHET,                //头盔
        ItemTypeHAND,               //手镯
        ItemTypeRING,               //戒指
        ItemTypeNECKLACE,           //项链
        ItemTypeMEDAL,              //勋章
        ItemTypeBELT,               //腰带
        ItemTypeSHOES,              //鞋子
        ItemTypeJEWEL,              //宝石
        ItemTypeSHIELD,             //护盾
        ItemTypeMASK,               //面具
        ItemTypeHorseMedal,         //飓风徽章
        ItemTypeDrum,               //战鼓
        ItemTypeRecoverRock,        //回收令牌
        ItemTypeDRUG,               //药品
        ItemTypeBOOK,               //技能书
        ItemTypeSCROLL,             //传送文件
        ItemTypeDurmaxNotItem,      //恢复令
        ItemTypeKuangShi,           //矿石
        ItemTypeRUBBISH   = 999,    //杂物
        ItemTypeAuto = ItemTypeRecoverRock,     //大于它的可堆叠
        ItemTypeHERODEBRIS = ItemTypeDRUG,      //大于等于它的非装备物品
    }
    //装备下标类型
    public enum EquipIndex
    {
        //装备
        NoneEquip,            /// 无
        Cloth = 1,            /// 衣服
        Weapon,               /// 武器
        Shield,               /// 盾牌
        Het,                  /// 头盔
        Mask,                 /// 面具
        HandOne,              /// 手表左
        HandTwo,              /// 手表右
        RingOne,              /// 戒指左
        RingTwo,              /// 戒指右
        NeckLace,             /// 项链
        Medal,                /// 勋章            
        Belt,                 /// 腰带
        Shoes,                /// 鞋子
        Jewel,                /// 宝石
        Drum,                 /// 鼓
        Null = NoneEquip,     /// 未选
    }
    //祝福类型
    public enum FashionType
    {
        None,
        Wings,
        Frame,
    }
    //公会人员身份类型
    public enum GuildPersonType
    {
        Member,
        Officer,
        GuilderFu,
        GuilderPlus,
    }
    //贸易类型
    public enum TradeType
    {
        All,
        Equip,
        Book,
    }
    //插槽开启类型
    public enum UnlockSlotType
    {
        None,
        Ad,       //广告解锁
        Gold,       //金币解锁
        Diamond,    //钻石解锁
    }
    //技能装配位置下标
    public enum SkillOnPosIndex
    {
        One,
        Two,
        Three,
    }
    //游戏购买类型
    public enum GameBuyType
    {
        GoldDiamond,    //金币钻石
        BookStore,      //书店
        PerDayShop,     //每日商店
        GameGift,       //游戏礼包
    }
}
//登录服务器协议ID
namespace LoginSer
{
    public enum MsgId
    {
        EMsgAll = 0,                    //所有

        SDKLogin = 1999,                //SDK 登录

        LoginToSer = 2000,              //登录游戏服务器
        ChooseGameSer = 2001,           //选择游戏服务器
        RegisterNewUser = 2002,         //注册一个新的用户
        ChangePwd = 2003,               //更改密码
        Bulletin = 2004,                //公告


        NewClientNotify = 12000         //帐号在其他地方登陆
    }
}
//世界战斗服务器协议ID
namespace WorldBattle
{
    public enum MsgId
    {
        All = 0,                             //所有

        RegisterBattleServer = 600,          //注册战场服务器

        MoveToPosition = 601,                //战斗角色移动到指定位置
        SkillToTarget = 602,                 //技能指向目标

        RoleMoveNotify = 1600,               //通知角色移动
        RoleDisableNotify = 1601,            //角色不可用广播
        RoleSkillToTargetNotify = 1602,      //技能指向目标
        RoleSpawnNotify = 1603,              //角色复活状态
        MonsterDropNotify = 1604,            //怪物掉落
        RoleBuffDamageNotify = 1605,         //角色Buff掉血

    }
}
//聊天服务器协议ID
namespace Chat
{
    public enum MsgId
    {
        All = 0,                    //所有

        AssignToServer = 500,       //聊天转发广播

        ChangeTroop = 501,          //改变队伍类型 屏蔽其它队伍 或者 接受其它队伍的消息

        Chat = 520,                 //聊天

        PlayerOnlineState = 604,    //玩家在线状态


        PlayerOnlineStateNotify = 1700,   //玩家在线状态广播
    }
}
//公共协议ID
namespace CommonProtocol
{
    //命令行消息
    public enum MsgIdCommonProtocol
    {
        MsgIdAll = 0,
        MsgIdErrorInfo = 100,
        MsgIdReqGMControl = 101,
        MsgIdResGMControl = 1001,
    }
}
//序列化
namespace Serializer
{
    using System.IO;

    //字节序
    public enum ByteOrder
    {
        LittleEndian,
        BigEndian,
    }
    //可序列化接口
    public interface ISerializable
    {
        void Serialize(BinaryWriter writer);
        void Deserialize(BinaryReader reader);
        void Detect(BinaryWriter writer);
    }
}
#region 适配ILType的adapter
namespace ILRuntimeAdapter
{
    using System;
    using System.Collections;

    /// <summary>
    /// 加载功能接口
    /// </summary>
    public interface ILoading<TA, TR>
    {
        Action<TA, TR, LoadingItem> OnUpdate { get; set; }
        Action OnComplete { get; set; }
        Action<long> OnCancel { get; set; }
        void Start();
        IEnumerator Handle();
        void Cancel();
    }
    /// <summary>
    /// 激活处理
    /// TA参数类型
    /// TR结果类型
    /// </summary>
    /// <returns></returns>
    public delegate IEnumerator OnHandle<TA, TR>(TA arg, Action<TR> result);
}
#endregion
