/*
 * Holds one trial node row, loaded lazily like the other config rows: each getter calls
 * Initialize, which fills all seven fields on the first call. TrialNodeConfigCategory splits
 * StoreyArr, groups rows by storey, builds per-arr node lists from Indexs, scans Events for pub
 * nodes and reads the weights when rating a node's difficulty.
 */
namespace ETHotfix
{
	using ETModel;

	public class TrialNodeConfig: IConfig
	{
		/// <summary>
		/// Packs two numbers as storey * 100 + arr: 305 means storey 3, arr 5, so arr must stay
		/// below 100.
		/// </summary>
		protected int m_StoreyArr;

		protected int[] m_Events;

		/// <summary>
		/// When non-empty, lists the node ids that make up this row's arr.
		/// </summary>
		protected int[] m_Indexs;

		protected float m_OrdinaryWeight;

		protected float m_EliteWeight;

		/// <summary>
		/// Indexed by beat count in GetNodeDifficulty; past its end, or when null, OrdinaryWeight
		/// is used instead, and EliteWeights with EliteWeight work the same way for elite and boss
		/// events.
		/// </summary>
		protected float[] m_OrdinaryWeights;

		protected float[] m_EliteWeights;

		public int StoreyArr
		{
			get
			{
				this.Initialize();
				return this.m_StoreyArr;
			}

			protected set
			{
				this.m_StoreyArr = value;
			}
		}

		public int[] Events
		{
			get
			{
				this.Initialize();
				return this.m_Events;
			}

			protected set
			{
				this.m_Events = value;
			}
		}

		public int[] Indexs
		{
			get
			{
				this.Initialize();
				return this.m_Indexs;
			}

			protected set
			{
				this.m_Indexs = value;
			}
		}

		public float OrdinaryWeight
		{
			get
			{
				this.Initialize();
				return this.m_OrdinaryWeight;
			}

			protected set
			{
				this.m_OrdinaryWeight = value;
			}
		}

		public float EliteWeight
		{
			get
			{
				this.Initialize();
				return this.m_EliteWeight;
			}

			protected set
			{
				this.m_EliteWeight = value;
			}
		}

		public float[] OrdinaryWeights
		{
			get
			{
				this.Initialize();
				return this.m_OrdinaryWeights;
			}

			protected set
			{
				this.m_OrdinaryWeights = value;
			}
		}

		public float[] EliteWeights
		{
			get
			{
				this.Initialize();
				return this.m_EliteWeights;
			}

			protected set
			{
				this.m_EliteWeights = value;
			}
		}

		public TrialNodeConfig()
		{
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_StoreyArr = this.QueryInt("StoreyArr");

			this.m_Events = this.QueryIntArrayS("Events");

			this.m_Indexs = this.QueryIntArrayS("Indexs");

			this.m_OrdinaryWeight = this.QueryFloat("OrdinaryWeight");

			this.m_EliteWeight = this.QueryFloat("EliteWeight");

			this.m_OrdinaryWeights = this.QueryFloatArrayS("OrdinaryWeights");

			this.m_EliteWeights = this.QueryFloatArrayS("EliteWeights");
		}
	}
}
