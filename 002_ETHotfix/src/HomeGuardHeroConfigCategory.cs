/*
 * Maps hero unit Ids to their main active skill so a caller can look up a unit's skill without
 * scanning every row. OnInitialized fills m_Skill from the loaded dict, GetMainSKill reads it, and
 * EndInit publishes the category through Instance. Each row parses its three columns on a property
 * read while m_Initialized is not set.
 */
using System;
using System.Collections.Generic;
// 本代码由工具自动生成，请勿自行更改
namespace ETHotfix
{
	// 家园守卫-英雄信息
	[ETModel.ConfigAttribute(-1073741568)]
	public class HomeGuardHeroConfigCategory : ETModel.ACategory<HomeGuardHeroConfig>
	{
		/// <summary>
		/// The map is created at declaration and again in OnInitialized, so a lookup made before
		/// OnInitialized returns 0 instead of throwing.
		/// </summary>
		Dictionary<int, int> m_Skill = new Dictionary<int, int>();
		public static HomeGuardHeroConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Skill = new Dictionary<int, int>();
		
			dict.Foreach((k, v) =>
			{
				// Rows with a MainSkill of 0 or below are left out. If a Unit appears more than
				// once, the last row visited is kept.
				if (v.MainSkill > 0)
				{
					m_Skill[v.Unit] = v.MainSkill;
				}
            });
		}

		public int GetMainSKill(int id)
		{
			if (m_Skill.TryGetValue(id, out int val))
			{
				return val;
			}
			// A result of 0 covers both an unknown unit and one whose skill was skipped above. A
			// stored 1 is returned as is, so the caller must treat it as the special value that
			// the MainSkill comment describes.
			return 0;
		}

#region 获取成员
		public override Type ConfigType
		{
			get { return typeof( HomeGuardHeroConfig ); }
		}	
		
		public override string ConfigFile
		{
			get { return "HomeGuardHeroConfig"; }
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
#endregion
	}

	// 家园守卫-英雄信息
	public class HomeGuardHeroConfig : ETModel.IConfig
	{
		/// <summary>
		/// 单位Id
		/// </summary>
		protected int m_Unit;
	
		/// <summary>
		/// 是否是星选英雄 (1是 其他否)
		/// </summary>
		protected bool m_IsStar;
	
		/// <summary>
		/// 主动技能Id 填1表示使用最后面技能
		/// </summary>
		protected int m_MainSkill;
	
		/// <summary>
		/// 单位Id
		/// </summary>
		public int Unit
		{
			get
			{
				Initialize();
				return this.m_Unit;
			}
			protected set { this.m_Unit = value; }
		}
	
		/// <summary>
		/// 是否是星选英雄 (1是 其他否)
		/// </summary>
		public bool IsStar
		{
			get
			{
				Initialize();
				return this.m_IsStar;
			}
			protected set { this.m_IsStar = value; }
		}
	
		/// <summary>
		/// 主动技能Id 填1表示使用最后面技能
		/// </summary>
		public int MainSkill
		{
			get
			{
				Initialize();
				return this.m_MainSkill;
			}
			protected set { this.m_MainSkill = value; }
		}
	
		public HomeGuardHeroConfig()
		{
			m_HasBonus = false;
		}
	
		public override bool Initialize()
		{
			// 如果已经解析过了就不用解析了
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
			m_Unit = QueryInt("Unit");
			m_IsStar = QueryBoolean("IsStar");
			m_MainSkill = QueryInt("MainSkill");
		}
	}
}
