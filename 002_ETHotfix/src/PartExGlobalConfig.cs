/*
 * Holds a single row of global integers, flags and one integer array, each exposed as a property
 * whose getter calls Initialize before returning. The first Initialize call reads all eight
 * columns through the Query helpers and then calls the base Initialize. After that the
 * m_Initialized check returns false early, and getters return the stored fields without touching
 * the data. The constructor clears m_HasBonus before anything is loaded.
 */
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	public class PartExGlobalConfig: IConfig
	{
		protected int m_ForgeCostItemId;
		protected int m_ForgeCostNum;
		protected bool m_EnableAutoForge;
		protected int m_AutoForgeUnlockLevel;
		/// <summary>
		/// Stores the array reference returned by QueryIntArrayS. The getter returns that same
		/// reference, so a caller that writes into it changes the values every later reader sees.
		/// </summary>
		protected int[] m_AutoForgeCounts;
		protected int m_AutoForgeAttrLimit;
		protected int m_AutoTaskTimeoutSeconds;
		protected int m_AccelerateSecondsPerDiamond;

		public int ForgeCostItemId
		{
			get
			{
				Initialize();
				return this.m_ForgeCostItemId;
			}
			protected set
			{
				this.m_ForgeCostItemId = value;
			}
		}

		public int ForgeCostNum
		{
			get
			{
				Initialize();
				return this.m_ForgeCostNum;
			}
			protected set
			{
				this.m_ForgeCostNum = value;
			}
		}

		public bool EnableAutoForge
		{
			get
			{
				Initialize();
				return this.m_EnableAutoForge;
			}
			protected set
			{
				this.m_EnableAutoForge = value;
			}
		}

		public int AutoForgeUnlockLevel
		{
			get
			{
				Initialize();
				return this.m_AutoForgeUnlockLevel;
			}
			protected set
			{
				this.m_AutoForgeUnlockLevel = value;
			}
		}

		public int[] AutoForgeCounts
		{
			get
			{
				Initialize();
				return this.m_AutoForgeCounts;
			}
			protected set
			{
				this.m_AutoForgeCounts = value;
			}
		}

		public int AutoForgeAttrLimit
		{
			get
			{
				Initialize();
				return this.m_AutoForgeAttrLimit;
			}
			protected set
			{
				this.m_AutoForgeAttrLimit = value;
			}
		}

		public int AutoTaskTimeoutSeconds
		{
			get
			{
				Initialize();
				return this.m_AutoTaskTimeoutSeconds;
			}
			protected set
			{
				this.m_AutoTaskTimeoutSeconds = value;
			}
		}

		public int AccelerateSecondsPerDiamond
		{
			get
			{
				Initialize();
				return this.m_AccelerateSecondsPerDiamond;
			}
			protected set
			{
				this.m_AccelerateSecondsPerDiamond = value;
			}
		}

		public PartExGlobalConfig() 
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// A repeat call returns false and leaves every field as it was, including the array
			// reference.
			if(m_Initialized)
				return false;

			// All eight fields are stored before the base step runs.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			m_ForgeCostItemId = QueryInt("ForgeCostItemId");
			m_ForgeCostNum = QueryInt("ForgeCostNum");
			m_EnableAutoForge = QueryBoolean("EnableAutoForge");
			m_AutoForgeUnlockLevel = QueryInt("AutoForgeUnlockLevel");
			// This is the only column read as an array. The other seven use QueryInt or
			// QueryBoolean with their exact column names as keys.
			m_AutoForgeCounts = QueryIntArrayS("AutoForgeCounts");
			m_AutoForgeAttrLimit = QueryInt("AutoForgeAttrLimit");
			m_AutoTaskTimeoutSeconds = QueryInt("AutoTaskTimeoutSeconds");
			m_AccelerateSecondsPerDiamond = QueryInt("AccelerateSecondsPerDiamond");
		}
	}
}
