/*
 * Holds one buff row: a buff id, a value, several attribute adjustments for probability, area
 * radius, damage coefficient, duration and maximum stacks, an extra DData payload and a child buff
 * int. All columns are read into fields on the first getter call through Initialize; every field
 * but BuffOther is a plain int.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// (Buff配置)
	/// </summary>
	public class UnitSkillBuffConfig : IConfig
	{
		#region generated fields
		/// <summary>
		/// Nine of the ten fields are ints read with QueryInt; only m_BuffOther holds a structured
		/// DData value.
		/// </summary>
		protected int m_BuffId;
		/// <summary>
		/// Value and ValueAttr are separate columns even though both carry the same description.
		/// </summary>
		protected int m_Value;
		protected int m_ValueAttr;
		protected int m_PropAttr;
		protected int m_AreaAttr;
		protected int m_DamagePercentAttr;
		protected int m_LastTimeAttr;
		protected int m_MaxCountAttr;
		/// <summary>
		/// Read with QueryDataS rather than an int query, so it carries a structured payload
		/// instead of a single number.
		/// </summary>
		protected DData m_BuffOther;
		/// <summary>
		/// An int read from the SonBuff column.
		/// </summary>
		protected int m_SonBuff;

		/// <summary>
		/// BuffID
		/// </summary>
		public int BuffId { get { Initialize(); return m_BuffId; } protected set { m_BuffId = value;} }

		/// <summary>
		/// 数值（改变buff属性）
		/// </summary>
		public int Value { get { Initialize(); return m_Value; } protected set { m_Value = value;} }

		/// <summary>
		/// 数值（改变buff属性）
		/// </summary>
		public int ValueAttr { get { Initialize(); return m_ValueAttr; } protected set { m_ValueAttr = value;} }

		/// <summary>
		/// 概率（改变buff属性）
		/// </summary>
		public int PropAttr { get { Initialize(); return m_PropAttr; } protected set { m_PropAttr = value;} }

		/// <summary>
		/// 区域半径（改变buff属性）
		/// </summary>
		public int AreaAttr { get { Initialize(); return m_AreaAttr; } protected set { m_AreaAttr = value;} }

		/// <summary>
		/// 伤害系数（改变buff属性）
		/// </summary>
		public int DamagePercentAttr { get { Initialize(); return m_DamagePercentAttr; } protected set { m_DamagePercentAttr = value;} }

		/// <summary>
		/// 持续时间（改变buff属性）
		/// </summary>
		public int LastTimeAttr { get { Initialize(); return m_LastTimeAttr; } protected set { m_LastTimeAttr = value;} }

		/// <summary>
		/// buff最大层数
		/// </summary>
		public int MaxCountAttr { get { Initialize(); return m_MaxCountAttr; } protected set { m_MaxCountAttr = value;} }

		/// <summary>
		/// 使用description作为antidote属性
		/// </summary>
		public DData BuffOther { get { Initialize(); return m_BuffOther; } protected set { m_BuffOther = value;} }

		/// <summary>
		/// 子buff
		/// </summary>
		public int SonBuff { get { Initialize(); return m_SonBuff; } protected set { m_SonBuff = value;} }
		#endregion

		public UnitSkillBuffConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Guarded by m_Initialized, so the ten columns are read at most once per successful
		/// initialization; the base Initialize runs after them.
		/// </summary>
		public override bool Initialize()
		{
			if( m_Initialized )
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute tells the runtime not to inline or optimize this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_BuffId = QueryInt("BuffId");
			m_Value = QueryInt("Value");
			m_ValueAttr = QueryInt("ValueAttr");
			m_PropAttr = QueryInt("PropAttr");
			m_AreaAttr = QueryInt("AreaAttr");
			m_DamagePercentAttr = QueryInt("DamagePercentAttr");
			m_LastTimeAttr = QueryInt("LastTimeAttr");
			m_MaxCountAttr = QueryInt("MaxCountAttr");
			// The only non-int read in the row; callers get back whatever DData instance
			// QueryDataS produced.
			m_BuffOther = QueryDataS("BuffOther");
			m_SonBuff = QueryInt("SonBuff");
		}
	}
}
