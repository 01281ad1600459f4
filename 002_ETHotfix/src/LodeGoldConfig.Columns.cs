/*
 * Holds one row of a lode table with eleven columns: type, icon, upgrade condition and value,
 * challenge, and two bonus slots of item type, count and id. Every public getter calls Initialize
 * first. While m_Initialized is false, Initialize reads all columns by name through the inherited
 * Query helpers and then calls LodeConfig.Initialize. Reading any one property therefore fills the
 * whole row at once.
 */
using System;
using ETModel;

namespace ETHotfix
{
	public class LodeGoldConfig : LodeConfig
	{
		/// <summary>
		/// Each field stays at its default (0, null or the enum's zero value) until Initialize has
		/// run.
		/// </summary>
		protected int m_Type;
		protected string m_Icon;
		protected ETModel.LodeCondType m_UpgradeType;
		protected int m_UpgradeValue;
		protected int m_Challenge;
		protected ETModel.ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected ETModel.ItemType m_BonusType2;
		protected int m_BonusNum2;
		protected int m_BonusId2;

		public override int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}
		public override string Icon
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
		public override ETModel.LodeCondType UpgradeType
		{
			get
			{
				Initialize();
				return m_UpgradeType;
			}
			protected set
			{
				m_UpgradeType = value;
			}
		}
		public override int UpgradeValue
		{
			get
			{
				Initialize();
				return m_UpgradeValue;
			}
			protected set
			{
				m_UpgradeValue = value;
			}
		}
		public override int Challenge
		{
			get
			{
				Initialize();
				return m_Challenge;
			}
			protected set
			{
				m_Challenge = value;
			}
		}
		public ETModel.ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public ETModel.ItemType BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}
			protected set
			{
				m_BonusType2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public LodeGoldConfig()
		{
			// Marks this row for LodeConfig as one carrying bonus columns; this is set in the
			// constructor, before any load.
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Once the inherited flag is true, later getter calls return false here and query
			// nothing; this class never sets the flag itself.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden members are written through their protected setters, which store straight
			// into the fields without calling Initialize, so no getter is re-entered while the row
			// is loading.
			Type = QueryInt("Type");
			Icon = QueryString("Icon");
			UpgradeType = QueryEnum<ETModel.LodeCondType>("UpgradeType");
			UpgradeValue = QueryInt("UpgradeValue");
			Challenge = QueryInt("Challenge");
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
		}
	}
}
