/*
 * Describes one awaken step: the quality a hero needs, whether and at what quality another hero is
 * consumed, and up to four item and amount pairs. Every property getter calls Initialize, which on
 * the first call loads all eleven fields through QueryInt and then defers to the base Initialize,
 * so values are read from the row only once.
 */
using ETModel;

namespace ETHotfix
{
	public class UnitAwakenConfig: IConfig
	{
		public UnitAwakenConfig()
		{
            m_HasBonus = false;
		}

		#region 属性
		/// <summary>
		/// 品质
		/// </summary>
		public int Quality { 
			// Compared against the hero's quality by UnitAwakenConfigCategory.CanAwaken through
			// IsQualityGreaterOrEqual.
			get 
            { 
				Initialize(); 
				return m_Quality; 
            } 
			protected set 
            {
				m_Quality = value; 
            } 
		}

		protected int m_Quality;

		/// <summary>
		/// 需要消耗的英雄数量
		/// </summary>
		public int NeedHero { 
			// CanToAwaken checks only whether this is non-zero, and then requires one matching
			// hero from the player's unit container.
			get 
            { 
				Initialize(); 
				return m_NeedHero; 
            } 
			protected set 
            {
				m_NeedHero = value; 
            } 
		}

		protected int m_NeedHero;

		/// <summary>
		/// 需要消耗的英雄品质
		/// </summary>
		public int HeroQuality { 
			// Passed to GetAwakenConsumeHero when NeedHero is non-zero.
			get 
            { 
				Initialize(); 
				return m_HeroQuality; 
            } 
			protected set 
            {
				m_HeroQuality = value; 
            } 
		}

		protected int m_HeroQuality;

		/// <summary>
		/// 消耗的道具1
		/// </summary>
		public int Item1 { 
			// An item id of 0 or less leaves the slot unused; CanToAwaken adds only slots with a
			// positive id, and two slots with the same id would make its Dictionary.Add throw.
			get 
            { 
				Initialize(); 
				return m_Item1; 
            } 
			protected set 
            {
				// Writes bypass Initialize; a write made before the first read is replaced when
				// Initialize later loads the row.
				m_Item1 = value; 
            } 
		}

		protected int m_Item1;

		/// <summary>
		/// 消耗的道具数量1
		/// </summary>
		public int ItemValue1 { 
			get 
            { 
				Initialize(); 
				return m_ItemValue1; 
            } 
			protected set 
            {
				m_ItemValue1 = value; 
            } 
		}

		protected int m_ItemValue1;

		/// <summary>
		/// 消耗的道具2
		/// </summary>
		public int Item2 { 
			get 
            { 
				Initialize(); 
				return m_Item2; 
            } 
			protected set 
            {
				m_Item2 = value; 
            } 
		}

		protected int m_Item2;

		/// <summary>
		/// 消耗的道具数量2
		/// </summary>
		public int ItemValue2 { 
			get 
            { 
				Initialize(); 
				return m_ItemValue2; 
            } 
			protected set 
            {
				m_ItemValue2 = value; 
            } 
		}

		protected int m_ItemValue2;

		/// <summary>
		/// 消耗的道具3
		/// </summary>
		public int Item3 { 
			get 
            { 
				Initialize(); 
				return m_Item3; 
            } 
			protected set 
            {
				m_Item3 = value; 
            } 
		}

		protected int m_Item3;

		/// <summary>
		/// 消耗的道具数量3
		/// </summary>
		public int ItemValue3 { 
			get 
            { 
				Initialize(); 
				return m_ItemValue3; 
            } 
			protected set 
            {
				m_ItemValue3 = value; 
            } 
		}

		protected int m_ItemValue3;

		/// <summary>
		/// 消耗的道具4
		/// </summary>
		public int Item4 { 
			get 
            { 
				Initialize(); 
				return m_Item4; 
            } 
			protected set 
            {
				m_Item4 = value; 
            } 
		}

		protected int m_Item4;

		/// <summary>
		/// 消耗的道具数量4
		/// </summary>
		public int ItemValue4 { 
			get 
            { 
				Initialize(); 
				return m_ItemValue4; 
            } 
			protected set 
            {
				m_ItemValue4 = value; 
            } 
		}

		protected int m_ItemValue4;

		#endregion

		public override bool Initialize()
		{
			// After the first load, m_Initialized makes this return false without querying again.
			if (m_Initialized) 
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Keeps the JIT from inlining or optimizing the field loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Quality = QueryInt("Quality");
			m_NeedHero = QueryInt("NeedHero");
			m_HeroQuality = QueryInt("HeroQuality");
			m_Item1 = QueryInt("Item1");
			m_ItemValue1 = QueryInt("ItemValue1");
			m_Item2 = QueryInt("Item2");
			m_ItemValue2 = QueryInt("ItemValue2");
			m_Item3 = QueryInt("Item3");
			m_ItemValue3 = QueryInt("ItemValue3");
			m_Item4 = QueryInt("Item4");
			m_ItemValue4 = QueryInt("ItemValue4");
		}
	}
}
