/*
 * Defines a lode table whose rows carry five shared lode columns plus three bonus slots.
 * LodeHeroDustConfigCategory gives its base loader the row type and resource path, and publishes
 * itself as the static Instance once EndInit runs. Each LodeHeroDustConfig row loads all fourteen
 * columns on its first property read. The getter calls Initialize, which queries every column by
 * name and then defers to LodeConfig.Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class LodeHeroDustConfigCategory : LodeConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; if a second category is loaded, the later one replaces the
		/// earlier one here.
		/// </summary>
		public static LodeHeroDustConfigCategory Instance;

		public override Type ConfigType { get => typeof(LodeHeroDustConfig); }
		public override string ConfigFile { get => "Lode/LodeHeroDustConfig"; }

		public override void EndInit()
		{
			// Instance is assigned only after base.EndInit has returned, so a non-null Instance
			// always points to a category whose base end-of-load step has finished.
			base.EndInit();
			Instance = this;
		}
	}

	public class LodeHeroDustConfig : LodeConfig
	{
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
		/// <summary>
		/// Third bonus slot, absent from the two-slot lode tables; it is read from BonusType3,
		/// BonusNum3 and BonusId3.
		/// </summary>
		protected ETModel.ItemType m_BonusType3;
		protected int m_BonusNum3;
		protected int m_BonusId3;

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
				// Like every getter here, this forces the one-time load of the whole row before
				// returning the field.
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
		public ETModel.ItemType BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}
			protected set
			{
				m_BonusType3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public LodeHeroDustConfig()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Skips querying once the inherited m_Initialized flag is true; the false result then
			// tells the caller that this call loaded nothing.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimising this loader, so
		/// it stays a separate call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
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
			m_BonusType3 = QueryEnum<ETModel.ItemType>("BonusType3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
		}
	}
}
