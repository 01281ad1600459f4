namespace ETHotfix
{
    public enum GlobalAttrRequire
    {
        /// <summary>
        /// Zero means no condition and is the default for an unset requirement.
        /// </summary>
        None                        = 0,//无条件

        ElementHero                 = 1,//元素英雄

        PassSecretMap               = 2,//节点达到

        GainCharge                  = 3,//英雄入驻获得（勇者）

        GainMage                    = 4,//英雄入驻获得（法师）

        GainArcher                  = 5,//英雄入驻获得（弓手）

        GainSummoner                = 6,//英雄入驻获得（召唤师）

        GainGuardian                = 7,//英雄入驻获得（守卫）

        /// <summary>
        /// 8 and 9 are unused; numbering resumes at 10.
        /// </summary>
        StrengthEquip               = 10,//球鞋升级达到（神器）

        PassChapter                 = 11,//副本章节达到（契约战）

        MaxPower                    = 12,//战斗力达到（玩家战力）

        KillMonster                 = 13,//野外击杀小怪

        DestoryTower                = 14,//击破科技塔

        UseSpeed                    = 15,//结束副本/ 10次攻速达到达到2（Max倍）

        PurpleCollect               = 16,//拥有紫色品阶资源 等级达到（采集材料）

        OrangeCollect               = 17,//拥有橙色品阶资源 等级达到

        RedCollect                  = 18,//拥有红色品阶资源 等级达到

        AssistSite                  = 19,//获得采集资料（延伸占领开启）

        ReinforcementsSite          = 20,//获得采集资料（蓝色区域开启）

        UseQuickExplore             = 21,//进行快速探险

        OpenLowBox                  = 22,//开启碎片箱（对应内容 低）

        OpenMidBox                  = 23,//开启时空箱（对应内容 中）

        OpenHighBox                 = 24,//开启星神箱（对应内容 高）

        CollectDegree               = 25,//每日热度达到

        FinishDailyTask             = 26,//完成日常任务

        AssignTask                  = 27,//有空闲的研究员

        AdvancedPart                = 28,//模块仓库储能

        GetShape                    = 29,//拥有形状将领

        FreeDraw                    = 30,//有免费抽卡机会

        UnclokSite                  = 31,//解锁采集区域

        /// <summary>
        /// 32 is unused; ArenaBattle continues at 33.
        /// </summary>
        ArenaBattle                 = 33,//领地战斗

        LadderBattle                = 34,//天梯战斗 （天梯段位，当且仅当等级大于0解锁领地战斗）

        ExploreGetEquip             = 35,//探险获得装备

        MineQuick                   = 36,//开启物资探险 跳转 （589开启） 、矿石不足N快速跳转到物资探险、矿石不足 NEW（ 柱子协议5-00）= 【矿石需求上限-矿石不足，物资探险快速探险派遣角色的需求上限】

        /// <summary>
        /// 37 to 40 are unused; numbering resumes at 41.
        /// </summary>
        WatchAds                    = 41,//观看广告次数
        UseDrawToken                = 42,//召唤券使用
        PassLevel                   = 43,//指定关卡
        DrawUnit                    = 44,//抽卡
        KillBoss                    = 45,//击杀Boss
        DestoryAbyssTotems          = 46,//击破深渊图腾
        KillDayBoss                 = 47,//击杀日常boss
        ShopBuyEquip                = 48,//商店购买装备
        /// <summary>
        /// GainMiner (49) stands apart from the other job Gain entries at 4–7.
        /// </summary>
        GainMiner                   = 49,//英雄入驻获得（矿工）
        PassTowerLevel              = 50,//通关宝塔层数
        GainTurret                  = 51,//获得炮台
        GainArmor                   = 52,//获得装甲
        GainAmplifier               = 53,//获得电容
        RemnantExplore              = 54,//神域遗落探索
        HeroAtlasLevel              = 55,//英雄图鉴等级
        /// <summary>
        /// Race Gain entries run 56–62; GainSpiritRealm is 74, not next to them.
        /// </summary>
        GainDemigod                 = 56,//英雄入驻获得（半神族）
        GainHuman                   = 57,//英雄入驻获得（人类）
        GainDemon                   = 58,//英雄入驻获得（魔族）
        GainElf                     = 59,//英雄入驻获得（精灵族）
        GainDarkin                  = 60,//英雄入驻获得（暗裔）
        GainMachinery               = 61,//英雄入驻获得（机械族）
        GainOtherWorld              = 62,//英雄入驻获得（异界）
        OpenExploreBox              = 63,//开启探险宝箱
        OpenExerciseBox             = 64,//开启演武场宝箱
        OpenAbyssBox                = 65,//开启深渊宝箱
        UpgradePowerChip            = 66,//业力熔炉升级
        LegionDonateCount           = 67,//公会捐赠次数
        PassTrial                   = 68,//通关试炼
        PassLodeBoss                = 69,//公会闯关通关
        RankWorship                 = 70,//排行榜膜拜
        LoginDay                    = 71,//登录天数
        OpneDiamondBox              = 72,//开启钻石宝箱
        OpenHeroUpgradeBox          = 73,//开启英雄升级宝箱
        GainSpiritRealm             = 74,//英雄入驻获得（精灵种族）

        /// <summary>
        /// Max equals the highest member (74), not a count: with 8, 9, 32 and 37–40 unused there
        /// are 67 conditions besides None, and an array indexed by value needs 75 slots.
        /// </summary>
        Max                         = 74 //types max,总数值，慎重更改

    }


}
