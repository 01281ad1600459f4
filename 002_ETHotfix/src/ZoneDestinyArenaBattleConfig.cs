/*
 * Defines the destiny arena battle table. An ACategory holds ZoneDestinyArenaBattleConfig rows
 * from DestinyArena/ZoneDestinyArenaBattleConfig and publishes itself through a static Instance
 * after EndInit. Each row has five int columns. The first property read fills all of them through
 * Initialize, which then hands over to the base Initialize.
 */
using System;


using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ZoneDestinyArenaBattleConfigCategory directory.
	/// </summary>
	[Config(AppType.ExcelExporter | AppType.Server)]
	public class ZoneDestinyArenaBattleConfigCategory : ACategory<ZoneDestinyArenaBattleConfig>
	{
		/// <summary>
		/// Null until EndInit finishes, and each later load replaces it.
		/// </summary>
		public static ZoneDestinyArenaBattleConfigCategory Instance;

		public override Type ConfigType
	    {
	        get 
	        {
	            return typeof(ZoneDestinyArenaBattleConfig);
	        }
	    }

        public override string ConfigFile
	    {
	        get 
	        {
	            return "DestinyArena/ZoneDestinyArenaBattleConfig";
	        }
	    }

	    /// <summary>
	    /// The base finishing step runs before the category is exposed through Instance.
	    /// </summary>
	    public override void EndInit()
	    {
		    base.EndInit();
		    Instance = this;
	    }
	}

	/// <summary>
	/// ZoneDestinyArenaBattleConfig directory.
	/// </summary>
	public class ZoneDestinyArenaBattleConfig : IConfig
	{
	    /// <summary>
	    /// Unlike the rank tables, Max and Min here are plain properties rather than overrides of a
	    /// base member.
	    /// </summary>
	    protected int m_Max;
	    protected int m_Min;
	    protected int m_Item;
	    protected int m_Win;
	    protected int m_Lost;

	    /// <summary>
	    /// Get the value of Max.
	    /// </summary>
	    public int Max
	    {
	        get
	        {
	            Initialize();
	            return m_Max;
	        }
	        protected set {m_Max = value;}
	    }

	    /// <summary>
	    /// Get the value of Min.
	    /// </summary>
	    public int Min
	    {
	        get
	        {
	            Initialize();
	            return m_Min;
	        }
	        protected set {m_Min = value;}
	    }

	    /// <summary>
	    /// Get the value of Item.
	    /// </summary>
	    public int Item
	    {
	        get
	        {
	            Initialize();
	            return m_Item;
	        }
	        protected set {m_Item = value;}
	    }

	    /// <summary>
	    /// Get the value of Win.
	    /// </summary>
	    public int Win
	    {
	        get
	        {
	            Initialize();
	            return m_Win;
	        }
	        protected set {m_Win = value;}
	    }

	    /// <summary>
	    /// Get the value of Lost.
	    /// </summary>
	    public int Lost
	    {
	        get
	        {
	            Initialize();
	            return m_Lost;
	        }
	        protected set {m_Lost = value;}
	    }


	    /// <summary>
	    /// The constructor clears m_HasBonus, so rows of this table are flagged as having no bonus.
	    /// </summary>
	    public ZoneDestinyArenaBattleConfig()
	    {
	        m_HasBonus = false;
	    }

	    #region Initialize

	    /// <summary>
	    /// Intializes all generated fields.
	    /// </summary>
	    public override bool Initialize()
	    {
	        // A second call, for example reading Win after Max, returns false here once
	        // m_Initialized is set.
	        if (m_Initialized)
	        {
	            return false;
	        }

	        // The row's columns are loaded before base.Initialize runs.
	        InitializeGeneratedFields();
	        return base.Initialize();
	    }
	    /// <summary>
	    /// The JIT neither inlines nor optimizes this method.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // All five columns are written straight to fields. A getter here would call Initialize
	        // again before the pass ends.
	        m_Max = QueryInt("Max");
	        m_Min = QueryInt("Min");
	        m_Item = QueryInt("Item");
	        m_Win = QueryInt("Win");
	        m_Lost = QueryInt("Lost");
	    }
	    #endregion
	}
}
