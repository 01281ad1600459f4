/*
 * Defines the category and row class for the charged theme table numbered 3. The category points
 * at ThemeChargedConfig_3 as its row type and at Theme/ThemeChargedConfig_3 as its file, and
 * publishes itself in the static Instance after base.EndInit. A row has loop type, number,
 * condition and four bonus id and count pairs. All getters call Initialize first, which reads
 * every column into protected fields and then calls base.Initialize.
 */
using System;

#pragma warning disable CS1591

namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class ThemeChargedConfig_3Category : ThemeConfigCategory
    {
		public static ThemeChargedConfig_3Category Instance;

		public override Type ConfigType
		{
			get
			{
				// Returns ThemeChargedConfig_3, the row class declared below, as this category's
				// entry type.
				return typeof (ThemeChargedConfig_3);
			}
		}

		/// <summary>
		/// 对应的配置文件名称
		/// </summary>
		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeChargedConfig_3";
			}
		}
		
		public override void EndInit()
		{
		    base.EndInit();
			// Assigned after base.EndInit returns; a category finishing EndInit later takes over
			// Instance.
			Instance = this;
		}
    }
	
    public class ThemeChargedConfig_3 : ThemeConfig
	{		
		///<summary>
		///循环类型
		///</summary>
		public override int Loops
		{ 
			get
			{
				// The first access to any property loads the whole row, and the guard makes later
				// reads skip loading.
				Initialize();
				return m_Loops;
			}
			
			protected set
			{
				m_Loops = value;
			}
		}
		
		protected int m_Loops;
	
		///<summary>
		///编号
		///</summary>
		public override int No
		{ 
			get
			{
				Initialize();
				return m_No;
			}
			
			protected set
			{
				m_No = value;
			}
		}
		
		protected int m_No;
	
		///<summary>
		///条件
		///</summary>
		public override int Cond
		{ 
			get
			{
				Initialize();
				return m_Cond;
			}
			
			protected set
			{
				m_Cond = value;
			}
		}
		
		protected int m_Cond;
	
		///<summary>
		///物品Id 1
		///</summary>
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
		
		protected int m_BonusId1;
	
		///<summary>
		///物品数量 1
		///</summary>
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
		
		protected int m_BonusNum1;
	
		///<summary>
		///物品Id 2
		///</summary>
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
		
		protected int m_BonusId2;
	
		///<summary>
		///物品数量 2
		///</summary>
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
		
		protected int m_BonusNum2;
	
		///<summary>
		///物品Id 3
		///</summary>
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
		
		protected int m_BonusId3;
	
		///<summary>
		///物品数量 3
		///</summary>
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
		
		protected int m_BonusNum3;
	
		///<summary>
		///物品Id 4
		///</summary>
		public int BonusId4
		{ 
			get
			{
				Initialize();
				return m_BonusId4;
			}
			
			protected set
			{
				m_BonusId4 = value;
			}
		}
		
		protected int m_BonusId4;
	
		///<summary>
		///物品数量 4
		///</summary>
		public int BonusNum4
		{ 
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		
		protected int m_BonusNum4;
		
		/// <summary>
		/// 初始化奖励标识
		/// </summary>
		public ThemeChargedConfig_3()
		{
			// The bonus flag is set at construction, ahead of any column read.
			m_HasBonus = true;
		}
		
		/// <summary>
		/// 环境初始化后主动调用
		/// </summary>
		public override bool Initialize()
		{
			// A row already marked initialised returns false and is not reloaded.
			if (m_Initialized)
			{
				return false;
			}

			// Columns load before base.Initialize, whose result this method returns.
			InitializeGeneratedFields();
			
			return base.Initialize();
		}
		
		/*此代码由工具导表生成*/
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Store-only setters receive these values, so loading cannot recurse into Initialize.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			// The remaining eight reads fill bonus slots 1 to 4, id first and then count.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}
    }
}
