/*
 * Loads DialogConfig rows holding Name, Model and Content strings, a float Scale, three float
 * arrays (Offset, MapMove, AfterMapMove), an int Place and four bool flags. Each getter calls
 * Initialize, which copies all twelve columns into the protected fields on first use. The category
 * exposes itself through Instance once base.EndInit finishes.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class DialogConfigCategory : ETModel.ACategory<DialogConfig>
	{
		public static DialogConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(DialogConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DialogConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class DialogConfig: ETModel.IConfig
	{
		protected string m_Name;
		public string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		protected string m_Model;
		public string Model
		{
			get
			{
				Initialize();
				return m_Model;
			}
			protected set
			{
				m_Model = value;
			}
		}
		protected float m_Scale;
		public float Scale
		{
			get
			{
				Initialize();
				return m_Scale;
			}
			protected set
			{
				m_Scale = value;
			}
		}
		/// <summary>
		/// The three float array properties return the stored arrays directly, so element writes by
		/// a caller persist in the cached row.
		/// </summary>
		protected float[] m_Offset;
		public float[] Offset
		{
			get
			{
				Initialize();
				return m_Offset;
			}
			protected set
			{
				m_Offset = value;
			}
		}
		protected float[] m_MapMove;
		public float[] MapMove
		{
			get
			{
				Initialize();
				return m_MapMove;
			}
			protected set
			{
				m_MapMove = value;
			}
		}
		protected float[] m_AfterMapMove;
		public float[] AfterMapMove
		{
			get
			{
				Initialize();
				return m_AfterMapMove;
			}
			protected set
			{
				m_AfterMapMove = value;
			}
		}
		protected string m_Content;
		public string Content
		{
			get
			{
				Initialize();
				return m_Content;
			}
			protected set
			{
				m_Content = value;
			}
		}
		protected bool m_IsName;
		public bool IsName
		{
			get
			{
				Initialize();
				return m_IsName;
			}
			protected set
			{
				m_IsName = value;
			}
		}
		protected int m_Place;
		public int Place
		{
			get
			{
				Initialize();
				return m_Place;
			}
			protected set
			{
				m_Place = value;
			}
		}
		protected bool m_IsPaint;
		public bool IsPaint
		{
			get
			{
				Initialize();
				return m_IsPaint;
			}
			protected set
			{
				m_IsPaint = value;
			}
		}
		protected bool m_IsPrefab;
		public bool IsPrefab
		{
			get
			{
				Initialize();
				return m_IsPrefab;
			}
			protected set
			{
				m_IsPrefab = value;
			}
		}
		protected bool m_IsDark;
		public bool IsDark
		{
			get
			{
				Initialize();
				return m_IsDark;
			}
			protected set
			{
				m_IsDark = value;
			}
		}
		/// <summary>
		/// Repeat calls stop at the m_Initialized check and return false; the first call copies the
		/// columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Name = base.QueryString("Name");
			m_Model = base.QueryString("Model");
			// Scale is a plain float read with QueryFloat, unlike the Fix64 values the attribute
			// tables use.
			m_Scale = base.QueryFloat("Scale");
			// Offset, MapMove and AfterMapMove each come from QueryFloatArrayS over a single
			// column.
			m_Offset = base.QueryFloatArrayS("Offset");
			m_MapMove = base.QueryFloatArrayS("MapMove");
			m_AfterMapMove = base.QueryFloatArrayS("AfterMapMove");
			m_Content = base.QueryString("Content");
			m_IsName = base.QueryBoolean("IsName");
			m_Place = base.QueryInt("Place");
			m_IsPaint = base.QueryBoolean("IsPaint");
			m_IsPrefab = base.QueryBoolean("IsPrefab");
			m_IsDark = base.QueryBoolean("IsDark");
		}
		public DialogConfig()
		{
			// m_HasBonus is set to false here, as in every row type in this document except
			// DailyBossRankConfig.
			m_HasBonus = false;
		}
	}
}
