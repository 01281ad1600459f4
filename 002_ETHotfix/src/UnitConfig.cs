/*
 * Holds one unit's configuration record and exposes each column as a lazily loaded property. Every
 * property getter calls Initialize, which fills all backing fields from the record by column name
 * once and then defers to the base class. OnInitialized then derives the cached flags and fills in
 * defaults for GrowConfig and FloorAI. The remaining methods read those values to classify the
 * unit (force, quality, draw type, immunity, middle or holy status), to pick a part model by
 * quality through the grow and part-ex configs, and to derive related item ids.
 */
using ETModel;

namespace ETHotfix
{
	public class UnitConfig : IConfig
	{
		/// <summary>
		/// Default floor AI list used by OnInitialized. It is assigned by reference, so every unit
		/// without its own FloorAI shares this one array instance, and a change to it is seen by
		/// all of them.
		/// </summary>
		public static int[] FloorAIs = new int[] { 1, 2, 3 };

		/// <summary>
		/// Named unit ids. Nothing in this class reads them.
		/// </summary>
		public const int Default = 12002;
		public const int RaceCastle = 29002;
		public const int RaceBottom = 29302;
		public const int Sandworm = 21010;
		public const int Castle = 90001;
		public const int AbyssCastle = 90100;
		public const int HomeGuardCastle = 90200;
		public const int Army = 91001;
		public const int NewArmy = 91011;
		public const int ArmyEx = 95001;
		public const int NewArmyEx = 95011;

		/// <summary>
		/// Backing fields for the public properties. InitializeGeneratedFields fills each one from
		/// the record column whose name matches the field without its m_ prefix.
		/// </summary>
		protected string m_Heading;
		protected string m_Name;
		protected UnitRace m_UnitRace;
		protected UnitJob m_UnitJob;
		protected UnitAttr m_UnitAttr;
		protected int m_Sex;
		protected int m_UnitLocate;
		protected int m_Quality;
		protected ExQuality m_ExQuality;
		protected int m_LuckValue;
		protected int m_Appoint;
		protected int m_PowerSort;
		protected int m_GrowConfig;
		protected UnitType m_UnitType;
		protected MonsterType m_MonsterType;
		protected int m_UnitSite;
		protected int m_UnitAI;
		protected int[] m_FloorAI;
		protected int m_UnitAtkType;
		protected bool m_IsSummon;
		protected bool m_IsMiddle;
		protected Fix64 m_Value;
		protected Fix64 m_Value2;
		protected ETModel.AtkType m_AtkType;
		protected int m_Hp;
		protected int m_Atn;
		protected int m_Int;
		protected Fix64 m_Def;
		protected Fix64 m_Res;
		protected Fix64 m_HitValue;
		protected Fix64 m_DodgeValue;
		protected Fix64 m_Block;
		protected Fix64 m_BreakBlock;
		protected Fix64 m_HarmRatio;
		protected int m_Fire;
		protected int m_Frozen;
		protected int m_Electric;
		protected int m_Poison;
		protected int m_FireResist;
		protected int m_FrozenResist;
		protected int m_ElectricResist;
		protected int m_PoisonResist;
		protected MoveType m_MoveType;
		protected Fix64 m_AtkSpeed;
		protected Fix64 m_Speed;
		protected Fix64 m_ArrowSpeed;
		protected int m_Crit;
		protected Fix64 m_AtkArea;
		protected bool m_IsClose;
		protected Fix64 m_HitSputArea;
		protected Fix64 m_HitSputDamage;
		protected Fix64 m_SputArea;
		protected Fix64 m_SputDamage;
		protected int m_AtkCount;
		protected int m_AtkWave;
		protected Fix64 m_WaveTime;
		protected bool m_RandomAtk;
		protected int[] m_Skills;
		protected int[] m_Buffs;
		protected int m_AtkSite;
		protected int m_Hatred;
		protected bool m_Defy;
		protected int m_HatredPvP;
		protected bool m_DefyPvP;
		protected int m_KillGold;
		protected int m_KillExp;
		protected int m_Child;
		protected int m_Num;
		protected int m_MaxNum;
		protected Fix64 m_RangeHitBack;
		protected int[] m_RandomAttrs;
		protected string[] m_ArrowPrefabs;
		protected string m_Model;
		protected float m_Scale;
		protected int[] m_Color;
		protected float m_UIScale;
		protected float m_PreScale;
		protected float[] m_ModelOffset;
		protected float[] m_UIModelOffset;
		protected bool m_HideModel;
		protected string m_Skin;
		protected string[] m_AllModel;
		protected string m_Panel;
		protected bool m_ArrowStatic;
		protected string m_Muzzle;
		protected string m_ArrowPrefab;
		protected Fix64[] m_ArrowOffset;
		protected Fix64 m_AtkAnimTime;
		protected Fix64 m_ArrowHitTime;
		protected float m_ArrowStayTime;
		protected int m_AtkSound;
		protected int m_HitSound;
		protected string m_HitMagic;
		protected string m_FallMagic;
		protected int m_AtkAnimCount;
		protected int m_WordNum;
		protected Fix64 m_HpOffset;
		protected Fix3 m_HeadOffset;
		protected Fix3 m_CenterOffset;
		protected Fix3 m_HitedOffset;
		protected float m_ShadowScale;
		protected float m_HitScale;
		protected Fix64 m_BodyWidth;
		protected bool m_NoNewEnemy;
		/// <summary>
		/// Nested data block read from the "Other" column. IsLimitDraw and GetIsMiddle look up
		/// extra flags in it.
		/// </summary>
		protected DData m_Other;
		protected bool m_Disable;
		protected bool m_Atlas;
		protected bool m_IsShowSign;
		protected bool m_NoDisplace;
		protected int[] m_RecommendSite;
		protected int[] m_Labels;
		protected int m_Size;
		protected int[] m_Randar;
		protected int m_Push;

		/// <summary>
		/// Cached classification flags with private setters. Only OnInitialized sets them, so they
		/// read false until it has run. Unlike the column properties, their getters do not call
		/// Initialize.
		/// </summary>
		public bool IsCastle { get; private set; }
		public bool IsHero { get; private set; }
		public bool IsComponent { get; private set; }
		/// <summary>
		/// Recomputed on every read, with no caching: true only for Army, Turret or Armor units
		/// whose Id the part-ex category recognises as a part-ex id.
		/// </summary>
		public bool UsesPartExQualityModel
		{
			get
			{
				return (UnitType == UnitType.Army || UnitType == UnitType.Turret || UnitType == UnitType.Armor)
					&& PartExConfigCategory.Instance.IsPartExId(Id);
			}
		}

		/// <summary>
		/// Clamps quality into 1..9 (for example 0 becomes 1 and 12 becomes 9). For Turret and
		/// Armor units, and for units outside part-ex, it returns the clamped value. For part-ex
		/// Army units, the value is translated through GlobalConstant.PartQuality when the grow
		/// config has no usable quality-to-model table. GetPartExModel compares the returned level
		/// against that table's thresholds.
		/// </summary>
		public int GetPartExModelLevel(int quality)
		{
			quality = System.Math.Max(1, System.Math.Min(quality, 9));

			if (UnitType == UnitType.Army && UsesPartExQualityModel)
			{
				// The grow config's Model array is read as (threshold, model id) pairs. A missing
				// grow config gives null here through the null-conditional access.
				int[] modelConfig = UnitGrowConfigCategory.Instance.Get(GrowConfig)?.Model;
				bool hasQualityModel = modelConfig != null && modelConfig.Length >= 2;
				// Only the even indexes (the thresholds) are checked. If any threshold is above 9,
				// the table is not on the clamped 1..9 scale, and the loop stops early through its
				// condition.
				for (int i = 0; hasQualityModel && i + 1 < modelConfig.Length; i += 2)
				{
					if (modelConfig[i] > 9)
					{
						hasQualityModel = false;
					}
				}

				if (!hasQualityModel)
				{
					// The index is capped at the table length. For example, with quality 9 and a
					// five-entry PartQuality, the index is min(9, 5) - 1 = 4, so PartQuality[4] is
					// returned.
					int qualityIndex = System.Math.Min(quality, GlobalConstant.PartQuality.Count) - 1;
					return GlobalConstant.PartQuality[qualityIndex];
				}
			}

			return quality;
		}

		/// <summary>
		/// Starts from the plain Model and, for part-ex units, walks the threshold pairs. The last
		/// model whose threshold is less than or equal to the level wins. For example, with pairs
		/// [1,5001, 4,5002, 7,5003] and level 5, the result is "5002". A level below the first
		/// threshold, or a null table, keeps Model.
		/// </summary>
		public string GetPartExModel(int quality = 1)
		{
			string model = Model;
			if (!UsesPartExQualityModel)
			{
				return model;
			}

			int[] modelConfig = UnitGrowConfigCategory.Instance.Get(GrowConfig)?.Model;
			quality = GetPartExModelLevel(quality);
			for (int i = 0; modelConfig != null && i + 1 < modelConfig.Length; i += 2)
			{
				// The break assumes thresholds are ascending. Pairs after the first threshold
				// above the level are never examined.
				if (quality < modelConfig[i])
				{
					break;
				}

				// The model id is stored as a number in the pair and returned as its decimal
				// string.
				model = modelConfig[i + 1].ToString();
			}

			return model;
		}

		/// <summary>
		/// Reads the LimitDraw flag from the Other data block, defaulting to false when it is
		/// absent.
		/// </summary>
		public bool IsLimitDraw => Other.QueryBoolean("LimitDraw", false);

		/// <summary>
		/// Runs after the column values are available. It defaults a zero GrowConfig to the unit's
		/// own Id, derives IsCastle, IsHero and IsComponent from UnitType, and replaces a null or
		/// empty FloorAI with the shared static FloorAIs array.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();

			if (GrowConfig == 0)
			{
				// A zero GrowConfig means the unit is its own grow entry, so GetPartExModel and
				// GetPartExModelLevel then look up the grow config under Id.
				GrowConfig = Id;
			}
			IsCastle = UnitType == UnitType.Castle;
			IsHero = UnitType == UnitType.Guard || UnitType == UnitType.Charger;
			// Component means any part type, as decided by the IsPart extension, or an Amplifier.
			IsComponent = UnitType.IsPart() || UnitType == UnitType.Amplifier;
			if (FloorAI == null || FloorAI.Length == 0)
			{
				FloorAI = FloorAIs;
			}
		}

		/// <summary>
		/// 获取单位属性值
		/// </summary>
		/// <returns></returns>
		public Fix64 GetValue(string type)
		{
			Fix64 value = Fix64.zero;
			switch (type)
			{
				case "Hp":
				case "SummonHpPercent":
					value = (Fix64)Hp;
					break;
				case "Atn":
					value = (Fix64)Atn;
					break;
				case "Int":
					value = (Fix64)Int;
					break;
				case "Def":
				case "SummonDefPercent":
					value = Def;
					break;
				case "Res":
				case "SummonResPercent":
					value = Res;
					break;
				case "Crit":
				case "SummonCrit":
					value = (Fix64)Crit;
					break;
				case "AtkSpeed":
				case "SummonAtkSpeed":
					value = AtkSpeed;
					break;
				case "HitValue":
				case "SummonHit":
					value = HitValue;
					break;
				case "DodgeValue":
				case "SummonDodge":
					value = DodgeValue;
					break;
				case "Block":
					value = Block;
					break;
				case "SummonDamage":
					value = (Fix64)(AtkType == ETModel.AtkType.Physics ? Atn : Int);
					break;
				default:
					// An unrecognised stat name yields one hundred, not zero, so a misspelled key
					// silently produces a nonzero value.
					value = Fix64.hundred;
					break;
			}
			return value;
		}

		/// <summary>
		/// 是否为免疫技能
		/// </summary>
		public bool IsImmunitySkill(int skillId)
		{
			// Exactly four skill ids (2100001 through 2100004 inclusive) count as immunity skills.
			return skillId >= 2100001 && skillId <= 2100004;
		}

		/// <summary>
		/// 获取免疫技能ID
		/// </summary>
		public int GetImmunityId(UnitAttr attr)
		{
			// Maps an attribute enum to its immunity skill id by offset from 2100001. For example,
			// an attribute with numeric value 3 gives 2100003.
			return 2100001 + ((int)attr - 1);
		}

		/// <summary>
		/// 获取性格免疫状态
		/// </summary>
		public bool GetAttrImmunity(UnitAttr attr)
		{
			// Attribute value 0 is rejected before the id is computed, and a null Skills array
			// also gives false.
			if ( Skills == null || (int)attr == 0)
			{
				return false;
			}
			int id = GetImmunityId(attr);
			// Linear scan of the unit's skill list. A single matching entry is enough to grant
			// immunity.
			for (int i =  0; i < Skills.Length; i++)
			{
				if (Skills[i] == id)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Race is checked first, so Demigod, Darkin, OtherWorld and SpiritRealm units get their
		/// race force even when they are SS or SSS. Only the remaining races fall through to the
		/// ExQuality check.
		/// </summary>
		public UnitForce GetUnitForce()
		{
			switch (UnitRace)
			{
				case UnitRace.Demigod:
				case UnitRace.Darkin:
					return UnitForce.Dimming;
				case UnitRace.OtherWorld:
					return UnitForce.Otherworld;
				case UnitRace.SpiritRealm:
					return UnitForce.SpiritRealm;
				default:
					// The SS and SSS tiers are checked before falling back to Common.
					if (ExQuality == ExQuality.SS)
					{
						return UnitForce.CommonSS;
					}
					else if (ExQuality == ExQuality.SSS)
					{
						return UnitForce.CommonSSS;
					}
					return UnitForce.Common;
			}
		}

		/// <summary>
		/// SS and SSS override the base quality. Otherwise the integer Quality column is cast
		/// straight to UnitQuality, so the two numbering schemes must line up.
		/// </summary>
		public UnitQuality GetUnitQuality()
		{
			if (ExQuality == ExQuality.SS)
			{
				return UnitQuality.OrangeSS;
			}
			else if (ExQuality == ExQuality.SSS)
			{
				return UnitQuality.OrangeSSS;
			}
			return (UnitQuality)Quality;
		}

		/// <summary>
		/// Unlike GetUnitForce, only Demigod and Darkin are singled out here. OtherWorld and
		/// SpiritRealm units fall through to the ExQuality tiers.
		/// </summary>
		public ExDrawType GetUnitExDrawType()
		{
			UnitRace race = UnitRace;
			switch (race)
			{
				case UnitRace.Demigod:
				case UnitRace.Darkin:
					return ExDrawType.Dimming;
			}

			if (ExQuality == ExQuality.SS)
			{
				return ExDrawType.SS;
			}
			else if (ExQuality == ExQuality.SSS)
			{
				return ExDrawType.SSS;
			}
			return ExDrawType.None;
		}

		/// <summary>
		/// ExDrawType.All matches every unit. Any other value must equal this unit's own draw type.
		/// </summary>
		public bool IsMatchExDrawType(ExDrawType exDrawType)
		{
			bool isMatch = false;
			if (exDrawType == ExDrawType.All)
			{
				isMatch = true;
			}
			else
			{
				isMatch = GetUnitExDrawType() == exDrawType;
			}
			return isMatch;
		}

		public bool IsSS()
		{
			return ExQuality == ExQuality.SS;
		}
		public bool IsSSS()
		{
			return ExQuality == ExQuality.SSS;
		}

		/// <summary>
		/// The unit counts as middle if either the IsMiddle column or the Middle flag inside Other
		/// is set.
		/// </summary>
		public bool GetIsMiddle()
		{
			return IsMiddle || Other.QueryBoolean("Middle", false);
		}

		public bool HasThrone()
		{
			return true;
		}
		/// <summary>
		/// Requires both a Quality of at least Orange, judged by the IsQualityGreaterOrEqual
		/// extension, and some ExQuality tier other than None.
		/// </summary>
		public bool HasHoly()
		{
			return Quality.IsQualityGreaterOrEqual(ETHotfix.Quality.Orange) && ExQuality != ExQuality.None;
		}

		/// <summary>
		/// Adds this unit's four effect prefab names (muzzle, arrow, hit, fall) to the caller's
		/// list through AddEx with the given prefix. A null list is ignored.
		/// </summary>
		public void RefreshResList(System.Collections.Generic.List<string> list, string pref)
		{
			if (list == null)
			{
				return;
			}

			// 特效预设
			list.AddEx(Muzzle, pref);

			// 箭预设
			list.AddEx(ArrowPrefab, pref);

			// 命中特效
			list.AddEx(HitMagic, pref);

			// 落地
			list.AddEx(FallMagic, pref);

		}

		/// <summary>
		/// True when the open-time config reports this unit as not enabled. The second argument
		/// tells that check whether to ignore opening time for this Id.
		/// </summary>
		public bool IsTimeDisable()
		{
			return !ItemOpenConfigCategory.Instance.IsEnable(Id, ItemOpenSwitch.IgnoreOpenTimeForUnit(Id));
		}

		/// <summary>
		/// Derived item ids append a two-digit suffix to the unit Id. For example, Id 12002 gives
		/// piece 1200201, spirit 1200202 and advanced spirit 1200203. An Id above 21474836
		/// overflows int.
		/// </summary>
		public int GetPieceId()
		{
			return Id * 100 + 1;
		}

		public int GetSpiritId()
		{
			return Id * 100 + 2;
		}

		public int GetAdvSpiritId()
		{
			return Id * 100 + 3;
		}

		/// <summary>
		/// The analytics accessors read the backing fields directly, without calling Initialize.
		/// Read before any other property, they return null or zero.
		/// </summary>
		public string AnalyticsName => m_Name;

		public string AnalyticsHeading => m_Heading;

		/// <summary>
		/// Attack-type values up to 9 are reported as 0. Only values of 10 and above pass through
		/// as a skill id.
		/// </summary>
		public int AnalyticsAttackSkillId => m_UnitAtkType > 9 ? m_UnitAtkType : 0;

		/// <summary>
		/// Every column property follows this pattern: the getter calls Initialize first, so the
		/// first read of any property loads the whole record. Setters are protected and only change
		/// the backing field.
		/// </summary>
		public string Heading
		{
			get { Initialize(); return m_Heading; }
			protected set { m_Heading = value; }
		}
		public string Name
		{
			get { Initialize(); return m_Name; }
			protected set { m_Name = value; }
		}
		public UnitRace UnitRace
		{
			get { Initialize(); return m_UnitRace; }
			protected set { m_UnitRace = value; }
		}
		public UnitJob UnitJob
		{
			get { Initialize(); return m_UnitJob; }
			protected set { m_UnitJob = value; }
		}
		public UnitAttr UnitAttr
		{
			get { Initialize(); return m_UnitAttr; }
			protected set { m_UnitAttr = value; }
		}
		public int Sex
		{
			get { Initialize(); return m_Sex; }
			protected set { m_Sex = value; }
		}
		public int UnitLocate
		{
			get { Initialize(); return m_UnitLocate; }
			protected set { m_UnitLocate = value; }
		}
		/// <summary>
		/// Raw integer quality. GetUnitQuality casts it directly, and HasHoly compares it against
		/// Orange.
		/// </summary>
		public int Quality
		{
			get { Initialize(); return m_Quality; }
			protected set { m_Quality = value; }
		}
		public ExQuality ExQuality
		{
			get { Initialize(); return m_ExQuality; }
			protected set { m_ExQuality = value; }
		}
		public int LuckValue
		{
			get { Initialize(); return m_LuckValue; }
			protected set { m_LuckValue = value; }
		}
		public int Appoint
		{
			get { Initialize(); return m_Appoint; }
			protected set { m_Appoint = value; }
		}
		public int PowerSort
		{
			get { Initialize(); return m_PowerSort; }
			protected set { m_PowerSort = value; }
		}
		/// <summary>
		/// May be overwritten with Id by OnInitialized when the column holds 0.
		/// </summary>
		public int GrowConfig
		{
			get { Initialize(); return m_GrowConfig; }
			protected set { m_GrowConfig = value; }
		}
		/// <summary>
		/// Drives the cached IsCastle, IsHero and IsComponent flags and the part-ex model
		/// selection.
		/// </summary>
		public UnitType UnitType
		{
			get { Initialize(); return m_UnitType; }
			protected set { m_UnitType = value; }
		}
		public MonsterType MonsterType
		{
			get { Initialize(); return m_MonsterType; }
			protected set { m_MonsterType = value; }
		}
		public int UnitSite
		{
			get { Initialize(); return m_UnitSite; }
			protected set { m_UnitSite = value; }
		}
		public int UnitAI
		{
			get { Initialize(); return m_UnitAI; }
			protected set { m_UnitAI = value; }
		}
		/// <summary>
		/// After OnInitialized runs, this is never null or empty; units without their own list get
		/// the shared FloorAIs array.
		/// </summary>
		public int[] FloorAI
		{
			get { Initialize(); return m_FloorAI; }
			protected set { m_FloorAI = value; }
		}
		public int UnitAtkType
		{
			get { Initialize(); return m_UnitAtkType; }
			protected set { m_UnitAtkType = value; }
		}
		public bool IsSummon
		{
			get { Initialize(); return m_IsSummon; }
			protected set { m_IsSummon = value; }
		}
		public bool IsMiddle
		{
			get { Initialize(); return m_IsMiddle; }
			protected set { m_IsMiddle = value; }
		}
		public Fix64 Value
		{
			get { Initialize(); return m_Value; }
			protected set { m_Value = value; }
		}
		public Fix64 Value2
		{
			get { Initialize(); return m_Value2; }
			protected set { m_Value2 = value; }
		}
		/// <summary>
		/// Chooses between Atn and Int for the SummonDamage stat in GetValue.
		/// </summary>
		public ETModel.AtkType AtkType
		{
			get { Initialize(); return m_AtkType; }
			protected set { m_AtkType = value; }
		}
		public int Hp
		{
			get { Initialize(); return m_Hp; }
			protected set { m_Hp = value; }
		}
		public int Atn
		{
			get { Initialize(); return m_Atn; }
			protected set { m_Atn = value; }
		}
		public int Int
		{
			get { Initialize(); return m_Int; }
			protected set { m_Int = value; }
		}
		public Fix64 Def
		{
			get { Initialize(); return m_Def; }
			protected set { m_Def = value; }
		}
		public Fix64 Res
		{
			get { Initialize(); return m_Res; }
			protected set { m_Res = value; }
		}
		public Fix64 HitValue
		{
			get { Initialize(); return m_HitValue; }
			protected set { m_HitValue = value; }
		}
		public Fix64 DodgeValue
		{
			get { Initialize(); return m_DodgeValue; }
			protected set { m_DodgeValue = value; }
		}
		public Fix64 Block
		{
			get { Initialize(); return m_Block; }
			protected set { m_Block = value; }
		}
		public Fix64 BreakBlock
		{
			get { Initialize(); return m_BreakBlock; }
			protected set { m_BreakBlock = value; }
		}
		public Fix64 HarmRatio
		{
			get { Initialize(); return m_HarmRatio; }
			protected set { m_HarmRatio = value; }
		}
		public int Fire
		{
			get { Initialize(); return m_Fire; }
			protected set { m_Fire = value; }
		}
		public int Frozen
		{
			get { Initialize(); return m_Frozen; }
			protected set { m_Frozen = value; }
		}
		public int Electric
		{
			get { Initialize(); return m_Electric; }
			protected set { m_Electric = value; }
		}
		public int Poison
		{
			get { Initialize(); return m_Poison; }
			protected set { m_Poison = value; }
		}
		public int FireResist
		{
			get { Initialize(); return m_FireResist; }
			protected set { m_FireResist = value; }
		}
		public int FrozenResist
		{
			get { Initialize(); return m_FrozenResist; }
			protected set { m_FrozenResist = value; }
		}
		public int ElectricResist
		{
			get { Initialize(); return m_ElectricResist; }
			protected set { m_ElectricResist = value; }
		}
		public int PoisonResist
		{
			get { Initialize(); return m_PoisonResist; }
			protected set { m_PoisonResist = value; }
		}
		public MoveType MoveType
		{
			get { Initialize(); return m_MoveType; }
			protected set { m_MoveType = value; }
		}
		public Fix64 AtkSpeed
		{
			get { Initialize(); return m_AtkSpeed; }
			protected set { m_AtkSpeed = value; }
		}
		public Fix64 Speed
		{
			get { Initialize(); return m_Speed; }
			protected set { m_Speed = value; }
		}
		public Fix64 ArrowSpeed
		{
			get { Initialize(); return m_ArrowSpeed; }
			protected set { m_ArrowSpeed = value; }
		}
		public int Crit
		{
			get { Initialize(); return m_Crit; }
			protected set { m_Crit = value; }
		}
		public Fix64 AtkArea
		{
			get { Initialize(); return m_AtkArea; }
			protected set { m_AtkArea = value; }
		}
		public bool IsClose
		{
			get { Initialize(); return m_IsClose; }
			protected set { m_IsClose = value; }
		}
		public Fix64 HitSputArea
		{
			get { Initialize(); return m_HitSputArea; }
			protected set { m_HitSputArea = value; }
		}
		public Fix64 HitSputDamage
		{
			get { Initialize(); return m_HitSputDamage; }
			protected set { m_HitSputDamage = value; }
		}
		public Fix64 SputArea
		{
			get { Initialize(); return m_SputArea; }
			protected set { m_SputArea = value; }
		}
		public Fix64 SputDamage
		{
			get { Initialize(); return m_SputDamage; }
			protected set { m_SputDamage = value; }
		}
		public int AtkCount
		{
			get { Initialize(); return m_AtkCount; }
			protected set { m_AtkCount = value; }
		}
		public int AtkWave
		{
			get { Initialize(); return m_AtkWave; }
			protected set { m_AtkWave = value; }
		}
		public Fix64 WaveTime
		{
			get { Initialize(); return m_WaveTime; }
			protected set { m_WaveTime = value; }
		}
		public bool RandomAtk
		{
			get { Initialize(); return m_RandomAtk; }
			protected set { m_RandomAtk = value; }
		}
		/// <summary>
		/// GetAttrImmunity scans this list, and a null list means no attribute immunity.
		/// </summary>
		public int[] Skills
		{
			get { Initialize(); return m_Skills; }
			protected set { m_Skills = value; }
		}
		public int[] Buffs
		{
			get { Initialize(); return m_Buffs; }
			protected set { m_Buffs = value; }
		}
		public int AtkSite
		{
			get { Initialize(); return m_AtkSite; }
			protected set { m_AtkSite = value; }
		}
		public int Hatred
		{
			get { Initialize(); return m_Hatred; }
			protected set { m_Hatred = value; }
		}
		public bool Defy
		{
			get { Initialize(); return m_Defy; }
			protected set { m_Defy = value; }
		}
		public int HatredPvP
		{
			get { Initialize(); return m_HatredPvP; }
			protected set { m_HatredPvP = value; }
		}
		public bool DefyPvP
		{
			get { Initialize(); return m_DefyPvP; }
			protected set { m_DefyPvP = value; }
		}
		public int KillGold
		{
			get { Initialize(); return m_KillGold; }
			protected set { m_KillGold = value; }
		}
		public int KillExp
		{
			get { Initialize(); return m_KillExp; }
			protected set { m_KillExp = value; }
		}
		public int Child
		{
			get { Initialize(); return m_Child; }
			protected set { m_Child = value; }
		}
		public int Num
		{
			get { Initialize(); return m_Num; }
			protected set { m_Num = value; }
		}
		public int MaxNum
		{
			get { Initialize(); return m_MaxNum; }
			protected set { m_MaxNum = value; }
		}
		public Fix64 RangeHitBack
		{
			get { Initialize(); return m_RangeHitBack; }
			protected set { m_RangeHitBack = value; }
		}
		public int[] RandomAttrs
		{
			get { Initialize(); return m_RandomAttrs; }
			protected set { m_RandomAttrs = value; }
		}
		public string[] ArrowPrefabs
		{
			get { Initialize(); return m_ArrowPrefabs; }
			protected set { m_ArrowPrefabs = value; }
		}
		/// <summary>
		/// Base model name. GetPartExModel returns it unchanged unless a quality threshold pair
		/// replaces it.
		/// </summary>
		public string Model
		{
			get { Initialize(); return m_Model; }
			protected set { m_Model = value; }
		}
		public float Scale
		{
			get { Initialize(); return m_Scale; }
			protected set { m_Scale = value; }
		}
		public int[] Color
		{
			get { Initialize(); return m_Color; }
			protected set { m_Color = value; }
		}
		public float UIScale
		{
			get { Initialize(); return m_UIScale; }
			protected set { m_UIScale = value; }
		}
		public float PreScale
		{
			get { Initialize(); return m_PreScale; }
			protected set { m_PreScale = value; }
		}
		public float[] ModelOffset
		{
			get { Initialize(); return m_ModelOffset; }
			protected set { m_ModelOffset = value; }
		}
		public float[] UIModelOffset
		{
			get { Initialize(); return m_UIModelOffset; }
			protected set { m_UIModelOffset = value; }
		}
		public bool HideModel
		{
			get { Initialize(); return m_HideModel; }
			protected set { m_HideModel = value; }
		}
		public string Skin
		{
			get { Initialize(); return m_Skin; }
			protected set { m_Skin = value; }
		}
		public string[] AllModel
		{
			get { Initialize(); return m_AllModel; }
			protected set { m_AllModel = value; }
		}
		public string Panel
		{
			get { Initialize(); return m_Panel; }
			protected set { m_Panel = value; }
		}
		public bool ArrowStatic
		{
			get { Initialize(); return m_ArrowStatic; }
			protected set { m_ArrowStatic = value; }
		}
		public string Muzzle
		{
			get { Initialize(); return m_Muzzle; }
			protected set { m_Muzzle = value; }
		}
		public string ArrowPrefab
		{
			get { Initialize(); return m_ArrowPrefab; }
			protected set { m_ArrowPrefab = value; }
		}
		public Fix64[] ArrowOffset
		{
			get { Initialize(); return m_ArrowOffset; }
			protected set { m_ArrowOffset = value; }
		}
		public Fix64 AtkAnimTime
		{
			get { Initialize(); return m_AtkAnimTime; }
			protected set { m_AtkAnimTime = value; }
		}
		public Fix64 ArrowHitTime
		{
			get { Initialize(); return m_ArrowHitTime; }
			protected set { m_ArrowHitTime = value; }
		}
		public float ArrowStayTime
		{
			get { Initialize(); return m_ArrowStayTime; }
			protected set { m_ArrowStayTime = value; }
		}
		public int AtkSound
		{
			get { Initialize(); return m_AtkSound; }
			protected set { m_AtkSound = value; }
		}
		public int HitSound
		{
			get { Initialize(); return m_HitSound; }
			protected set { m_HitSound = value; }
		}
		public string HitMagic
		{
			get { Initialize(); return m_HitMagic; }
			protected set { m_HitMagic = value; }
		}
		public string FallMagic
		{
			get { Initialize(); return m_FallMagic; }
			protected set { m_FallMagic = value; }
		}
		public int AtkAnimCount
		{
			get { Initialize(); return m_AtkAnimCount; }
			protected set { m_AtkAnimCount = value; }
		}
		public int WordNum
		{
			get { Initialize(); return m_WordNum; }
			protected set { m_WordNum = value; }
		}
		public Fix64 HpOffset
		{
			get { Initialize(); return m_HpOffset; }
			protected set { m_HpOffset = value; }
		}
		public Fix3 HeadOffset
		{
			get { Initialize(); return m_HeadOffset; }
			protected set { m_HeadOffset = value; }
		}
		public Fix3 CenterOffset
		{
			get { Initialize(); return m_CenterOffset; }
			protected set { m_CenterOffset = value; }
		}
		public Fix3 HitedOffset
		{
			get { Initialize(); return m_HitedOffset; }
			protected set { m_HitedOffset = value; }
		}
		public float ShadowScale
		{
			get { Initialize(); return m_ShadowScale; }
			protected set { m_ShadowScale = value; }
		}
		public float HitScale
		{
			get { Initialize(); return m_HitScale; }
			protected set { m_HitScale = value; }
		}
		public Fix64 BodyWidth
		{
			get { Initialize(); return m_BodyWidth; }
			protected set { m_BodyWidth = value; }
		}
		public bool NoNewEnemy
		{
			get { Initialize(); return m_NoNewEnemy; }
			protected set { m_NoNewEnemy = value; }
		}
		/// <summary>
		/// Extra key-value data that is not in a dedicated column. The IsLimitDraw and GetIsMiddle
		/// lookups go through here.
		/// </summary>
		public DData Other
		{
			get { Initialize(); return m_Other; }
			protected set { m_Other = value; }
		}
		public bool Disable
		{
			get { Initialize(); return m_Disable; }
			protected set { m_Disable = value; }
		}
		public bool Atlas
		{
			get { Initialize(); return m_Atlas; }
			protected set { m_Atlas = value; }
		}
		public bool IsShowSign
		{
			get { Initialize(); return m_IsShowSign; }
			protected set { m_IsShowSign = value; }
		}
		public bool NoDisplace
		{
			get { Initialize(); return m_NoDisplace; }
			protected set { m_NoDisplace = value; }
		}
		public int[] RecommendSite
		{
			get { Initialize(); return m_RecommendSite; }
			protected set { m_RecommendSite = value; }
		}
		public int[] Labels
		{
			get { Initialize(); return m_Labels; }
			protected set { m_Labels = value; }
		}
		public int Size
		{
			get { Initialize(); return m_Size; }
			protected set { m_Size = value; }
		}
		public int[] Randar
		{
			get { Initialize(); return m_Randar; }
			protected set { m_Randar = value; }
		}
		/// <summary>
		/// Last of the column properties. Like the others, it triggers a full load on first access.
		/// </summary>
		public int Push
		{
			get { Initialize(); return m_Push; }
			protected set { m_Push = value; }
		}

		/// <summary>
		/// Clears the base-class m_HasBonus flag when the record object is created.
		/// </summary>
		public UnitConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false immediately once m_Initialized is set, so the many getter calls after the
		/// first are cheap. Otherwise it fills the backing fields first and only then runs the base
		/// initialisation, so base logic sees loaded values.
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
		/// These MethodImpl options stop the JIT from inlining or optimising this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each field is read with the Query helper matching its type. The column key is the
			// field name without m_, so renaming a field requires renaming its key here too.
			m_Heading = QueryString("Heading");
			m_Name = QueryString("Name");
			m_UnitRace = QueryEnum<UnitRace>("UnitRace");
			m_UnitJob = QueryEnum<UnitJob>("UnitJob");
			m_UnitAttr = QueryEnum<UnitAttr>("UnitAttr");
			m_Sex = QueryInt("Sex");
			m_UnitLocate = QueryInt("UnitLocate");
			m_Quality = QueryInt("Quality");
			m_ExQuality = QueryEnum<ExQuality>("ExQuality");
			m_LuckValue = QueryInt("LuckValue");
			m_Appoint = QueryInt("Appoint");
			m_PowerSort = QueryInt("PowerSort");
			m_GrowConfig = QueryInt("GrowConfig");
			m_UnitType = QueryEnum<UnitType>("UnitType");
			m_MonsterType = QueryEnum<MonsterType>("MonsterType");
			m_UnitSite = QueryInt("UnitSite");
			m_UnitAI = QueryInt("UnitAI");
			// This can come back null or empty; OnInitialized then substitutes the default list.
			m_FloorAI = QueryIntArrayS("FloorAI");
			m_UnitAtkType = QueryInt("UnitAtkType");
			m_IsSummon = QueryBoolean("IsSummon");
			m_IsMiddle = QueryBoolean("IsMiddle");
			m_Value = QueryFix64("Value");
			m_Value2 = QueryFix64("Value2");
			m_AtkType = QueryEnum<ETModel.AtkType>("AtkType");
			m_Hp = QueryInt("Hp");
			m_Atn = QueryInt("Atn");
			m_Int = QueryInt("Int");
			m_Def = QueryFix64("Def");
			m_Res = QueryFix64("Res");
			m_HitValue = QueryFix64("HitValue");
			m_DodgeValue = QueryFix64("DodgeValue");
			m_Block = QueryFix64("Block");
			m_BreakBlock = QueryFix64("BreakBlock");
			m_HarmRatio = QueryFix64("HarmRatio");
			m_Fire = QueryInt("Fire");
			m_Frozen = QueryInt("Frozen");
			m_Electric = QueryInt("Electric");
			m_Poison = QueryInt("Poison");
			m_FireResist = QueryInt("FireResist");
			m_FrozenResist = QueryInt("FrozenResist");
			m_ElectricResist = QueryInt("ElectricResist");
			m_PoisonResist = QueryInt("PoisonResist");
			m_MoveType = QueryEnum<MoveType>("MoveType");
			m_AtkSpeed = QueryFix64("AtkSpeed");
			m_Speed = QueryFix64("Speed");
			m_ArrowSpeed = QueryFix64("ArrowSpeed");
			m_Crit = QueryInt("Crit");
			m_AtkArea = QueryFix64("AtkArea");
			m_IsClose = QueryBoolean("IsClose");
			m_HitSputArea = QueryFix64("HitSputArea");
			m_HitSputDamage = QueryFix64("HitSputDamage");
			m_SputArea = QueryFix64("SputArea");
			m_SputDamage = QueryFix64("SputDamage");
			m_AtkCount = QueryInt("AtkCount");
			m_AtkWave = QueryInt("AtkWave");
			m_WaveTime = QueryFix64("WaveTime");
			m_RandomAtk = QueryBoolean("RandomAtk");
			m_Skills = QueryIntArrayS("Skills");
			m_Buffs = QueryIntArrayS("Buffs");
			m_AtkSite = QueryInt("AtkSite");
			m_Hatred = QueryInt("Hatred");
			m_Defy = QueryBoolean("Defy");
			m_HatredPvP = QueryInt("HatredPvP");
			m_DefyPvP = QueryBoolean("DefyPvP");
			m_KillGold = QueryInt("KillGold");
			m_KillExp = QueryInt("KillExp");
			m_Child = QueryInt("Child");
			m_Num = QueryInt("Num");
			m_MaxNum = QueryInt("MaxNum");
			m_RangeHitBack = QueryFix64("RangeHitBack");
			m_RandomAttrs = QueryIntArrayS("RandomAttrs");
			m_ArrowPrefabs = QueryStringArrayS("ArrowPrefabs");
			m_Model = QueryString("Model");
			m_Scale = QueryFloat("Scale");
			m_Color = QueryIntArrayS("Color");
			m_UIScale = QueryFloat("UIScale");
			m_PreScale = QueryFloat("PreScale");
			m_ModelOffset = QueryFloatArrayS("ModelOffset");
			m_UIModelOffset = QueryFloatArrayS("UIModelOffset");
			m_HideModel = QueryBoolean("HideModel");
			m_Skin = QueryString("Skin");
			m_AllModel = QueryStringArrayS("AllModel");
			m_Panel = QueryString("Panel");
			m_ArrowStatic = QueryBoolean("ArrowStatic");
			m_Muzzle = QueryString("Muzzle");
			m_ArrowPrefab = QueryString("ArrowPrefab");
			m_ArrowOffset = QueryFix64ArrayS("ArrowOffset");
			m_AtkAnimTime = QueryFix64("AtkAnimTime");
			m_ArrowHitTime = QueryFix64("ArrowHitTime");
			m_ArrowStayTime = QueryFloat("ArrowStayTime");
			m_AtkSound = QueryInt("AtkSound");
			m_HitSound = QueryInt("HitSound");
			m_HitMagic = QueryString("HitMagic");
			m_FallMagic = QueryString("FallMagic");
			m_AtkAnimCount = QueryInt("AtkAnimCount");
			m_WordNum = QueryInt("WordNum");
			m_HpOffset = QueryFix64("HpOffset");
			m_HeadOffset = QueryFix3("HeadOffset");
			m_CenterOffset = QueryFix3("CenterOffset");
			m_HitedOffset = QueryFix3("HitedOffset");
			m_ShadowScale = QueryFloat("ShadowScale");
			m_HitScale = QueryFloat("HitScale");
			m_BodyWidth = QueryFix64("BodyWidth");
			m_NoNewEnemy = QueryBoolean("NoNewEnemy");
			// The nested Other block is loaded like any other column, so lookups into it also
			// depend on Initialize having run.
			m_Other = QueryDataS("Other");
			m_Disable = QueryBoolean("Disable");
			m_Atlas = QueryBoolean("Atlas");
			m_IsShowSign = QueryBoolean("IsShowSign");
			m_NoDisplace = QueryBoolean("NoDisplace");
			m_RecommendSite = QueryIntArrayS("RecommendSite");
			m_Labels = QueryIntArrayS("Labels");
			m_Size = QueryInt("Size");
			m_Randar = QueryIntArrayS("Randar");
			m_Push = QueryInt("Push");
		}
	}
}
