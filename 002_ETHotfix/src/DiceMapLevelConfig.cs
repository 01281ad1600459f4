/*
 * Defines the dice-map level table in two parts. DiceMapLevelConfigCategory names the data file
 * and publishes itself as Instance. DiceMapLevelConfig is the row type, whose ten columns load on
 * the first property read. EndInit runs the base setup before assigning Instance, so the static
 * field stays null until loading has finished. Each row getter calls Initialize, which reads every
 * column once and then defers to base.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Tags the category NoBonus, which matches the rows: their constructor clears m_HasBonus.
	/// </summary>
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public class DiceMapLevelConfigCategory : ACategory<DiceMapLevelConfig>
	{
		/// <inheritdoc cref="Instance"/>
		public static DiceMapLevelConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DiceMapLevelConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "DiceMap/DiceMapLevelConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so readers of Instance never see a category whose base
			// setup is incomplete. If another category object reaches EndInit, it replaces the
			// earlier one.
			Instance = this;
		}
	}
    public  class DiceMapLevelConfig: IConfig
	{
		protected int m_Exp;
		protected int m_Map;
		protected int m_DiceCount;
		protected int m_BuyCount;
		protected int m_MaxCount;
		protected int[] m_Icon;
		protected int[] m_ExtIcon;
		protected bool m_ExtMap;
		protected int[] m_RandomCount;
		protected int[] m_OtherRandom;
		public  int Exp
		{
			get{Initialize();return m_Exp;}
			protected set{m_Exp = value;}
		}
		public  int Map
		{
			get{Initialize();return m_Map;}
			protected set{m_Map = value;}
		}
		public  int DiceCount
		{
			get{Initialize();return m_DiceCount;}
			protected set{m_DiceCount = value;}
		}
		public  int BuyCount
		{
			get{Initialize();return m_BuyCount;}
			protected set{m_BuyCount = value;}
		}
		public  int MaxCount
		{
			get{Initialize();return m_MaxCount;}
			protected set{m_MaxCount = value;}
		}
		public  int[] Icon
		{
			get{Initialize();return m_Icon;}
			protected set{m_Icon = value;}
		}
		public  int[] ExtIcon
		{
			get{Initialize();return m_ExtIcon;}
			protected set{m_ExtIcon = value;}
		}
		public  bool ExtMap
		{
			get{Initialize();return m_ExtMap;}
			protected set{m_ExtMap = value;}
		}
		public  int[] RandomCount
		{
			get{Initialize();return m_RandomCount;}
			protected set{m_RandomCount = value;}
		}
		public  int[] OtherRandom
		{
			get{Initialize();return m_OtherRandom;}
			protected set{m_OtherRandom = value;}
		}
		public DiceMapLevelConfig() : base()
		{
            // Rows of this table carry no bonus columns, so the inherited flag is cleared.
            m_HasBonus = false;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// A repeat call returns false and the fields already loaded are kept.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
		}
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Exp = QueryInt("Exp");
			m_Map = QueryInt("Map");
			m_DiceCount = QueryInt("DiceCount");
			m_BuyCount = QueryInt("BuyCount");
			m_MaxCount = QueryInt("MaxCount");
			// Icon, ExtIcon, RandomCount and OtherRandom are loaded as whole arrays. Their getters
			// return the same array objects on every read.
			m_Icon = QueryIntArrayS("Icon");
			m_ExtIcon = QueryIntArrayS("ExtIcon");
			m_ExtMap = QueryBoolean("ExtMap");
			m_RandomCount = QueryIntArrayS("RandomCount");
			m_OtherRandom = QueryIntArrayS("OtherRandom");
		}
	}
}
