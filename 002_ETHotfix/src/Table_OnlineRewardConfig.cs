/*
 * Loads the "OnlineRewardConfig" table into a category of rows. Each row holds a Time integer and
 * one bonus id and count pair, read lazily on the first property access. EndInit stores the
 * category in the static Instance after the base step.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class OnlineRewardConfigCategory : ACategory<OnlineRewardConfig>
	{
		public static OnlineRewardConfigCategory Instance;

		public override Type ConfigType { get { return typeof(OnlineRewardConfig); } }
		public override string ConfigFile { get { return "OnlineRewardConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Instance stays null until this line runs.
			Instance = this;
		}
	}

	public class OnlineRewardConfig: IConfig
	{
		protected int m_Time;
		protected int m_BonusId1;
		protected int m_BonusNum1;

		public int Time
		{
			get
			{
				Initialize();
				return this.m_Time;
			}
			protected set
			{
				this.m_Time = value;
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

		public OnlineRewardConfig() 
		{
			// Set to true because the row has bonus columns.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Repeat calls return false and skip the queries.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// The keys must match the data's column names exactly. All three values are read as
			// integers.
			m_Time = QueryInt("Time");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
