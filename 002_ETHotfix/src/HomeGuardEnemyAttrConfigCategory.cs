/*
 * Indexes monster attribute rows by monster type so a caller can fetch one row's starting and
 * per-step hit points and attack. OnInitialized builds m_Dictionary from the loaded dict,
 * GetConfig reads it, and EndInit publishes the category through the static Instance. Each row
 * fills its fields lazily: every property getter calls Initialize, which reads all five columns
 * through QueryInt when m_Initialized is not yet set.
 */
using System;
using System.Collections.Generic;
// 本代码由工具自动生成，请勿自行更改
namespace ETHotfix
{
	// 怪物属性配置
	[ETModel.ConfigAttribute(-1073741568)]
	public class HomeGuardEnemyAttrConfigCategory : ETModel.ACategory<HomeGuardEnemyAttrConfig>
	{
		/// <summary>
		/// Keyed by MonsterType, not by row Id. It stays null until OnInitialized runs, so calling
		/// GetConfig before that throws.
		/// </summary>
		Dictionary<int, HomeGuardEnemyAttrConfig> m_Dictionary;
		public static HomeGuardEnemyAttrConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
		
			m_Dictionary = new Dictionary<int, HomeGuardEnemyAttrConfig>();
		
			dict.Foreach((k, v) =>
			{
				// This uses indexer assignment, so if two rows share a MonsterType, the row
				// visited later replaces the earlier one without error.
				m_Dictionary[v.MonsterType] = v;
            });
		}

		public HomeGuardEnemyAttrConfig GetConfig(int monsterType)
		{
			if (m_Dictionary.ContainsKey(monsterType))
			{
				return m_Dictionary[monsterType];
			}
			// An unknown type gives null rather than throwing, so callers must check the result.
			return null;
		}


#region 获取成员
		public override Type ConfigType
		{
			get { return typeof( HomeGuardEnemyAttrConfig ); }
		}	
		
		public override string ConfigFile
		{
			get { return "HomeGuardEnemyAttrConfig"; }
		}
		
		public override void EndInit()
		{
			base.EndInit();
			// Instance is set only after base.EndInit returns, so it stays null until the base
			// finishes its own end step.
			Instance = this;
		}
#endregion
	}

	// 怪物属性配置
	public class HomeGuardEnemyAttrConfig : ETModel.IConfig
	{
		/// <summary>
		/// 怪物类型
		/// </summary>
		protected int m_MonsterType;
	
		/// <summary>
		/// 开始层怪物血量
		/// </summary>
		protected int m_StartHp;
	
		/// <summary>
		/// 增加的怪物血量
		/// </summary>
		protected int m_UpHp;
	
		/// <summary>
		/// 开始层怪物基础攻击
		/// </summary>
		protected int m_StartAtk;
	
		/// <summary>
		/// 增加的怪物基础攻击
		/// </summary>
		protected int m_UpAtk;
	
		/// <summary>
		/// 怪物类型
		/// </summary>
		public int MonsterType
		{
			get
			{
				Initialize();
				return this.m_MonsterType;
			}
			protected set { this.m_MonsterType = value; }
		}
	
		/// <summary>
		/// 开始层怪物血量
		/// </summary>
		public int StartHp
		{
			get
			{
				Initialize();
				return this.m_StartHp;
			}
			protected set { this.m_StartHp = value; }
		}
	
		/// <summary>
		/// 增加的怪物血量
		/// </summary>
		public int UpHp
		{
			get
			{
				Initialize();
				return this.m_UpHp;
			}
			protected set { this.m_UpHp = value; }
		}
	
		/// <summary>
		/// 开始层怪物基础攻击
		/// </summary>
		public int StartAtk
		{
			get
			{
				Initialize();
				return this.m_StartAtk;
			}
			protected set { this.m_StartAtk = value; }
		}
	
		/// <summary>
		/// 增加的怪物基础攻击
		/// </summary>
		public int UpAtk
		{
			get
			{
				Initialize();
				return this.m_UpAtk;
			}
			protected set { this.m_UpAtk = value; }
		}
	
		public HomeGuardEnemyAttrConfig()
		{
			m_HasBonus = false;
		}
	
		public override bool Initialize()
		{
			// 如果已经解析过了就不用解析了
			if (m_Initialized)
			{
				// Returning false tells the caller that nothing was parsed this time. The property
				// getters ignore this result.
				return false;
			}
		
			InitializeGeneratedFields();
		
			return base.Initialize();
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_MonsterType = QueryInt("MonsterType");
			m_StartHp = QueryInt("StartHp");
			m_UpHp = QueryInt("UpHp");
			m_StartAtk = QueryInt("StartAtk");
			m_UpAtk = QueryInt("UpAtk");
		}
	}
}
