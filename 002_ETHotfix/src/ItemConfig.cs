/*
 * Holds one row of the item table together with the item class-id constants that other code refers
 * to by name. Static helpers pack an item class id and an expiry time into one long, with the id
 * in the upper 32 bits and the time in the low 31 bits. They can read it back as the id, as the id
 * only while it is still unexpired, or as an id/time pair. Instance fields are filled lazily from
 * the row's columns on the first property read through Initialize. Instance helpers then classify
 * the row by ItemType and ChildType, and Validate checks a type/id/amount triple against this and
 * the unit, collection and figure tables.
 */
using ETModel;

namespace ETHotfix
{
	public class ItemConfig: ETModel.IConfig
	{
		/// <summary>
		/// Item class ids. Validate compares currency-like item types against Gold, Diamond,
		/// Voucher, Exp, UnitExp and Crystal; other ids are checked by looking them up in their
		/// config tables.
		/// </summary>
		public const int Gold = 1001;
		public const int Diamond = 1002;
		public const int Exp = 1003;
		public const int LadderGold = 1006;
		public const int MineWorker = 1009;
		public const int Voucher = 1010;
		public const int PassFightScore = 1011;
		public const int UnitExp = 1012;
		public const int Crystal = 1013;
		public const int Essence = 1014;
		public const int RemnantPass = 1015;
		public const int AdsCoin = 1016;
		public const int DismissCoin = 1017;
		public const int FortressCore = 1018;
		public const int AdventurerExp = 1019;
		public const int TrainPointI = 1020;
		public const int TrainPointII = 1021;
		public const int LuckyEgg = 1022;
		public const int ArmorCore = 1023;
		public const int TurretCore = 1024;
		public const int ArmyCore = 1025;
		public const int PictureScore = 1026;
		public const int ArenaGold = 1027;
		public const int ThemeRush = 1028;
		public const int LegionCoin = 1032;
		public const int RelicKey = 1033;
		public const int RelicCore = 1034;
		public const int TrainPointIII = 1035;
		public const int TrainPointⅣ = 1036;
		public const int RelicEnergy = 1037;
		public const int FriendPoint = 1038;
		public const int PassTrialScore = 1039;

	    public const int TrialPrint = 1042;
		public const int RebirthStone = 1043;
		public const int RaceDrawCoin = 1048;
		public const int StarStone = 1050;
		public const int StarCore = 1051;
		public const int EnginePiston = 1052;
		public const int ArmyPiece = 1053;
		public const int TurretPiece = 1054;
		public const int ArmorPiece = 1055;
		public const int PartEssence = 1056;
		public const int ZoneCupCoin = 1058;
		public const int ZoneCupVote = 1059;
		public const int RewardPoints = 1066;
		public const int CarnivalPass = 1067;
		public const int AccuRace = 1070;
		public const int NormalDrawToken = 1071;
		public const int RallyPuzzle = 1074;
		public const int CarnivalPass02 = 1076;
		public const int TrainPointV = 1078;
		public const int TrainPointVI = 1079;
		public const int ArtisanExp = 1080;
		public const int ShapeDraw = 1081;
		public const int ShapeScore = 1082;
		public const int ThroneCore = 1085;
		public const int RemnantScore = 1086;

	    public const int Sycee = 1109;
	    public const int FirstCharge = 1098;
		
		public const int HeroBless = 1100;
		public const int BlackIron = 1101;
		public const int SourceStone = 1103;
		public const int SecretStone = 1114;
	    public const int RemnantCoin = 1130;
	    public const int FortressEssence = 1131;
	    
	    public const int PeakCurrency = 1132;
	    public const int HonorEssence = 1133;
	    public const int CompetitionPoints = 1134;
	    public const int CastleTrainCampScore = 1135;
	    public const int CastleTrainCampFruit = 1136;
	    public const int RaceTowerGlod = 1137;
	    public const int GodRegionGlod = 1138;
	    public const int Dice = 1139;
	    public const int DiceCoin = 1140;
	    public const int DiceScore = 1141;
	    public const int TrialTowerGold = 1142;
	    public const int NewPartPiece = 1143;
	    public const int MarketTreeScore = 1163;
	    public const int WorldTreeCoin	= 1166	;
	    public const int IceSnowDrawToken = 1169;

	    public const int DressGold = 1173;
	    
	    
	    public const int DailyChargeCoin = 1174;
	    public const int ReplacementCoin = 1179;
	    public const int DroneSlot = 1180;
	    public const int DroneUpgrade = 1181;
	    public const int DroneStar = 1182;
	    public const int Snowstorm = 1183;
	    public const int ReaperMissile = 1184;
	    public const int CollisionEx = 1185;
	    public const int Tornado = 1186;
	    public const int AccelerationOfTime = 1187;
	    
	    public const int DrawToken = 1201;
        public const int RaceDrawToken = 1203;
        public const int WishToken = 1205;
	    public const int RareSML = 1214;
	    public const int RareMID = 1215;
	    public const int LadderChallenge = 1217;
	    public const int ArenaChallenge = 1218;
	    public const int AwakeStone = 1223;
	    public const int DestinyArenaChallenge = 1233;
	    public const int HeroDust = 1239;
	    public const int WishDrawToken = 1240;
	    public const int ForgetPotion = 1241;
	    public const int WishDrawToken01 = 1242;
	    public const int HighForgetPotion = 1243;
	    public const int WishDrawToken02 = 1244;
	    public const int WishDrawScore02 = 1245;
	    public const int IronSheet = 1250;
        public const int HeavyOil = 1251;
	    public const int AwakenRefresh = 1263;
	    public const int RewardBoardPoints = 1271;
	    public const int RewardBoardRefresh = 1272;
	    public const int GJChallenge = 1273;
	    public const int GJCoin = 1274;
	    public const int GJScore = 1275;
	    public const int AbyssCoin = 1276;
	    public const int AbyssStone = 1277;
	    public const int ShapeGuidePoint = 1278;
	    public const int CoreWheel= 1279;
	    public const int FishCoin = 1280;
	    public const int FishLine= 1281;
	    public const int FishBait= 1282;
	    public const int FScore = 1283;
	    public const int CDScore = 1284;
	    public const int LimitedPassCold1 = 1286;
	    public const int LimitedPassCold2 = 1287;
	    public const int LimitedPassCold3 = 1288;
	    public const int LimitedPassCold4 = 1289;
	    public const int HeroSpiritCoin = 1294;
	    public const int HeroSpiritStone = 1295;
	    public const int CollectionCore = 1296;
	    public const int MazeCoin = 1297;
	    public const int RebirthWater = 1298;
	    public const int EquipAwakeStone = 1306;
	    public const int Boost = 1308;
	    public const int EquipChip = 1319;
	    public const int HeroSpiritDrawKey = 1320;
	    public const int HeroSpiritDrawShow = 1325;
	    public const int VoidClashGold1 = 1334;
	    public const int VoidClashGold2 = 1335;
	    public const int VoidClashScore = 1336;
		
	    public const int SkyShape = 1351;
	    
	    public const int GreenStardust = 1406; //强化星
	    public const int BlueStardust = 1407; //强化星
	    public const int PurpleStardust = 1408; //强化星
	    public const int OrangeStardust = 1409; //强化星
	    

	    
	    public const int UnitSeal = 1420; //玛莉亚生长
	    public const int UnitSeal2 = 1421; //玛莉亚变异
	    public const int UnitSeal6 = 1923; //玛莉亚
	    public const int UnitSeal3 = 1422; //我是谁
	    public const int UnitSeal4 = 1423;//回响之城
	    public const int UnitSeal5 = 1424;//被遗弃之城
	    public const int UnitSeal7 = 1426;//超时空之城
	    public const int UnitSeal8 = 1427; //时光之城-朔夜回响
	    public const int UnitSeal9 = 1428; //时光之城-苦痛回忆
	    public const int RallyWeaken = 1430;

	    public const int EmblemCoin = 1431;
	    public const int EmblemRefine = 1434;
	    
	    public const int GreenEmblem = 1450;
	    public const int BlueEmblem = 1451;
	    public const int PurpleEmblem = 1452;
	    public const int OrangeEmblem = 1453;
	    public const int RedEmblem = 1454;
	    public const int GoldEmblem = 1455;
	    public const int EngramForgeDraw = 1464;
	    public const int EngramForgeLow = 1465;//刻印锻造券(单抽)
	    public const int EngramForgeHeigh = 1466;//刻印锻造券(黄金|白金|刻印)
	    public const int EngramForgeCore = 1467;//刻印强化核心
	    public const int EngramForgeRebuild = 1468; //刻印洗构石
	    public const int DestinyArenaCore = 1469;//巅峰挑战积分不可竞赛可切磋
        public const int DimmingMat = 1520;
	    public const int ExploreBox = 1600;
	    public const int LowBox = 1601;
	    public const int HighBox  = 1603;
	    public const int ArtifactPieceWhite = 1736;
	    public const int ArtifactPieceGreen = 1737;
	    public const int ArtifactPieceBlue = 1738;
	    public const int ArtifactPiecePurple = 1739;
	    public const int ArtifactPieceOrange = 1740;
	    public const int ArtifactPieceRed = 1741;
	    public const int GreenStone = 1742;
	    public const int BlueStone = 1743;
	    public const int PurpleStone = 1744;
	    public const int SpecialSoulStone = 1790;
	    public const int PurpleSoulStone = 1810;
	    public const int SecretMapItem = 1826;
	    public const int WorldTreeSeed = 1884;
	    public const int DiamondBox = 1929;
	    public const int HeroUpgradeBox = 1930;
	    public const int CommonRaceChipBox = 1947;
	    public const int JpPartPiece = 2146;
	    public const int JpPartEssence = 2147;

	    public const int ShapeDrawRate = 2500;
	    public const int ShapeBox = 2501;
	    
	    
	    public const int NewExploreBox = 6632;
	    public const int NewLowBox = 6633;
	    public const int NewHighBox = 6634;
	    
	    public const int CollectionCommon =6702;
	    
	    public const int RemnantAwc1 = 6760;
	    public const int RemnantAwc2 = 6761;
	    
	    public const int ReturnGiftPack1 = 6801;
	    public const int ReturnGiftPack2 = 6802;
	    public const int ReturnGiftPack3 = 6803;
	    public const int ReturnGiftPack4 = 6804;
	    public const int ReturnGiftPack5 = 6805;
	    
	    
	    
	    public const int LegionExp= 7000;
	    public const int LegionMemberBox= 7001;
	    public const int LegionCupCoin = 7002;
	    public const int LegionCupVote = 7003;
	    
	    public const int CampWarHonor = 7060;
	    public const int CampWarQuickMarch = 7061;
	    public const int CampWarAttackToken = 7062;
	    public const int CampWarMoveToken = 7063;

	    public const int GodRegionBox = 8031;
	    
	    
	    
		


		/// <summary>
		/// Ids from 9900 up are used as category keys. ItemSourceConfigCategory.GetConfig uses
		/// HeroSpirit and HeroSpiritAdv as shared fallback rows for Extra items with ChildType 1
		/// and 2.
		/// </summary>
		public const int Unit = 9900;
		public const int UnitChip = 9901;
		
		public const int Artifact = 9902;
		public const int ArtifactChip = 9903;
		public const int Throne = 9904;
		public const int ThroneChip = 9905;
		public const int UnitDress = 9906;
		public const int Emblem = 9907;
		public const int Fish = 9908;
		public const int HeroSpirit = 9909;
		public const int HeroSpiritAdv = 9910;
		public const int EngramForgeItem = 9911;
		
		/// <summary>
		/// Only a value above int.MaxValue is a packed id-plus-expiry from BuildExpireItem, so a
		/// plain id never expires. The low 31 bits hold the expiry and are compared with
		/// DateMgr.Game.Now: with expiry 500, Now 600 gives true and Now 500 gives false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static bool IsExpired(in long value)
		{
			return value > int.MaxValue && (value & int.MaxValue) < DateMgr.Game.Now;
		}

		/// <summary>
		/// Returns the class id, or 0 if the value is packed and its expiry is already before
		/// DateMgr.Game.Now. Example: BuildExpireItem(1001, 500) gives 4299262263796. With Now 400
		/// the low bits (500) are still &gt;= Now, so value &gt;&gt; 32 yields 1001; with Now 600
		/// the result is 0. Unpacked values are cast straight to int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetValidItem(in long value)
		{
			if (value > int.MaxValue)
			{
				return ((value & int.MaxValue) >= DateMgr.Game.Now ? (int)(value >> 32) : 0);
			}
			return (int)value;
		}
		
		/// <summary>
		/// Returns the class id whether or not the expiry has passed. It takes the upper 32 bits of
		/// a packed value and the value itself otherwise.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetExpireItem(in long value)
		{
			if (value <= int.MaxValue)
			{
				return (int)value;
			}
			return (int)(value >> 32);
		}
		
		/// <summary>
		/// Splits a value into (class id, expiry). Values below int.MaxValue are plain ids and come
		/// back with expiry 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static (int, long) GetExpireInfo(in long value)
		{
		    if (value >= int.MaxValue)
		    {
		        return ((int)(value >>32 ), value & int.MaxValue);
		    }

		    return ((int)value, 0);
		}
		
		/// <summary>
		/// Inverse of the readers above. An expiry of 0 or less yields the bare class id, so for a
		/// non-negative id the result stays at or below int.MaxValue and reads back as never
		/// expiring. Otherwise the id is shifted into the upper 32 bits and OR-ed with the expiry,
		/// so (1001, 500) gives 1001 * 2^32 + 500.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static long BuildExpireItem(int classId, long expireTime= 0)
		{
			if (expireTime <= 0)
			{
				return classId;
			}

			return ((long)classId << 32) | expireTime;
		}
		
		/// <summary>
		/// Maps this item to its unit row by integer division of Id. Units use Id as is, artifacts
		/// drop the last three digits and chips the last two, so artifact 123456 and chip 12345
		/// both resolve to unit 123. Every other item type returns null.
		/// </summary>
		public UnitConfig GetUnitConfig()
		{
			return ItemType switch
			{
				ItemType.Unit       => UnitConfigCategory.Instance.Get(Id),
				ItemType.UnitArtifacts   => UnitConfigCategory.Instance.Get(Id / 1000),
				ItemType.UnitChips       => UnitConfigCategory.Instance.Get(Id / 100),
				_                        => null
			};
		}


		/// <summary>
		/// Rejects any non-positive amount before looking at the type. Currency-like types accept
		/// class id 0 or their one matching constant. Units, collections and figures must exist in
		/// their own category tables, and every other type falls through to a lookup in the item
		/// table.
		/// </summary>
		public static bool Validate(ItemType type, int classId, int amount)
		{
			if (amount <= 0)
			{
				return false;
			}
			switch (type)
			{
				case ItemType.Diamond:
				{
					return classId == 0 || classId == ItemConfig.Diamond;
				}
				case ItemType.Gold:
				{
					return classId == 0 || classId == ItemConfig.Gold;
				}
				case ItemType.Voucher:
				{
					return classId == 0 || classId == ItemConfig.Voucher;
				}
				case ItemType.GiftExp:
				{
					return classId == 0 || classId == ItemConfig.Exp;
				}
				case ItemType.HeroExp:
				{
					return classId == 0 || classId == ItemConfig.UnitExp;
				}
				case ItemType.Crystal:
				{
					return classId == 0 || classId == ItemConfig.Crystal;
				}
				case ItemType.Unit:
				{
					return UnitConfigCategory.Instance.Contains(classId);
				}
				case ItemType.Collection:
				{
					return CollectionConfigCategory.Instance.Contains(classId);
				}
				case ItemType.Figure:
				{
					return FigureItemConfigCategory.Instance.Contains(classId);
				}
			}
			return ItemConfigCategory.Instance.Contains(classId);
		}
		
		/// <summary>
		/// Returns a newly created DData filled from DB through CopyDeeply, rather than DB itself.
		/// </summary>
		public DData CopyDB()
		{
			DData d = new DData();
			d.CopyDeeply(DB, true);
			return d;
		}
		
		/// <summary>
		/// Reads CheckLockValue from the Other column as an int and writes it to value even when
		/// the method returns false. The check applies only when that value is positive, so 0 or a
		/// negative value means no check.
		/// </summary>
		public bool IsCheckLock(ref int value)
		{
			value = Other.QueryEnum<int>("CheckLockValue", false);
			return value > 0;
		}
		
		/// <summary>
		/// Casts ChildType straight to UnitRace without looking at ItemType, so any row's ChildType
		/// is returned as a race.
		/// </summary>
		public UnitRace GetUnitQualityUpItemRace()
		{
			return (UnitRace)ChildType;
		}
		
		/// <summary>
		/// ChildType is reported only for Extra items; every other item type gives 0.
		/// </summary>
		public int GetChildType()
		{
			if (ItemType != ItemType.Extra)
			{
				return 0;
			}
			return ChildType;
		}
		
		/// <summary>
		/// Extra items with ChildType 1 count as hero spirits, and ChildType 2 counts only when
		/// containAdv is true. ItemSourceConfigCategory.GetConfig uses the same split.
		/// </summary>
		public bool IsHeroSpirit(bool containAdv)
		{
			if (ItemType != ItemType.Extra)
			{
				return false;
			}
			return ChildType == 1 || (containAdv && ChildType == 2);
		}


		/// <summary>
		/// Backing fields for the column properties below. They keep default values until
		/// InitializeGeneratedFields runs.
		/// </summary>
		protected string m_Name;
		protected ItemType m_ItemType;
		protected int m_weight;
		protected int m_ChildType;
		protected UnitType m_UnitType;
		protected int m_Quality;
		protected int m_Limit;
		protected int m_Icon;
		protected int m_Time;
		protected int m_Compound;
		protected int m_CompoundNum;
		protected bool m_IsUse;
		protected bool m_NoSpace;
		protected bool m_NoShow;
		protected bool m_IsLock;
		protected bool m_HideInReview;
		protected DData m_Other;
		/// <summary>
		/// Every getter calls Initialize first, so the first read of any one column loads all of
		/// them. A protected setter writes the backing field directly, but if it runs before the
		/// first Initialize, that load will overwrite the value.
		/// </summary>
		public string Name
        {
        	get
        	{
        		Initialize();
        		return m_Name;
        	}
        	protected set
        	{
        		m_Name = value;
        	}
        }
		public ItemType ItemType
        {
        	get
        	{
        		Initialize();
        		return m_ItemType;
        	}
        	protected set
        	{
        		m_ItemType = value;
        	}
        }
		public int weight
        {
        	get
        	{
        		Initialize();
        		return m_weight;
        	}
        	protected set
        	{
        		m_weight = value;
        	}
        }
		public int ChildType
        {
        	get
        	{
        		Initialize();
        		return m_ChildType;
        	}
        	protected set
        	{
        		m_ChildType = value;
        	}
        }
		public UnitType UnitType
        {
        	get
        	{
        		Initialize();
        		return m_UnitType;
        	}
        	protected set
        	{
        		m_UnitType = value;
        	}
        }
		public int Quality
        {
        	get
        	{
        		Initialize();
        		return m_Quality;
        	}
        	protected set
        	{
        		m_Quality = value;
        	}
        }
		public int Limit
        {
        	get
        	{
        		Initialize();
        		return m_Limit;
        	}
        	protected set
        	{
        		m_Limit = value;
        	}
        }
		public int Icon
        {
        	get
        	{
        		Initialize();
        		return m_Icon;
        	}
        	protected set
        	{
        		m_Icon = value;
        	}
        }
		public int Time
        {
        	get
        	{
        		Initialize();
        		return m_Time;
        	}
        	protected set
        	{
        		m_Time = value;
        	}
        }
		public int Compound
        {
        	get
        	{
        		Initialize();
        		return m_Compound;
        	}
        	protected set
        	{
        		m_Compound = value;
        	}
        }
		public int CompoundNum
        {
        	get
        	{
        		Initialize();
        		return m_CompoundNum;
        	}
        	protected set
        	{
        		m_CompoundNum = value;
        	}
        }
		public bool IsUse
        {
        	get
        	{
        		Initialize();
        		return m_IsUse;
        	}
        	protected set
        	{
        		m_IsUse = value;
        	}
        }
		public bool NoSpace
        {
        	get
        	{
        		Initialize();
        		return m_NoSpace;
        	}
        	protected set
        	{
        		m_NoSpace = value;
        	}
        }
		public bool NoShow
        {
        	get
        	{
        		Initialize();
        		return m_NoShow;
        	}
        	protected set
        	{
        		m_NoShow = value;
        	}
        }
		public bool IsLock
        {
        	get
        	{
        		Initialize();
        		return m_IsLock;
        	}
        	protected set
        	{
        		m_IsLock = value;
        	}
        }
		public bool HideInReview
        {
        	get
        	{
        		Initialize();
        		return m_HideInReview;
        	}
        	protected set
        	{
        		m_HideInReview = value;
        	}
        }
		public DData Other
        {
        	get
        	{
        		Initialize();
        		return m_Other;
        	}
        	protected set
        	{
        		m_Other = value;
        	}
        }

		/// <summary>
		/// m_HasBonus is set false for this table, whereas JumpMapGameLevelConfig sets it true.
		/// </summary>
		public ItemConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Loads the columns only while m_Initialized is false, then defers to the base
		/// implementation. Once m_Initialized is set, calls return false without re-reading
		/// anything.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Reads each column by its exact name, so a column renamed in the data must also be
		/// renamed in these strings. Other is read as nested DData, which IsCheckLock later
		/// queries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Name = QueryString("Name");
			m_ItemType = QueryEnum<ItemType>("ItemType");
			m_weight = QueryInt("weight");
			m_ChildType = QueryInt("ChildType");
			m_UnitType = QueryEnum<UnitType>("UnitType");
			m_Quality = QueryInt("Quality");
			m_Limit = QueryInt("Limit");
			m_Icon = QueryInt("Icon");
			m_Time = QueryInt("Time");
			m_Compound = QueryInt("Compound");
			m_CompoundNum = QueryInt("CompoundNum");
			m_IsUse = QueryBoolean("IsUse");
			m_NoSpace = QueryBoolean("NoSpace");
			m_NoShow = QueryBoolean("NoShow");
			m_IsLock = QueryBoolean("IsLock");
			m_HideInReview = QueryBoolean("HideInReview");
			m_Other = QueryDataS("Other");
		}
	}
}
