/*
 * Pairs a count with up to three bonus slots, each an ItemType plus an amount and id. Getters call
 * Initialize before returning, so the first read of any property loads all ten fields from the
 * row, and later reads return the stored values.
 */
using ETModel;
namespace ETHotfix
{
	public class SoulBoxAccuConfig: IConfig
	{
		protected int m_Count;
		public int Count { get { Initialize(); return m_Count;} protected set{ m_Count = value;} }
		protected ETModel.ItemType m_BonusType1;
		public ETModel.ItemType BonusType1 { get { Initialize(); return m_BonusType1;} protected set{ m_BonusType1 = value;} }
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set{ m_BonusNum1 = value;} }
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set{ m_BonusId1 = value;} }
		protected ETModel.ItemType m_BonusType2;
		public ETModel.ItemType BonusType2 { get { Initialize(); return m_BonusType2;} protected set{ m_BonusType2 = value;} }
		protected int m_BonusNum2;
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set{ m_BonusNum2 = value;} }
		protected int m_BonusId2;
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set{ m_BonusId2 = value;} }
		protected ETModel.ItemType m_BonusType3;
		public ETModel.ItemType BonusType3 { get { Initialize(); return m_BonusType3;} protected set{ m_BonusType3 = value;} }
		protected int m_BonusNum3;
		public int BonusNum3 { get { Initialize(); return m_BonusNum3;} protected set{ m_BonusNum3 = value;} }
		protected int m_BonusId3;
		public int BonusId3 { get { Initialize(); return m_BonusId3;} protected set{ m_BonusId3 = value;} }
		/// <summary>
		/// Sets the inherited m_HasBonus to true, as the other rows here with BonusType columns do.
		/// </summary>
		public SoulBoxAccuConfig() { m_HasBonus = true; }
		/// <summary>
		/// The m_Initialized check makes repeat calls return false at once. Only a call made before
		/// the flag is set copies the columns in and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			// Each string names the column for the field it fills; for example, "BonusType3" feeds
			// m_BonusType3. Renaming a table column means changing the matching string here.
			m_Count = QueryInt("Count");
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusType3 = QueryEnum<ETModel.ItemType>("BonusType3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
		}
	}
}
