/*
 * Describes one survey area row: its group, order, localisation-style keys, task pool id, map
 * sprite and a red dot flag. Every getter calls Initialize first, so the first property read fills
 * all seven fields from the row's queries. Later reads return the stored values without querying
 * again.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ThemeRegionSurveyAreaConfig: IConfig
	{
		protected int m_Group;
		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}			
		}
		protected int m_Order;
		public int Order
		{
			get
			{
				Initialize();
				return m_Order;
			}
			protected set
			{
				m_Order = value;
			}			
		}
		protected string m_NameKey;
		public string NameKey
		{
			get
			{
				Initialize();
				return m_NameKey;
			}
			protected set
			{
				m_NameKey = value;
			}			
		}
		protected string m_EnvironmentKey;
		public string EnvironmentKey
		{
			get
			{
				Initialize();
				return m_EnvironmentKey;
			}
			protected set
			{
				m_EnvironmentKey = value;
			}			
		}
		protected int m_TaskPool;
		public int TaskPool
		{
			get
			{
				Initialize();
				return m_TaskPool;
			}
			protected set
			{
				m_TaskPool = value;
			}			
		}
		protected string m_MapSprite;
		public string MapSprite
		{
			get
			{
				Initialize();
				return m_MapSprite;
			}
			protected set
			{
				m_MapSprite = value;
			}			
		}
		protected bool m_ReadyRedDot;
		public bool ReadyRedDot
		{
			get
			{
				Initialize();
				return m_ReadyRedDot;
			}
			protected set
			{
				m_ReadyRedDot = value;
			}			
		}

		/// <summary>
		/// m_HasBonus is not declared in this class, so this write goes to a member defined outside
		/// it.
		/// </summary>
		public ThemeRegionSurveyAreaConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Gives false when already initialised; otherwise the generated fields are filled before
		/// base.Initialize runs, so the base step already sees them set.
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

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Writes go straight to the backing fields, skipping the getters, which would call
			// Initialize again during initialisation.
			m_Group = QueryInt("Group");
			m_Order = QueryInt("Order");
			m_NameKey = QueryString("NameKey");
			m_EnvironmentKey = QueryString("EnvironmentKey");
			m_TaskPool = QueryInt("TaskPool");
			m_MapSprite = QueryString("MapSprite");
			m_ReadyRedDot = QueryBoolean("ReadyRedDot");
		}
	}
}
