/*
 * Defines the per-player shop record. An abstract base holds the numeric shop ID, the refresh time
 * and the item data. A family of subclasses, one per play mode, adds either nothing or a few extra
 * counters. Every constructor passes isDirty true to the entity base, and three shared
 * FragmentValue descriptors are exposed for daily, weekly and monthly refresh values.
 */
using System;

namespace ETModel
{
    public abstract class PlayShop : IRoleEntity
    {
        /// <summary>
        /// Static and read-only, so one descriptor of each kind is shared by all shops.
        /// </summary>
        public static readonly FragmentValue DailyRefreshValue = new FragmentValue("0a", 8);
        public static readonly FragmentValue WeeklyRefreshValue = new FragmentValue("0b", 8);
        public static readonly FragmentValue MonthlyRefreshValue = new FragmentValue("0c", 8);

        public int ID { get; protected set; }

        /** 商店刷新时间 */
        public int ShopRefreshTime
        {
            // Stored as an int under "rt". MysticalShop keeps its second timer under its own key,
            // "p2".
            get { return GetInt("rt"); }
            set { SetInt("rt", value); }
        }

        /** 商品数据 */
        public DData ShopItems 
        {
            get { return GetData("items"); }
            // The whole item block is replaced through the generic Set under "items".
            set { Set("items", value); }
        }

        public PlayShop(DContainer container, string index, DData db) : base(container, index, db, true)
        {
        }

        protected override void OnCreated()
        {
            // ID is the index parsed as a decimal integer, so every shop index must be numeric or
            // int.Parse throws.
            ID = int.Parse(Index);
        }
    }

    /** 金币 */
    public class PlayShopCommon : PlayShop
    {
        /// <summary>
        /// Like most subclasses here, PlayShopCommon adds no members; only its concrete type
        /// separates it from the other shops.
        /// </summary>
        public PlayShopCommon(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    public class DailyShop : PlayShop
    {
        public DailyShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 遣散商店1 */
    public class DismissShop : PlayShop
    {
        public DismissShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 冠勇竞技场 */
    public class LadderShop : PlayShop
    {
        public LadderShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 竞技场 */
    public class ArenaShop : PlayShop
    {
        public ArenaShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 军团 */
    public class LegionShop : PlayShop
    {
        public LegionShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 精英 */
    public class TrialShop : PlayShop
    {
        public TrialShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 星殒遗迹 */
    public class RemnantShop : PlayShop
    {
        public RemnantShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 种族竞技商店 */
    public class RaceDrawShop : PlayShop
    {
        public RaceDrawShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 神秘商店 */
    public class MysticalShop : PlayShop
    {
        public MysticalShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
        /// <summary>
        /// Reads and writes "p1"; EmblemShop uses the same key for its own DiamondRefreshValue.
        /// </summary>
        public int DiamondRefreshValue
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        /** 刷新时间 */
        public int DiamondRefreshTime
        {
            // Kept under "p2", separate from the base ShopRefreshTime stored under "rt".
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }
    }

    /** 城都试炼商店 */
    public class CastlePeakShop : PlayShop
    {
        public CastlePeakShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 战区段位商店 */
    public class ZoneDanShop : PlayShop
    {
        public ZoneDanShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    //兵种竞技场
    public class RaceTowerShop : PlayShop
    {
        public RaceTowerShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 骰子坊 */
    public class DiceShop : PlayShop
    {
        public DiceShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 要塞坊 */
    public class TrialTowerShop : PlayShop
    {
        public TrialTowerShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /* 引航 */
    public class PartShop : PlayShop
    {
        public PartShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 秘宝商店 */
    public class ZoneCupShop : PlayShop
    {
        public ZoneCupShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /** 徽章商店 */
    public class EmblemShop : PlayShop
    {
        public EmblemShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
        /// <summary>
        /// Same "p1" key and shape as MysticalShop's counter, declared again because the two shops
        /// share no intermediate class.
        /// </summary>
        public int DiamondRefreshValue
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }
    }

    public class GloryJourneyShop : PlayShop
    {
        public GloryJourneyShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 深渊 */
    public class AbyssShop : PlayShop
    {
        public AbyssShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 列神之境商店 */
    public class GodRegionShop : PlayShop
    {
        public GodRegionShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 钓鱼商店 */
    public class FishShop : PlayShop
    {
        public FishShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    public class ChallengeDungeonShop : PlayShop
    {
        public ChallengeDungeonShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 圣装宝库商店 */
    public class HolyVaultShop : PlayShop
    {
        public HolyVaultShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /** 英雄之魂神装商店 */
    public class HeroSpiritShop : PlayShop
    {
        public HeroSpiritShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    
    
    
    /** 诸神陨落 */
    public class GodFallShop : PlayShop
    {
        public GodFallShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    
    
    public class CampWarShop : PlayShop
    {
        public CampWarShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    public class MazeShop : PlayShop
    {
        public MazeShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    
    /// <summary>
    /// The month and week arena shops are two distinct types with identical base storage.
    /// </summary>
    public class ZoneDestinyArenaMonthShop : PlayShop
    {
        public ZoneDestinyArenaMonthShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    
    public class ZoneDestinyArenaWeekShop : PlayShop
    {
        public ZoneDestinyArenaWeekShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    
}
