/*
 * Loads the "Theme/NewSpringSignConfig" file into a ThemeConfigCategory, which stores itself in
 * the static Instance after the base EndInit. Each row overrides the Group, No, Cond and Desc
 * properties from ThemeConfig with its own backing fields. Code holding a ThemeConfig reference
 * therefore reads this row's loaded values. The row adds one bonus id and count pair, and the
 * constructor sets m_HasBonus to true.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class NewSpringSignConfigCategory : ThemeConfigCategory
	{
		public static NewSpringSignConfigCategory Instance;

		public override Type ConfigType { get { return typeof(NewSpringSignConfig); } }
		public override string ConfigFile { get { return "Theme/NewSpringSignConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class NewSpringSignConfig: ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;

		/// <summary>
		/// This override's getter calls this class's Initialize, so a read through a ThemeConfig
		/// reference also triggers the lazy load.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}

		public override int No
		{
			get
			{
				Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public override string Desc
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

		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public NewSpringSignConfig() 
		{
			// Set to true. This row type carries the BonusId1 and BonusNum1 columns.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// The four overridden values go through their protected setters. Those setters only
			// store the field and do not call Initialize, so this load step does not re-enter
			// itself.
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			// The bonus pair is written straight to its fields.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
