/*
 * Holds one row of holy item attributes: item, count, skill and attribute columns are loaded
 * through Initialize on the first property read and cached in protected fields.
 */
namespace ETHotfix
{
	public class HolyItemAttrConfig: ETModel.IConfig
	{
		/// <summary>
		/// Read independently of UpgradeItemCount, so any pairing by index between the two arrays
		/// is left to the caller.
		/// </summary>
		protected int[] m_UpgradeItem;
		public int[] UpgradeItem {
			get {
				Initialize();
				return m_UpgradeItem;
			}
			protected set {
				m_UpgradeItem = value;
			}
		}

		protected int[] m_UpgradeItemCount;
		public int[] UpgradeItemCount {
			get {
				Initialize();
				return m_UpgradeItemCount;
			}
			protected set {
				m_UpgradeItemCount = value;
			}
		}

		protected string m_Skill;
		public string Skill {
			get {
				Initialize();
				return m_Skill;
			}
			protected set {
				m_Skill = value;
			}
		}

		protected float[] m_BaseAttr;
		/// <summary>
		/// The getter returns the cached array itself, so a caller that writes into it changes the
		/// value every later reader sees.
		/// </summary>
		public float[] BaseAttr {
			get {
				Initialize();
				return m_BaseAttr;
			}
			protected set {
				m_BaseAttr = value;
			}
		}

		protected float[] m_StageAttr;
		public float[] StageAttr {
			get {
				Initialize();
				return m_StageAttr;
			}
			protected set {
				m_StageAttr = value;
			}
		}

		public HolyItemAttrConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_UpgradeItem = QueryIntArrayS("UpgradeItem");
			m_UpgradeItemCount = QueryIntArrayS("UpgradeItemCount");
			m_Skill = QueryString("Skill");
			m_BaseAttr = QueryFloatArrayS("BaseAttr");
			m_StageAttr = QueryFloatArrayS("StageAttr");
		}
	}
}
