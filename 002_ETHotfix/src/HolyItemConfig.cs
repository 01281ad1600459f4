/*
 * Describes one holy item: a name, a level cap, an icon, a description and two string arrays of
 * attribute entries. All are read by column name on first access and then cached.
 */
namespace ETHotfix
{
	public class HolyItemConfig: ETModel.IConfig
	{
		protected string m_Name;
		public string Name {
			get {
				Initialize();
				return m_Name;
			}
			protected set {
				m_Name = value;
			}
		}

		protected int m_MaxLevel;
		public int MaxLevel {
			get {
				Initialize();
				return m_MaxLevel;
			}
			protected set {
				m_MaxLevel = value;
			}
		}

		protected string m_Icon;
		public string Icon {
			get {
				Initialize();
				return m_Icon;
			}
			protected set {
				m_Icon = value;
			}
		}

		protected string m_Desc;
		public string Desc {
			get {
				Initialize();
				return m_Desc;
			}
			protected set {
				m_Desc = value;
			}
		}

		protected string[] m_HolyItemBaseAttr;
		/// <summary>
		/// String arrays are loaded with QueryStringArrayS, the string counterpart of the int and
		/// float array readers used by the attribute table.
		/// </summary>
		public string[] HolyItemBaseAttr {
			get {
				Initialize();
				return m_HolyItemBaseAttr;
			}
			protected set {
				m_HolyItemBaseAttr = value;
			}
		}

		protected string[] m_HolyItemStageAttr;
		public string[] HolyItemStageAttr {
			get {
				Initialize();
				return m_HolyItemStageAttr;
			}
			protected set {
				m_HolyItemStageAttr = value;
			}
		}

		public HolyItemConfig()
		{
			// This row has no bonus columns, so the flag stays false.
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false for every call after the first; the first call returns whatever
		/// base.Initialize reports after the six columns are stored.
		/// </summary>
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
			m_Name = QueryString("Name");
			m_MaxLevel = QueryInt("MaxLevel");
			m_Icon = QueryString("Icon");
			m_Desc = QueryString("Desc");
			m_HolyItemBaseAttr = QueryStringArrayS("HolyItemBaseAttr");
			m_HolyItemStageAttr = QueryStringArrayS("HolyItemStageAttr");
		}
	}
}
