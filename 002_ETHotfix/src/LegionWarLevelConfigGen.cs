/*
 * Typed view of one war level row: a 64-bit MinPower and MaxPower pair plus sixteen Int32 values,
 * all read from the row when a getter first calls Initialize.
 * LegionWarLevelConfigCategory.GetConfig compares a power value only against MaxPower and picks
 * the first row whose cap is above it.
 */
using ETModel;
using System;
namespace ETHotfix
{
	public partial class LegionWarLevelConfig : IConfig
	{
		/// <summary>
		/// Int64 and read with QueryLong, so a power cap can go beyond the Int32 range the other
		/// fields use.
		/// </summary>
		protected Int64 m_MinPower;
		protected Int64 m_MaxPower;
		protected Int32 m_CastleLv;
		protected Int32 m_GuardLv;
		protected Int32 m_GuardNum;
		protected Int32 m_GuardQuality;
		protected Int32 m_ChargerLv;
		protected Int32 m_ChargerNum;
		protected Int32 m_ChargerQuality;
		protected Int32 m_ArmyQuality;
		protected Int32 m_TurretQuality;
		protected Int32 m_ArmorQuality;
		protected Int32 m_HolyItemLv;
		protected Int32 m_HpPercent;
		protected Int32 m_AtnPercent;
		protected Int32 m_IntPercent;
		protected Int32 m_DefPercent;
		protected Int32 m_ResPercent;
		/// <summary>
		/// Every getter runs Initialize before returning its field, so the first read of any
		/// property fills all of them at once.
		/// </summary>
		public Int64 MinPower { get { Initialize(); return m_MinPower; } protected set { m_MinPower = value; } }
		public Int64 MaxPower { get { Initialize(); return m_MaxPower; } protected set { m_MaxPower = value; } }
		public Int32 CastleLv { get { Initialize(); return m_CastleLv; } protected set { m_CastleLv = value; } }
		public Int32 GuardLv { get { Initialize(); return m_GuardLv; } protected set { m_GuardLv = value; } }
		public Int32 GuardNum { get { Initialize(); return m_GuardNum; } protected set { m_GuardNum = value; } }
		public Int32 GuardQuality { get { Initialize(); return m_GuardQuality; } protected set { m_GuardQuality = value; } }
		public Int32 ChargerLv { get { Initialize(); return m_ChargerLv; } protected set { m_ChargerLv = value; } }
		public Int32 ChargerNum { get { Initialize(); return m_ChargerNum; } protected set { m_ChargerNum = value; } }
		public Int32 ChargerQuality { get { Initialize(); return m_ChargerQuality; } protected set { m_ChargerQuality = value; } }
		public Int32 ArmyQuality { get { Initialize(); return m_ArmyQuality; } protected set { m_ArmyQuality = value; } }
		public Int32 TurretQuality { get { Initialize(); return m_TurretQuality; } protected set { m_TurretQuality = value; } }
		public Int32 ArmorQuality { get { Initialize(); return m_ArmorQuality; } protected set { m_ArmorQuality = value; } }
		public Int32 HolyItemLv { get { Initialize(); return m_HolyItemLv; } protected set { m_HolyItemLv = value; } }
		public Int32 HpPercent { get { Initialize(); return m_HpPercent; } protected set { m_HpPercent = value; } }
		public Int32 AtnPercent { get { Initialize(); return m_AtnPercent; } protected set { m_AtnPercent = value; } }
		public Int32 IntPercent { get { Initialize(); return m_IntPercent; } protected set { m_IntPercent = value; } }
		public Int32 DefPercent { get { Initialize(); return m_DefPercent; } protected set { m_DefPercent = value; } }
		public Int32 ResPercent { get { Initialize(); return m_ResPercent; } protected set { m_ResPercent = value; } }
		public LegionWarLevelConfig()
		{
			// Clears the inherited m_HasBonus flag, as the box and red packet rows also do.
			m_HasBonus = false;
		}
	}
	public partial class LegionWarLevelConfig
	{
		public override bool Initialize()
		{
			// Once m_Initialized is set, returns false and reads nothing. The first call fills the
			// fields before base.Initialize runs.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// NoOptimization keeps the JIT from optimizing this method. It writes the backing fields
		/// directly because going through the properties would call Initialize again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The two power columns use QueryLong and every other column uses QueryInt, matching
			// the declared field types.
			m_MinPower = QueryLong( "MinPower" );
			m_MaxPower = QueryLong( "MaxPower" );
			m_CastleLv = QueryInt( "CastleLv" );
			m_GuardLv = QueryInt( "GuardLv" );
			m_GuardNum = QueryInt( "GuardNum" );
			m_GuardQuality = QueryInt( "GuardQuality" );
			m_ChargerLv = QueryInt( "ChargerLv" );
			m_ChargerNum = QueryInt( "ChargerNum" );
			m_ChargerQuality = QueryInt( "ChargerQuality" );
			m_ArmyQuality = QueryInt( "ArmyQuality" );
			m_TurretQuality = QueryInt( "TurretQuality" );
			m_ArmorQuality = QueryInt( "ArmorQuality" );
			m_HolyItemLv = QueryInt( "HolyItemLv" );
			m_HpPercent = QueryInt( "HpPercent" );
			m_AtnPercent = QueryInt( "AtnPercent" );
			m_IntPercent = QueryInt( "IntPercent" );
			m_DefPercent = QueryInt( "DefPercent" );
			m_ResPercent = QueryInt( "ResPercent" );
		}
	}
}
