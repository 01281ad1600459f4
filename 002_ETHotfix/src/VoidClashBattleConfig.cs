/*
 * Loads rows from "Theme/VoidClashBattleConfig" through a plain ACategory, which is published
 * through the static Instance after base.EndInit. Each row holds two int arrays, BossId and
 * BossSkill, read with QueryIntArrayS on the first getter call. These rows carry no bonus data.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class VoidClashBattleConfigCategory : ETModel.ACategory<VoidClashBattleConfig>
	{
		public static VoidClashBattleConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VoidClashBattleConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/VoidClashBattleConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VoidClashBattleConfig : ETModel.IConfig
	{
		protected int[] m_BossId;
		/// <summary>
		/// Returns the stored array itself, so writing into it alters the shared row for every
		/// later reader.
		/// </summary>
		public int[] BossId
		{
			get
			{
				Initialize();
				return m_BossId;
			}
			protected set
			{
				m_BossId = value;
			}
		}
		protected int[] m_BossSkill;
		public int[] BossSkill
		{
			get
			{
				Initialize();
				return m_BossSkill;
			}
			protected set
			{
				m_BossSkill = value;
			}
		}
		public VoidClashBattleConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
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
			// The two arrays are read independently, so nothing here requires BossId and BossSkill
			// to have the same length.
			m_BossId = QueryIntArrayS("BossId");
			m_BossSkill = QueryIntArrayS("BossSkill");
		}
	}
}
