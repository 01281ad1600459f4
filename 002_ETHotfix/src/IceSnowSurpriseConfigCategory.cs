/*
 * Indexes the snow surprise theme rows by their GameSys value so a caller can fetch the row for
 * one GameSys. The category derives from ThemeConfigCategory and each row derives from
 * ThemeConfig, overriding Loops, No and Name with values read from the row's own columns.
 * OnInitialized builds m_GameCfg from the loaded dict, GetGameConfig reads it, and EndInit
 * publishes the category through Instance.
 */
using System;
using System.Collections.Generic;
 
// 本代码由工具自动生成，请勿自行更改
namespace ETHotfix
{
	// 雪地惊喜
	[ETModel.ConfigAttribute(-1073741568)]
	public class IceSnowSurpriseConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Holds one row per GameSys value and is null until OnInitialized runs.
		/// </summary>
		Dictionary<int, IceSnowSurpriseConfig> m_GameCfg;
		public static IceSnowSurpriseConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
		
			m_GameCfg = new Dictionary<int, IceSnowSurpriseConfig>();

			dict.Foreach((k, v) =>
			{
				// Every dict value must be an IceSnowSurpriseConfig; otherwise the as cast gives
				// null and reading GameSys then throws.
				IceSnowSurpriseConfig config = v as IceSnowSurpriseConfig;
                // Because of the ContainsKey check, the first row visited for a GameSys wins and
                // later duplicates are dropped. In the HomeGuard enemy index, the last row wins
                // instead.
                if (!m_GameCfg.ContainsKey(config.GameSys))
                {
					m_GameCfg.Add(config.GameSys, config);
                }
			});
		}

		/// <summary>
		/// The argument is matched against GameSys values. The method returns null when no row has
		/// that value.
		/// </summary>
		public IceSnowSurpriseConfig GetGameConfig(int unlockKind)
        {
			if (m_GameCfg.TryGetValue(unlockKind, out var ret))
			{
				return ret;
			}
			return null;
        }


		#region 获取成员
		public override Type ConfigType
		{
			get { return typeof( IceSnowSurpriseConfig ); }
		}	
		
		public override string ConfigFile
		{
			// Unlike the HomeGuard categories, this file name has a Theme/ prefix.
			get { return "Theme/IceSnowSurpriseConfig"; }
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
		#endregion
	}


	// 雪地惊喜
	public class IceSnowSurpriseConfig : ThemeConfig
	{
		/// <summary>
		/// 循环数量 ###- {"EditType":3,"Name":{"-1":"不循环","0":"不循环","1":"循环一次","2":"循环两次",
  	 ///				"3":"循环两次以上"}}
		/// </summary>
		protected int m_Loops; 
	
		/// <summary>
		/// 活动序号
		/// </summary>
		protected int m_No; 
	
		/// <summary>
		/// 奖品价值档次 ###- {"EditType":3,"Name":{"0":"系统默认"}}
		/// </summary>
		protected int m_Quality; 
	
		/// <summary>
		/// 游戏玩法
		/// </summary>
		protected int m_GameSys; 
	
		/// <summary>
		/// 概率比例
		/// </summary>
		protected int m_Rate; 
	
		/// <summary>
		/// 活动名字
		/// </summary>
		protected string m_Name; 
	
		/// <summary>
		/// 奖励道具Id1
		/// </summary>
		protected int m_BonusId1; 
	
		/// <summary>
		/// 第一个奖励道具个数
		/// </summary>
		protected int m_BonusNum1; 
	
		/// <summary>
		/// 循环数量 ###- {"EditType":3,"Name":{"-1":"不循环","0":"不循环","1":"循环一次","2":"循环两次",
  	 ///				"3":"循环两次以上"}}
		/// </summary>
		public override int Loops
		{
			get 
			{
				Initialize();
				return this.m_Loops;
            }
		 	protected set { this.m_Loops = value; }
		}
	
		/// <summary>
		/// 活动序号
		/// </summary>
		public override int No
		{
			get 
			{
				Initialize();
				return this.m_No;
            }
		 	protected set { this.m_No = value; }
		}
	
		/// <summary>
		/// 奖品价值档次 ###- {"EditType":3,"Name":{"0":"系统默认"}}
		/// </summary>
		public int Quality
		{
			get 
			{
				Initialize();
				return this.m_Quality;
            }
		 	protected set { this.m_Quality = value; }
		}
	
		/// <summary>
		/// 游戏玩法
		/// </summary>
		public int GameSys
		{
			get 
			{
				Initialize();
				return this.m_GameSys;
            }
		 	protected set { this.m_GameSys = value; }
		}
	
		/// <summary>
		/// 概率比例
		/// </summary>
		public int Rate
		{
			get 
			{
				Initialize();
				return this.m_Rate;
            }
		 	protected set { this.m_Rate = value; }
		}
	
		/// <summary>
		/// 活动名字
		/// </summary>
		public override string Name
		{
			get 
			{
				Initialize();
				return this.m_Name;
            }
		 	protected set { this.m_Name = value; }
		}
	
		/// <summary>
		/// 奖励道具Id1
		/// </summary>
		public int BonusId1
		{
			get 
			{
				Initialize();
				return this.m_BonusId1;
            }
		 	protected set { this.m_BonusId1 = value; }
		}
	
		/// <summary>
		/// 第一个奖励道具个数
		/// </summary>
		public int BonusNum1
		{
			get 
			{
				Initialize();
				return this.m_BonusNum1;
            }
		 	protected set { this.m_BonusNum1 = value; }
		}

		public IceSnowSurpriseConfig() 
		{
			// Sets m_HasBonus true, matching the BonusId1 and BonusNum1 columns read below.
			m_HasBonus = true;
		}
	
		public override bool Initialize()
		{
			// 如果已经解析过了就不用解析了
			if (m_Initialized)
			{
				// Once m_Initialized is set, the overridden Loops, No and Name getters also skip
				// re-parsing, since they call this same override.
				return false;
			}
		
			InitializeGeneratedFields();
		
			return base.Initialize();
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Loops, No and Name are written through their protected setters, while the rest are
			// written straight to fields; both paths end in the same backing fields.
			this.Loops = QueryInt("Loops");
			this.No = QueryInt("No");
			m_Quality = QueryInt("Quality");
			m_GameSys = QueryInt("GameSys");
			m_Rate = QueryInt("Rate");
			this.Name = QueryString("Name");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
