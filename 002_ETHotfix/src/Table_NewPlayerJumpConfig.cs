/*
 * Pairs a category that loads the "NewPlayerJumpConfig" table with the row type it holds. When the
 * category's EndInit finishes the base work, the category stores itself in the static Instance.
 * Each row exposes seven columns (strings and integers) through getters that call Initialize. The
 * first such call fills every field from the data and then calls the base Initialize. The row
 * class also declares fourteen integer constants.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class NewPlayerJumpConfigCategory : ACategory<NewPlayerJumpConfig>
	{
		/// <summary>
		/// Null until some category's EndInit has run. A later EndInit on another instance replaces
		/// it.
		/// </summary>
		public static NewPlayerJumpConfigCategory Instance;

		public override Type ConfigType { get { return typeof(NewPlayerJumpConfig); } }
		public override string ConfigFile { get { return "NewPlayerJumpConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so Instance is published after the base
			// step completes.
			Instance = this;
		}
	}

	public class NewPlayerJumpConfig: IConfig
	{
		/// <summary>
		/// The constants run from 1 to 14 with no gaps. As C# const values they are copied into
		/// calling code at compile time, so changing one requires recompiling the code that uses
		/// it.
		/// </summary>
		public const int Handbook = 1;
		public const int OnlineReward = 2;
		public const int SevenLogion = 3;
		public const int Main = 4;
		public const int Level = 5;
		public const int ChapterAchieve = 6;
		public const int FreeDraw = 7;
		public const int Secret1 = 8;
		public const int SprintPower = 9;
		public const int SevenJoy = 10;
		public const int SprintGrow = 11;
		public const int Exercise = 12;
		public const int Secret2 = 13;
		public const int Secret3 = 14;
		protected string m_Name;
		protected string m_Desc;
		protected int m_Num;
		protected int m_Icon;
		protected string m_JumpType;
		protected int m_CheckValue1;
		protected int m_CheckValue2;

		public string Name
		{
			get
			{
				Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		public string Desc
		{
			get
			{
				Initialize();
				return this.m_Desc;
			}
			protected set
			{
				this.m_Desc = value;
			}
		}

		public int Num
		{
			get
			{
				Initialize();
				return this.m_Num;
			}
			protected set
			{
				this.m_Num = value;
			}
		}

		public int Icon
		{
			get
			{
				Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public string JumpType
		{
			get
			{
				Initialize();
				return this.m_JumpType;
			}
			protected set
			{
				this.m_JumpType = value;
			}
		}

		public int CheckValue1
		{
			get
			{
				Initialize();
				return this.m_CheckValue1;
			}
			protected set
			{
				this.m_CheckValue1 = value;
			}
		}

		public int CheckValue2
		{
			get
			{
				Initialize();
				return this.m_CheckValue2;
			}
			protected set
			{
				this.m_CheckValue2 = value;
			}
		}

		public NewPlayerJumpConfig() 
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// A repeat call returns false with no further queries.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			m_Name = QueryString("Name");
			m_Desc = QueryString("Desc");
			m_Num = QueryInt("Num");
			m_Icon = QueryInt("Icon");
			// JumpType is read with QueryString, so it is held as text rather than as an int.
			m_JumpType = QueryString("JumpType");
			m_CheckValue1 = QueryInt("CheckValue1");
			m_CheckValue2 = QueryInt("CheckValue2");
		}
	}
}
