/*
 * Holds one row of tactical trial reward data: a group, a kind string, a rank range, item and
 * amount arrays and a development flag. Every public getter calls Initialize before returning its
 * field. So the first read of any property fills all seven fields at once through
 * InitializeGeneratedFields, and later reads return the stored values while m_Initialized is true.
 */
namespace ETHotfix
{
	/// <summary>
	/// 战术试炼
	/// </summary>
	public class TacticalTrialRewardConfig : ETModel.IConfig
	{
		protected int m_Group;
		protected string m_Kind;
		protected int m_MinRank;
		protected int m_MaxRank;
		/// <summary>
		/// The Items getter hands out this array itself, not a copy, so any write a caller makes
		/// into it is seen by every later reader.
		/// </summary>
		protected int[] m_Items;
		protected int[] m_Amounts;
		protected bool m_DevelopmentOnly;


		public int Group
		{
			get {
				Initialize();

				return m_Group;
			}

			protected set{ m_Group = value;}
		}

		public string Kind
		{
			get {
				Initialize();

				return m_Kind;
			}

			protected set{ m_Kind = value;}
		}

		public int MinRank
		{
			get {
				Initialize();

				return m_MinRank;
			}

			protected set{ m_MinRank = value;}
		}

		public int MaxRank
		{
			get {
				Initialize();

				return m_MaxRank;
			}

			protected set{ m_MaxRank = value;}
		}

		public int[] Items
		{
			get {
				Initialize();

				return m_Items;
			}

			protected set{ m_Items = value;}
		}

		public int[] Amounts
		{
			get {
				Initialize();

				return m_Amounts;
			}

			protected set{ m_Amounts = value;}
		}

		public bool DevelopmentOnly
		{
			get {
				Initialize();

				return m_DevelopmentOnly;
			}

			protected set{ m_DevelopmentOnly = value;}
		}


		public TacticalTrialRewardConfig()
		{
			// The flag is fixed here at construction, whether or not Initialize has run yet.
			m_HasBonus = false;
		}



		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)] 
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_Kind = QueryString("Kind");
			m_MinRank = QueryInt("MinRank");
			m_MaxRank = QueryInt("MaxRank");
			m_Items = QueryIntArrayS("Items");
			m_Amounts = QueryIntArrayS("Amounts");
			m_DevelopmentOnly = QueryBoolean("DevelopmentOnly");
		}
	}
}
