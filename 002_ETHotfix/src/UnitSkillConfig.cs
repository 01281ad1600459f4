/*
 * Holds one skill's settings as typed properties read from a key-value DData store (DB) kept by
 * the base config, and builds modified variants of them. Every public property getter calls
 * Initialize first. While m_Initialized is unset, Initialize refills the backing fields from the
 * store by key and then runs the base step. OnInitialized works out MainID, Icon, default name and
 * description text, and IsEnemy. Before that, it may rebuild the store on top of a predecessor
 * skill found in m_Category by id arithmetic. Copy gives a temp instance with its own store, the
 * Set* methods keep a field and its store entry in step, and AddDB merges stores.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class UnitSkillConfig : IConfig
	{
		/// <summary>
		/// Derived during initialization from Id, RefSkill, a predecessor's MainID or a "MainId"
		/// store entry, in that order of precedence. Outside of that, only SetExtra and Copy assign
		/// it.
		/// </summary>
		public int MainID { get; private set; }
		/// <summary>
		/// Set only by Copy on the instance it returns. TempSkill checks it to decide whether a
		/// further copy is needed.
		/// </summary>
		public bool IsTemp;
		/// <summary>
		/// On a non-temp instance, each read makes and returns a new Copy, so two reads give two
		/// separate objects. Callers should keep the result. A temp instance returns itself, so
		/// edits through its setters land on that same object.
		/// </summary>
		public UnitSkillConfig TempSkill { get { return IsTemp ? this : Copy(); } }
		/// <summary>
		/// True for exactly five SkillType values. The value is read once into a local, so
		/// Initialize is called once rather than once per comparison.
		/// </summary>
		public bool IsDamageSkill { get { SkillType skillType = SkillType; return skillType == SkillType.AtkBase || skillType == SkillType.Charge || skillType == SkillType.AtkSkill || skillType == SkillType.AtkSummon || skillType == SkillType.Damage; } }
		public bool IsCureSkill { get { return SkillType == SkillType.Cure; } }
		/// <summary>
		/// True only when RefTriggerType is SummonSkill. Any other trigger type, including None,
		/// gives false.
		/// </summary>
		public bool IsProxy { get { return RefTriggerType == RefTriggerType.SummonSkill; } }

		public UnitSkillConfig Copy()
		{
			// The new instance gets its own DData filled by CopyDeeply(DB, true) and loaded
			// through Import. Later setter calls on the copy then write to that new store rather
			// than to this one.
			var dif = new UnitSkillConfig();
			var data = new DData();
			data.CopyDeeply(DB, true);
			dif.Import(data);
			// MainID is assigned after Import, so the copy ends with this instance's MainID
			// whatever Import may have set. IsTemp is then marked so TempSkill returns the copy
			// itself.
			dif.MainID = MainID;
			dif.IsTemp = true;
			return dif;
		}

		/// <summary>
		/// Writes this skill's store into a caller-owned target through CopyDeeply with the flag
		/// false. Copy and InitPreSkill's first step pass true instead.
		/// </summary>
		public void CopyDB(DData target)
		{
			target.CopyDeeply(DB, false);
		}

		/// <summary>
		/// Merges source, or this skill's DB when source is null, into target key by key, skipping
		/// null values. Int and Fix64 values go through AddInt and AddFix64. Nested DData values
		/// are merged recursively. Any other value, such as a string, bool or array, replaces what
		/// target held.
		/// </summary>
		public void AddDB(DData target, DData source = null)
		{
			if (source == null)
				source = DB;
			foreach (var item in source)
			{
				if (item.Value == null)
					continue;
				if (item.Value is DData)
				{
					// For a nested entry, the target's existing sub-store is never edited in
					// place. A new DData is filled with its entries and then the source's, and it
					// replaces the key in target.
					DData mixd = item.Value as DData;
					DData newMix = null;
					var srcMix = target.QueryData(item.Key);
					// A missing or empty sub-store in target means newMix starts empty and
					// receives only the source entries. Example: target "Other" {A:1} and source
					// "Other" {B:2} become a new DData holding A then B under "Other".
					if (srcMix != null && srcMix.Count > 0)
					{
						newMix = new DData(srcMix.Count);
						AddDB(newMix, srcMix);
					}
					if (newMix == null)
						newMix = new DData(mixd.Count);
					AddDB(newMix, mixd);
					target.Set(item.Key, newMix);
				}
				else if (item.Value is int)
				{
					// The cast is safe because the is-check above matched int. Values of type long
					// or double do not match here and fall through to the plain Set branch.
					target.AddInt(item.Key, (int)item.Value);
				}
				else if (item.Value is Fix64)
				{
					target.AddFix64(item.Key, (Fix64)item.Value);
				}
				else
				{
					// Non-numeric values are not combined. The source value overwrites any value
					// target held under the same key.
					target.Set(item.Key, item.Value);
				}
			}
		}

		/// <summary>
		/// Each setter writes the backing field and, through SetInner, the store under the same key
		/// that InitializeGeneratedFields reads. A later refill of the fields therefore reads the
		/// key these setters wrote.
		/// </summary>
		public void SetSummonId(int summonId) { SummonId = summonId; SetInner("SummonId", summonId); }
		public void SetSkillSubType(SkillSubType type) { SkillSubType = type; SetInner("SkillSubType", type); }
		public void SetBackDamage(int damage) { BackDamage = damage; SetInner("BackDamage", damage); }
		/// <summary>
		/// The field receives the int converted to Fix64, while SetInner receives the original int.
		/// For example, 5 becomes Fix64 5 in the field.
		/// </summary>
		public void SetValue(int value) { Value = (Fix64)value; SetInner("Value", value); }
		public void SetOtherValue(Fix64 value) { OtherValue = value; SetInner("OtherValue", value); }
		public void SetSkillWave(int wave) { SkillWave = wave; SetInner("SkillWave", wave); }
		public void SetDamagePercent(Fix64 percent) { DamagePercent = percent; SetInner("DamagePercent", percent); }
		/// <summary>
		/// The array reference itself is stored in the field, so later changes the caller makes to
		/// that array show through SkillWaveOffset.
		/// </summary>
		public void SetSkillWaveOffset(Fix64[] offset) { SkillWaveOffset = offset; SetInner("SkillWaveOffset", offset); }

		/// <summary>
		/// DelayTime is paired with the "DelayTime" key, which InitializeGeneratedFields reads
		/// last.
		/// </summary>
		public void SetDelayTime(Fix64 time) { DelayTime = time; SetInner("DelayTime", time); }

		#region 额外字段
		/// <summary>
		/// Sets only MainID and writes nothing to the store. Any later OnInitialized run starts
		/// again from Id and reassigns MainID.
		/// </summary>
		public void SetExtra(int mainId)
		{
			MainID = mainId;
		}

		/// <summary>
		/// Appends each effect and prefab name of this skill to list through ListHelper.AddEx with
		/// pref. A null list returns before any property is read. Reading MagicPrefab is the first
		/// property access here, so it triggers Initialize if it has not run.
		/// </summary>
		public void RefreshResList(List<string> list, string pref)
		{
			if (list == null)
				return;
			ListHelper.AddEx(list, MagicPrefab, pref);
			ListHelper.AddEx(list, HeadEffect, pref);
			ListHelper.AddEx(list, HitMagic, pref);
			ListHelper.AddEx(list, EndMagic, pref);
			ListHelper.AddEx(list, FullUI, pref);
			// MagicPrefabs is added entry by entry after the five single names, each through the
			// same AddEx call and pref.
			for (int i = 0; i < MagicPrefabs.Length; i++)
			{
				ListHelper.AddEx(list, MagicPrefabs[i], pref);
			}
		}
		#endregion
		/// <summary>
		/// Order matters here. MainID starts at Id. A positive RefSkill with trigger type None then
		/// replaces it. InitPreSkill may replace it with a predecessor's MainID, and a positive
		/// "MainId" in the store overrides all of these.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();

			MainID = Id;

			// A RefSkill with any trigger type other than None, such as SummonSkill, leaves MainID
			// at Id.
			if (RefSkill > 0 && RefTriggerType == RefTriggerType.None)
			{
				MainID = RefSkill;
			}

			// This may rebuild the whole store and refill every field from a predecessor skill.
			// The checks after it therefore read the inherited values.
			InitPreSkill();

			// Reads the raw store key "MainId". Zero or a missing key leaves the MainID chosen
			// above unchanged.
			if (DB.QueryInt("MainId", 0) > 0)
			{
				MainID = DB.QueryInt("MainId", 0);
			}
			// A skill whose MainID differs from its own Id always shows the MainID icon. Example:
			// Id 1003 inheriting MainID 100 gets Icon 100, and Name "Skill_100" if the name is
			// still empty.
			if (Icon == 0 || MainID != Id)
				Icon = MainID;

			if (string.IsNullOrEmpty(Name))
				Name = $"Skill_{Icon}";
			// The Desc default is based on the Icon chosen above, so it follows MainID whenever
			// Icon was replaced.
			if (string.IsNullOrEmpty(Desc))
				Desc = $"SkillDesc_{Icon}";
			// NewDesc falls back to Desc after Desc has received its own default, so it is never
			// left empty here.
			if (string.IsNullOrEmpty(NewDesc))
				NewDesc = Desc;

			// Only these three sites override IsEnemy. Every other SkillSite keeps the value read
			// from the "IsEnemy" key.
			switch (SkillSite)
			{
				case SkillSite.Target:
					IsEnemy = true;
					break;
				case SkillSite.SkillTarget:
				case SkillSite.SkillTargetFriend:
					IsEnemy = false;
					break;
			}
		}

		// 初始化继承技能
		private void InitPreSkill()
		{
			// Nothing is inherited when there is no category to search or when this skill's own
			// store gives a positive Icon. The raw query is used rather than the Icon property.
			if (m_Category == null || QueryInt("Icon") > 0)
				return;

			// Ids ending in 0, 1 or 2 inherit from Id / 10. Ids ending in 3 to 9 inherit from the
			// id one below. Examples: 1003 gives 100*10+3-1 = 1002, and 1002 gives 100.
			int index = Id / 10;
			int bindex = Id % 10;
			int preId = index;
			if (bindex > 2) preId = preId * 10 + bindex - 1;
			// A predecessor id not found in the category only logs an error. The skill then keeps
			// its own data, and MainID is not changed by this step.
			var skill = m_Category.TryGet(preId);
			if (skill == null)
			{
				Log.Error($"UnitSKillConfig技能配置错误，找不到前置技能：{Id}");
				return;
			}
			// The as-cast yields null if the category entry is some other IConfig type.
			var skill2 = skill as UnitSkillConfig;
			InitPreSkill(skill2);
		}

		// 初始化前置继承
		public void InitPreSkill(UnitSkillConfig preSkill)
		{
			// The predecessor is initialized first, so its store, fields and MainID are settled
			// before anything is copied from it.
			preSkill.Initialize();
			var temp = new DData();
			// Builds a fresh store in three steps. It starts from a deep copy of the predecessor,
			// drops the tip and keyword entries so they are not inherited, then overlays this
			// skill's own store so its keys take precedence.
			temp.CopyDeeply(preSkill.DB, true);
			temp.Remove("AdvanceTip");
			temp.Remove("KeywordTip");
			// keyword 可能存在，所以不覆盖等级继承
			temp.Remove("KeywordArgs");
			// These properties are read before the rebuild below, so they hold this skill's own
			// values and not the merged ones.
			var advTip = AdvanceTip;
			var advArgs = AdvanceArgs;
			temp.CopyDeeply(DB, false);

			// RefSkill is always taken from the predecessor, even when this skill's own store had
			// a different value.
			temp.SetInt("RefSkill", preSkill.RefSkill);
			if (!string.IsNullOrEmpty(advTip) || (advArgs != null && advArgs.Length > 0))
			{
				// reset继承章节参数
				temp.Set("AdvanceArgs", advArgs);
			}
			// Clearing the flag is required, because Initialize returns at once while it is set.
			// The fields are then refilled from the rebuilt store.
			m_Initialized = false;
			this.Build(temp);
			this.Initialize();
			// Assigned after the re-initialization, so a chain of inheriting skills shares the
			// MainID of its first member. OnInitialized's "MainId" check can still override it.
			MainID = preSkill.MainID;
		}

		/// <summary>
		/// Reads m_Name and m_Icon directly, so it does not call Initialize and sees whatever those
		/// fields hold at that moment. Example: empty name, icon 0 and MainID 100 give "Skill_100".
		/// If all three are zero, Id is used.
		/// </summary>
		public string AnalyticsNameKey
		{
			get
			{
				if (string.IsNullOrEmpty(m_Name))
					return "Skill_" + (m_Icon > 0 ? m_Icon : ((MainID > 0) ? MainID : Id));
				return m_Name;
			}
		}

		/// <summary>
		/// Returns MainID as it stands, without calling Initialize.
		/// </summary>
		public int AnalyticsMainId
		{
			get { return MainID; }
		}

		#region Generated memebers

		/// <summary>
		/// Backing fields filled by InitializeGeneratedFields from the store key of the same name.
		/// They hold default values until the first Initialize.
		/// </summary>
		protected string m_Name;
		protected string m_Desc;
		protected string m_NewDesc;
		protected Fix64[] m_NewAttrType;
		protected int[] m_Labels;
		protected Fix64[] m_AttrType;
		protected int[] m_AttrType0;
		protected int[] m_AttrType1;
		protected int[] m_AttrType2;
		protected string m_AdvanceTip;
		protected Fix64[] m_AdvanceArgs;
		protected string[] m_KeywordTip;
		protected Fix64[] m_KeywordArgs;
		protected int m_Icon;
		protected bool m_NoMain;
		protected string m_BehaviorId;
		protected int m_RefSkill;
		protected RefTriggerType m_RefTriggerType;
		protected SkillType m_SkillType;
		protected SkillReleaseType m_SkillReleaseType;
		protected int m_SkillValue;
		protected SkillScope m_SkillScope;
		protected SkillSite m_SkillSite;
		protected bool m_IsEnemy;
		protected SkillRequire m_SkillRequire;
		protected UnitAI m_UnitAI;
		protected string m_SkillDeployerType;
		protected string m_SelectorType;
		protected string[] m_ImpactEffects;
		protected string m_SkillTriggerType;
		protected Fix64 m_TriggerValue;
		protected Fix64 m_StartTime;
		protected Fix64 m_CoolTime;
		protected Fix64 m_GrowCoolTime;
		protected Fix64 m_LimitCoolTime;
		protected Fix64 m_LastTime;
		protected Fix64 m_GrowLastTime;
		protected Fix64 m_LimitLastTime;
		protected Fix64 m_CheckTime;
		protected int m_SkillCount;
		protected int m_SkillWave;
		protected Fix64 m_SkillWaveTime;
		protected Fix64[] m_SkillWaveOffset;
		protected Fix64 m_Area;
		protected Fix64 m_RealArea;
		protected Fix64 m_TriggerArea;
		protected int m_Attr;
		protected Fix64 m_LadderDamage;
		protected Fix64 m_DamagePercent;
		protected Fix64 m_GrowDamamgePercent;
		protected Fix64 m_LimitDamagePercent;
		protected Fix64 m_CheckDamge;
		protected int m_TriggerAttr;
		protected Fix64 m_OtherValue;
		protected Fix64 m_GrowOtherValue;
		protected Fix64 m_LimitOtherValue;
		protected SkillSubType m_SkillSubType;
		protected int m_Buffs;
		protected Fix64 m_Value;
		protected int m_ValueAttr;
		protected int m_PropAttr;
		protected int m_AreaAttr;
		protected int m_DamagePercentAttr;
		protected int m_LastTimeAttr;
		protected int m_MaxCountAttr;
		/// <summary>
		/// DData-typed fields hold sub-stores read with QueryDataS. AddDB merges such values by
		/// recursion rather than overwriting them.
		/// </summary>
		protected DData m_BuffOther;
		protected int m_EndBuff;
		protected bool m_IsHandle;
		protected bool m_IsBigArea;
		protected bool m_AreaBuff;
		protected int m_SummonId;
		protected int[] m_SummonIds;
		protected int m_SummonNum;
		protected int m_SummonGrowNum;
		protected int m_SummonLimitNum;
		protected int m_SummonUpper;
		protected Fix64 m_SummonTime;
		protected Fix64 m_SummonGrowTime;
		protected Fix64 m_SummonLimitTime;
		protected Fix64 m_SummonHpPercent;
		protected int[] m_SummonRows;
		protected string m_SummonAnim;
		protected Fix64 m_MoveSpeed;
		protected Fix64 m_AMoveSpeed;
		protected Fix64 m_HitBackDist;
		protected int m_ShootType;
		protected int m_ShootCount;
		protected Fix64 m_ShootInterval;
		protected Fix64 m_ShootSpeed;
		protected int m_DistDamage;
		protected Fix64 m_DistArea;
		protected int m_BackDamage;
		protected Fix64 m_AroundDamage;
		protected DData m_Other;
		protected bool m_IsRandom;
		protected Fix64 m_AirDamagePercent;
		protected Fix64 m_CastleDamagePercent;
		protected Fix64 m_RangeHitBack;
		protected Fix64 m_OverlayDamage;
		protected Fix64 m_TimeDamage;
		protected int m_SkillCrit;
		protected Fix64 m_DeepToLowHp;
		protected Fix64 m_DeepToLowHpValue;
		protected Fix64 m_ComboProb;
		protected int m_ComboMax;
		protected Fix64 m_ComboDamage;
		protected int m_RelativeSkill;
		protected int m_RelativeSkill2;
		protected string m_MagicPrefab;
		protected string[] m_MagicPrefabs;
		protected Fix64 m_MagicScale;
		protected int m_MagicPlace;
		protected Fix64[] m_MagicOffset;
		protected SkillReleasePos m_SkillReleasePos;
		protected Fix64 m_MagicTime;
		protected string m_HeadEffect;
		protected string m_HitMagic;
		protected string m_EndMagic;
		protected string m_FullUI;
		protected int m_ShootSound;
		protected int m_HitSound;
		protected int m_EndSound;
		protected int m_AttackAnim;
		protected Fix64 m_AtkAnimTime;
		protected Fix64 m_DelayTime;

		/// <summary>
		/// Every getter in this block calls Initialize before returning its field, so the first
		/// read of any of them loads all fields at once. The protected setters change only the
		/// field and never the store.
		/// </summary>
		public string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		public string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public string NewDesc { get { Initialize(); return m_NewDesc; } protected set { m_NewDesc = value; } }
		public Fix64[] NewAttrType { get { Initialize(); return m_NewAttrType; } protected set { m_NewAttrType = value; } }
		public int[] Labels { get { Initialize(); return m_Labels; } protected set { m_Labels = value; } }
		public Fix64[] AttrType { get { Initialize(); return m_AttrType; } protected set { m_AttrType = value; } }
		public int[] AttrType0 { get { Initialize(); return m_AttrType0; } protected set { m_AttrType0 = value; } }
		public int[] AttrType1 { get { Initialize(); return m_AttrType1; } protected set { m_AttrType1 = value; } }
		public int[] AttrType2 { get { Initialize(); return m_AttrType2; } protected set { m_AttrType2 = value; } }
		public string AdvanceTip { get { Initialize(); return m_AdvanceTip; } protected set { m_AdvanceTip = value; } }
		public Fix64[] AdvanceArgs { get { Initialize(); return m_AdvanceArgs; } protected set { m_AdvanceArgs = value; } }
		public string[] KeywordTip { get { Initialize(); return m_KeywordTip; } protected set { m_KeywordTip = value; } }
		public Fix64[] KeywordArgs { get { Initialize(); return m_KeywordArgs; } protected set { m_KeywordArgs = value; } }
		public int Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		public bool NoMain { get { Initialize(); return m_NoMain; } protected set { m_NoMain = value; } }
		public string BehaviorId { get { Initialize(); return m_BehaviorId; } protected set { m_BehaviorId = value; } }
		public int RefSkill { get { Initialize(); return m_RefSkill; } protected set { m_RefSkill = value; } }
		public RefTriggerType RefTriggerType { get { Initialize(); return m_RefTriggerType; } protected set { m_RefTriggerType = value; } }
		public SkillType SkillType { get { Initialize(); return m_SkillType; } protected set { m_SkillType = value; } }
		public SkillReleaseType SkillReleaseType { get { Initialize(); return m_SkillReleaseType; } protected set { m_SkillReleaseType = value; } }
		public int SkillValue { get { Initialize(); return m_SkillValue; } protected set { m_SkillValue = value; } }
		public SkillScope SkillScope { get { Initialize(); return m_SkillScope; } protected set { m_SkillScope = value; } }
		public SkillSite SkillSite { get { Initialize(); return m_SkillSite; } protected set { m_SkillSite = value; } }
		public bool IsEnemy { get { Initialize(); return m_IsEnemy; } protected set { m_IsEnemy = value; } }
		public SkillRequire SkillRequire { get { Initialize(); return m_SkillRequire; } protected set { m_SkillRequire = value; } }
		public UnitAI UnitAI { get { Initialize(); return m_UnitAI; } protected set { m_UnitAI = value; } }
		public string SkillDeployerType { get { Initialize(); return m_SkillDeployerType; } protected set { m_SkillDeployerType = value; } }
		public string SelectorType { get { Initialize(); return m_SelectorType; } protected set { m_SelectorType = value; } }
		public string[] ImpactEffects { get { Initialize(); return m_ImpactEffects; } protected set { m_ImpactEffects = value; } }
		public string SkillTriggerType { get { Initialize(); return m_SkillTriggerType; } protected set { m_SkillTriggerType = value; } }
		public Fix64 TriggerValue { get { Initialize(); return m_TriggerValue; } protected set { m_TriggerValue = value; } }
		public Fix64 StartTime { get { Initialize(); return m_StartTime; } protected set { m_StartTime = value; } }
		public Fix64 CoolTime { get { Initialize(); return m_CoolTime; } protected set { m_CoolTime = value; } }
		public Fix64 GrowCoolTime { get { Initialize(); return m_GrowCoolTime; } protected set { m_GrowCoolTime = value; } }
		public Fix64 LimitCoolTime { get { Initialize(); return m_LimitCoolTime; } protected set { m_LimitCoolTime = value; } }
		public Fix64 LastTime { get { Initialize(); return m_LastTime; } protected set { m_LastTime = value; } }
		public Fix64 GrowLastTime { get { Initialize(); return m_GrowLastTime; } protected set { m_GrowLastTime = value; } }
		public Fix64 LimitLastTime { get { Initialize(); return m_LimitLastTime; } protected set { m_LimitLastTime = value; } }
		public Fix64 CheckTime { get { Initialize(); return m_CheckTime; } protected set { m_CheckTime = value; } }
		public int SkillCount { get { Initialize(); return m_SkillCount; } protected set { m_SkillCount = value; } }
		public int SkillWave { get { Initialize(); return m_SkillWave; } protected set { m_SkillWave = value; } }
		public Fix64 SkillWaveTime { get { Initialize(); return m_SkillWaveTime; } protected set { m_SkillWaveTime = value; } }
		public Fix64[] SkillWaveOffset { get { Initialize(); return m_SkillWaveOffset; } protected set { m_SkillWaveOffset = value; } }
		public Fix64 Area { get { Initialize(); return m_Area; } protected set { m_Area = value; } }
		public Fix64 RealArea { get { Initialize(); return m_RealArea; } protected set { m_RealArea = value; } }
		public Fix64 TriggerArea { get { Initialize(); return m_TriggerArea; } protected set { m_TriggerArea = value; } }
		public int Attr { get { Initialize(); return m_Attr; } protected set { m_Attr = value; } }
		public Fix64 LadderDamage { get { Initialize(); return m_LadderDamage; } protected set { m_LadderDamage = value; } }
		public Fix64 DamagePercent { get { Initialize(); return m_DamagePercent; } protected set { m_DamagePercent = value; } }
		public Fix64 GrowDamamgePercent { get { Initialize(); return m_GrowDamamgePercent; } protected set { m_GrowDamamgePercent = value; } }
		public Fix64 LimitDamagePercent { get { Initialize(); return m_LimitDamagePercent; } protected set { m_LimitDamagePercent = value; } }
		public Fix64 CheckDamge { get { Initialize(); return m_CheckDamge; } protected set { m_CheckDamge = value; } }
		public int TriggerAttr { get { Initialize(); return m_TriggerAttr; } protected set { m_TriggerAttr = value; } }
		public Fix64 OtherValue { get { Initialize(); return m_OtherValue; } protected set { m_OtherValue = value; } }
		public Fix64 GrowOtherValue { get { Initialize(); return m_GrowOtherValue; } protected set { m_GrowOtherValue = value; } }
		public Fix64 LimitOtherValue { get { Initialize(); return m_LimitOtherValue; } protected set { m_LimitOtherValue = value; } }
		public SkillSubType SkillSubType { get { Initialize(); return m_SkillSubType; } protected set { m_SkillSubType = value; } }
		public int Buffs { get { Initialize(); return m_Buffs; } protected set { m_Buffs = value; } }
		public Fix64 Value { get { Initialize(); return m_Value; } protected set { m_Value = value; } }
		public int ValueAttr { get { Initialize(); return m_ValueAttr; } protected set { m_ValueAttr = value; } }
		public int PropAttr { get { Initialize(); return m_PropAttr; } protected set { m_PropAttr = value; } }
		public int AreaAttr { get { Initialize(); return m_AreaAttr; } protected set { m_AreaAttr = value; } }
		public int DamagePercentAttr { get { Initialize(); return m_DamagePercentAttr; } protected set { m_DamagePercentAttr = value; } }
		public int LastTimeAttr { get { Initialize(); return m_LastTimeAttr; } protected set { m_LastTimeAttr = value; } }
		public int MaxCountAttr { get { Initialize(); return m_MaxCountAttr; } protected set { m_MaxCountAttr = value; } }
		public DData BuffOther { get { Initialize(); return m_BuffOther; } protected set { m_BuffOther = value; } }
		public int EndBuff { get { Initialize(); return m_EndBuff; } protected set { m_EndBuff = value; } }
		public bool IsHandle { get { Initialize(); return m_IsHandle; } protected set { m_IsHandle = value; } }
		public bool IsBigArea { get { Initialize(); return m_IsBigArea; } protected set { m_IsBigArea = value; } }
		public bool AreaBuff { get { Initialize(); return m_AreaBuff; } protected set { m_AreaBuff = value; } }
		public int SummonId { get { Initialize(); return m_SummonId; } protected set { m_SummonId = value; } }
		public int[] SummonIds { get { Initialize(); return m_SummonIds; } protected set { m_SummonIds = value; } }
		public int SummonNum { get { Initialize(); return m_SummonNum; } protected set { m_SummonNum = value; } }
		public int SummonGrowNum { get { Initialize(); return m_SummonGrowNum; } protected set { m_SummonGrowNum = value; } }
		public int SummonLimitNum { get { Initialize(); return m_SummonLimitNum; } protected set { m_SummonLimitNum = value; } }
		public int SummonUpper { get { Initialize(); return m_SummonUpper; } protected set { m_SummonUpper = value; } }
		public Fix64 SummonTime { get { Initialize(); return m_SummonTime; } protected set { m_SummonTime = value; } }
		public Fix64 SummonGrowTime { get { Initialize(); return m_SummonGrowTime; } protected set { m_SummonGrowTime = value; } }
		public Fix64 SummonLimitTime { get { Initialize(); return m_SummonLimitTime; } protected set { m_SummonLimitTime = value; } }
		public Fix64 SummonHpPercent { get { Initialize(); return m_SummonHpPercent; } protected set { m_SummonHpPercent = value; } }
		public int[] SummonRows { get { Initialize(); return m_SummonRows; } protected set { m_SummonRows = value; } }
		public string SummonAnim { get { Initialize(); return m_SummonAnim; } protected set { m_SummonAnim = value; } }
		public Fix64 MoveSpeed { get { Initialize(); return m_MoveSpeed; } protected set { m_MoveSpeed = value; } }
		public Fix64 AMoveSpeed { get { Initialize(); return m_AMoveSpeed; } protected set { m_AMoveSpeed = value; } }
		public Fix64 HitBackDist { get { Initialize(); return m_HitBackDist; } protected set { m_HitBackDist = value; } }
		public int ShootType { get { Initialize(); return m_ShootType; } protected set { m_ShootType = value; } }
		public int ShootCount { get { Initialize(); return m_ShootCount; } protected set { m_ShootCount = value; } }
		public Fix64 ShootInterval { get { Initialize(); return m_ShootInterval; } protected set { m_ShootInterval = value; } }
		public Fix64 ShootSpeed { get { Initialize(); return m_ShootSpeed; } protected set { m_ShootSpeed = value; } }
		public int DistDamage { get { Initialize(); return m_DistDamage; } protected set { m_DistDamage = value; } }
		public Fix64 DistArea { get { Initialize(); return m_DistArea; } protected set { m_DistArea = value; } }
		public int BackDamage { get { Initialize(); return m_BackDamage; } protected set { m_BackDamage = value; } }
		public Fix64 AroundDamage { get { Initialize(); return m_AroundDamage; } protected set { m_AroundDamage = value; } }
		public DData Other { get { Initialize(); return m_Other; } protected set { m_Other = value; } }
		public bool IsRandom { get { Initialize(); return m_IsRandom; } protected set { m_IsRandom = value; } }
		public Fix64 AirDamagePercent { get { Initialize(); return m_AirDamagePercent; } protected set { m_AirDamagePercent = value; } }
		public Fix64 CastleDamagePercent { get { Initialize(); return m_CastleDamagePercent; } protected set { m_CastleDamagePercent = value; } }
		public Fix64 RangeHitBack { get { Initialize(); return m_RangeHitBack; } protected set { m_RangeHitBack = value; } }
		public Fix64 OverlayDamage { get { Initialize(); return m_OverlayDamage; } protected set { m_OverlayDamage = value; } }
		public Fix64 TimeDamage { get { Initialize(); return m_TimeDamage; } protected set { m_TimeDamage = value; } }
		public int SkillCrit { get { Initialize(); return m_SkillCrit; } protected set { m_SkillCrit = value; } }
		public Fix64 DeepToLowHp { get { Initialize(); return m_DeepToLowHp; } protected set { m_DeepToLowHp = value; } }
		public Fix64 DeepToLowHpValue { get { Initialize(); return m_DeepToLowHpValue; } protected set { m_DeepToLowHpValue = value; } }
		public Fix64 ComboProb { get { Initialize(); return m_ComboProb; } protected set { m_ComboProb = value; } }
		public int ComboMax { get { Initialize(); return m_ComboMax; } protected set { m_ComboMax = value; } }
		public Fix64 ComboDamage { get { Initialize(); return m_ComboDamage; } protected set { m_ComboDamage = value; } }
		public int RelativeSkill { get { Initialize(); return m_RelativeSkill; } protected set { m_RelativeSkill = value; } }
		public int RelativeSkill2 { get { Initialize(); return m_RelativeSkill2; } protected set { m_RelativeSkill2 = value; } }
		public string MagicPrefab { get { Initialize(); return m_MagicPrefab; } protected set { m_MagicPrefab = value; } }
		public string[] MagicPrefabs { get { Initialize(); return m_MagicPrefabs; } protected set { m_MagicPrefabs = value; } }
		public Fix64 MagicScale { get { Initialize(); return m_MagicScale; } protected set { m_MagicScale = value; } }
		public int MagicPlace { get { Initialize(); return m_MagicPlace; } protected set { m_MagicPlace = value; } }
		public Fix64[] MagicOffset { get { Initialize(); return m_MagicOffset; } protected set { m_MagicOffset = value; } }
		public SkillReleasePos SkillReleasePos { get { Initialize(); return m_SkillReleasePos; } protected set { m_SkillReleasePos = value; } }
		public Fix64 MagicTime { get { Initialize(); return m_MagicTime; } protected set { m_MagicTime = value; } }
		public string HeadEffect { get { Initialize(); return m_HeadEffect; } protected set { m_HeadEffect = value; } }
		public string HitMagic { get { Initialize(); return m_HitMagic; } protected set { m_HitMagic = value; } }
		public string EndMagic { get { Initialize(); return m_EndMagic; } protected set { m_EndMagic = value; } }
		public string FullUI { get { Initialize(); return m_FullUI; } protected set { m_FullUI = value; } }
		public int ShootSound { get { Initialize(); return m_ShootSound; } protected set { m_ShootSound = value; } }
		public int HitSound { get { Initialize(); return m_HitSound; } protected set { m_HitSound = value; } }
		public int EndSound { get { Initialize(); return m_EndSound; } protected set { m_EndSound = value; } }
		public int AttackAnim { get { Initialize(); return m_AttackAnim; } protected set { m_AttackAnim = value; } }
		public Fix64 AtkAnimTime { get { Initialize(); return m_AtkAnimTime; } protected set { m_AtkAnimTime = value; } }
		public Fix64 DelayTime { get { Initialize(); return m_DelayTime; } protected set { m_DelayTime = value; } }
		#endregion

		/// <summary>
		/// m_HasBonus is a base-class field cleared for every instance of this type.
		/// </summary>
		public UnitSkillConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without doing anything while m_Initialized is set. Otherwise the fields
		/// are filled before base.Initialize runs, so anything reached through it sees the loaded
		/// values.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// These flags tell the runtime not to inline or optimize this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each key string must match the store's key exactly, spelling included, for example
			// "GrowDamamgePercent" and "CheckDamge". A mismatch leaves the field with whatever the
			// query returns for a missing key.
			m_Name = QueryString("Name");
			m_Desc = QueryString("Desc");
			m_NewDesc = QueryString("NewDesc");
			m_NewAttrType = QueryFix64ArrayS("NewAttrType");
			m_Labels = QueryIntArrayS("Labels");
			m_AttrType = QueryFix64ArrayS("AttrType");
			m_AttrType0 = QueryIntArrayS("AttrType0");
			m_AttrType1 = QueryIntArrayS("AttrType1");
			m_AttrType2 = QueryIntArrayS("AttrType2");
			m_AdvanceTip = QueryString("AdvanceTip");
			m_AdvanceArgs = QueryFix64ArrayS("AdvanceArgs");
			m_KeywordTip = QueryStringArrayS("KeywordTip");
			m_KeywordArgs = QueryFix64ArrayS("KeywordArgs");
			m_Icon = QueryInt("Icon");
			m_NoMain = QueryBoolean("NoMain");
			m_BehaviorId = QueryString("BehaviorId");
			m_RefSkill = QueryInt("RefSkill");
			m_RefTriggerType = QueryEnum<RefTriggerType>("RefTriggerType");
			m_SkillType = QueryEnum<SkillType>("SkillType");
			m_SkillReleaseType = QueryEnum<SkillReleaseType>("SkillReleaseType");
			m_SkillValue = QueryInt("SkillValue");
			m_SkillScope = QueryEnum<SkillScope>("SkillScope");
			m_SkillSite = QueryEnum<SkillSite>("SkillSite");
			m_IsEnemy = QueryBoolean("IsEnemy");
			m_SkillRequire = QueryEnum<SkillRequire>("SkillRequire");
			m_UnitAI = QueryEnum<UnitAI>("UnitAI");
			m_SkillDeployerType = QueryString("SkillDeployerType");
			m_SelectorType = QueryString("SelectorType");
			m_ImpactEffects = QueryStringArrayS("ImpactEffects");
			m_SkillTriggerType = QueryString("SkillTriggerType");
			m_TriggerValue = QueryFix64("TriggerValue");
			m_StartTime = QueryFix64("StartTime");
			m_CoolTime = QueryFix64("CoolTime");
			m_GrowCoolTime = QueryFix64("GrowCoolTime");
			m_LimitCoolTime = QueryFix64("LimitCoolTime");
			m_LastTime = QueryFix64("LastTime");
			m_GrowLastTime = QueryFix64("GrowLastTime");
			m_LimitLastTime = QueryFix64("LimitLastTime");
			m_CheckTime = QueryFix64("CheckTime");
			m_SkillCount = QueryInt("SkillCount");
			m_SkillWave = QueryInt("SkillWave");
			m_SkillWaveTime = QueryFix64("SkillWaveTime");
			m_SkillWaveOffset = QueryFix64ArrayS("SkillWaveOffset");
			m_Area = QueryFix64("Area");
			m_RealArea = QueryFix64("RealArea");
			m_TriggerArea = QueryFix64("TriggerArea");
			m_Attr = QueryInt("Attr");
			m_LadderDamage = QueryFix64("LadderDamage");
			m_DamagePercent = QueryFix64("DamagePercent");
			m_GrowDamamgePercent = QueryFix64("GrowDamamgePercent");
			m_LimitDamagePercent = QueryFix64("LimitDamagePercent");
			m_CheckDamge = QueryFix64("CheckDamge");
			m_TriggerAttr = QueryInt("TriggerAttr");
			m_OtherValue = QueryFix64("OtherValue");
			m_GrowOtherValue = QueryFix64("GrowOtherValue");
			m_LimitOtherValue = QueryFix64("LimitOtherValue");
			m_SkillSubType = QueryEnum<SkillSubType>("SkillSubType");
			m_Buffs = QueryInt("Buffs");
			m_Value = QueryFix64("Value");
			m_ValueAttr = QueryInt("ValueAttr");
			m_PropAttr = QueryInt("PropAttr");
			m_AreaAttr = QueryInt("AreaAttr");
			m_DamagePercentAttr = QueryInt("DamagePercentAttr");
			m_LastTimeAttr = QueryInt("LastTimeAttr");
			m_MaxCountAttr = QueryInt("MaxCountAttr");
			// BuffOther and Other are read as nested DData sub-stores rather than scalar values.
			m_BuffOther = QueryDataS("BuffOther");
			m_EndBuff = QueryInt("EndBuff");
			m_IsHandle = QueryBoolean("IsHandle");
			m_IsBigArea = QueryBoolean("IsBigArea");
			m_AreaBuff = QueryBoolean("AreaBuff");
			m_SummonId = QueryInt("SummonId");
			m_SummonIds = QueryIntArrayS("SummonIds");
			m_SummonNum = QueryInt("SummonNum");
			m_SummonGrowNum = QueryInt("SummonGrowNum");
			m_SummonLimitNum = QueryInt("SummonLimitNum");
			m_SummonUpper = QueryInt("SummonUpper");
			m_SummonTime = QueryFix64("SummonTime");
			m_SummonGrowTime = QueryFix64("SummonGrowTime");
			m_SummonLimitTime = QueryFix64("SummonLimitTime");
			m_SummonHpPercent = QueryFix64("SummonHpPercent");
			m_SummonRows = QueryIntArrayS("SummonRows");
			m_SummonAnim = QueryString("SummonAnim");
			m_MoveSpeed = QueryFix64("MoveSpeed");
			m_AMoveSpeed = QueryFix64("AMoveSpeed");
			m_HitBackDist = QueryFix64("HitBackDist");
			m_ShootType = QueryInt("ShootType");
			m_ShootCount = QueryInt("ShootCount");
			m_ShootInterval = QueryFix64("ShootInterval");
			m_ShootSpeed = QueryFix64("ShootSpeed");
			m_DistDamage = QueryInt("DistDamage");
			m_DistArea = QueryFix64("DistArea");
			m_BackDamage = QueryInt("BackDamage");
			m_AroundDamage = QueryFix64("AroundDamage");
			m_Other = QueryDataS("Other");
			m_IsRandom = QueryBoolean("IsRandom");
			m_AirDamagePercent = QueryFix64("AirDamagePercent");
			m_CastleDamagePercent = QueryFix64("CastleDamagePercent");
			m_RangeHitBack = QueryFix64("RangeHitBack");
			m_OverlayDamage = QueryFix64("OverlayDamage");
			m_TimeDamage = QueryFix64("TimeDamage");
			m_SkillCrit = QueryInt("SkillCrit");
			m_DeepToLowHp = QueryFix64("DeepToLowHp");
			m_DeepToLowHpValue = QueryFix64("DeepToLowHpValue");
			m_ComboProb = QueryFix64("ComboProb");
			m_ComboMax = QueryInt("ComboMax");
			m_ComboDamage = QueryFix64("ComboDamage");
			m_RelativeSkill = QueryInt("RelativeSkill");
			m_RelativeSkill2 = QueryInt("RelativeSkill2");
			m_MagicPrefab = QueryString("MagicPrefab");
			m_MagicPrefabs = QueryStringArrayS("MagicPrefabs");
			m_MagicScale = QueryFix64("MagicScale");
			m_MagicPlace = QueryInt("MagicPlace");
			m_MagicOffset = QueryFix64ArrayS("MagicOffset");
			m_SkillReleasePos = QueryEnum<SkillReleasePos>("SkillReleasePos");
			m_MagicTime = QueryFix64("MagicTime");
			m_HeadEffect = QueryString("HeadEffect");
			m_HitMagic = QueryString("HitMagic");
			m_EndMagic = QueryString("EndMagic");
			m_FullUI = QueryString("FullUI");
			m_ShootSound = QueryInt("ShootSound");
			m_HitSound = QueryInt("HitSound");
			m_EndSound = QueryInt("EndSound");
			m_AttackAnim = QueryInt("AttackAnim");
			m_AtkAnimTime = QueryFix64("AtkAnimTime");
			// DelayTime is the last field filled. After this method returns, Initialize hands over
			// to base.Initialize.
			m_DelayTime = QueryFix64("DelayTime");
		}
	}
}
