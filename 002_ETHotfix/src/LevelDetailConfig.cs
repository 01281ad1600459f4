/*
 * Declares the category that loads chapter level detail rows from "Chapters/LevelDetailConfig" and
 * publishes itself through the static Instance in EndInit. It also declares the row type, which
 * overrides TroopsConfig properties for wave, unit, team flag, level, count, delays, spawn
 * placement and extra data. Each getter calls Initialize, and while m_Initialized is false that
 * call fills every field in one pass. SetLevel lets code replace the level and shown level.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class LevelDetailConfigCategory : ACategory<LevelDetailConfig>
	{
		public static LevelDetailConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(LevelDetailConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Chapters/LevelDetailConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so Instance never points at a category
			// whose base end-of-load step has not finished.
			Instance = this;
		}
	}

	public class LevelDetailConfig : TroopsConfig
	{
		protected int m_Wave;
		protected int m_UnitID;
		protected bool m_IsTeam;
		protected int m_Level;
		protected int m_ShowLv;
		protected int m_Num;
		protected float[] m_Delay;
		protected float m_RandomLength;
		protected int m_BirthType;
		protected LevelBirthDirect m_BirthDirect;
		protected int[] m_BirthPos;
		protected int m_Site;
		protected DData m_Other;
		protected int m_HolyLevel;
		protected bool m_Disable;

		/// <summary>
		/// The setters leave m_Initialized untouched. If it is still false, the next getter call
		/// runs InitializeGeneratedFields, which replaces both values with the queried ones.
		/// </summary>
		public void SetLevel(int lv, int showLv)
		{
			this.Level = lv;
			this.ShowLv = showLv;
		}

		public override int Wave
		{
			get
			{
				Initialize();
				return m_Wave;
			}
			protected set
			{
				m_Wave = value;
			}
		}
		public override int UnitID
		{
			get
			{
				Initialize();
				return m_UnitID;
			}
			protected set
			{
				m_UnitID = value;
			}
		}
		public override bool IsTeam
		{
			get
			{
				Initialize();
				return m_IsTeam;
			}
			protected set
			{
				m_IsTeam = value;
			}
		}
		public override int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				m_Level = value;
			}
		}
		public override int ShowLv
		{
			get
			{
				Initialize();
				return m_ShowLv;
			}
			protected set
			{
				m_ShowLv = value;
			}
		}
		public override int Num
		{
			get
			{
				Initialize();
				return m_Num;
			}
			protected set
			{
				m_Num = value;
			}
		}
		public override float[] Delay
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				m_Delay = value;
			}
		}
		public float RandomLength
		{
			get
			{
				Initialize();
				return m_RandomLength;
			}
			protected set
			{
				m_RandomLength = value;
			}
		}
		public override int BirthType
		{
			get
			{
				Initialize();
				return m_BirthType;
			}
			protected set
			{
				m_BirthType = value;
			}
		}
		public LevelBirthDirect BirthDirect
		{
			get
			{
				Initialize();
				return m_BirthDirect;
			}
			protected set
			{
				m_BirthDirect = value;
			}
		}
		public override int[] BirthPos
		{
			get
			{
				Initialize();
				return m_BirthPos;
			}
			protected set
			{
				m_BirthPos = value;
			}
		}
		public override int Site
		{
			get
			{
				Initialize();
				return m_Site;
			}
			protected set
			{
				m_Site = value;
			}
		}
		public override DData Other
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
		public int HolyLevel
		{
			get
			{
				Initialize();
				return m_HolyLevel;
			}
			protected set
			{
				m_HolyLevel = value;
			}
		}
		public bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}
	
		public LevelDetailConfig()
		{
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without any work once m_Initialized is set. Otherwise it loads all fifteen
		/// fields and returns whatever base.Initialize reports.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			this.Wave = this.QueryInt("Wave");
			this.UnitID = this.QueryInt("UnitID");
			this.IsTeam = this.QueryBoolean("IsTeam");
			this.Level = this.QueryInt("Level");
			this.ShowLv = this.QueryInt("ShowLv");
			this.Num = this.QueryInt("Num");
			this.Delay = this.QueryFloatArrayS("Delay");
			this.m_RandomLength = this.QueryFloat("RandomLength");
			this.BirthType = this.QueryInt("BirthType");
			this.m_BirthDirect = this.QueryEnum<LevelBirthDirect>("BirthDirect");
			this.BirthPos = this.QueryIntArrayS("BirthPos");
			this.Site = this.QueryInt("Site");
			this.Other = this.QueryDataS("Other");
			this.m_HolyLevel = this.QueryInt("HolyLevel");
			this.m_Disable = this.QueryBoolean("Disable");
		}
	}
}
