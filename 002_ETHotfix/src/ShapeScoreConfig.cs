/*
 * Maps a score to one bonus slot made of an item type, amount and id. Reads are lazy: each getter
 * calls Initialize, which fills all four fields on its first effective call.
 */
using ETModel;
namespace ETHotfix
{
	public class ShapeScoreConfig: IConfig
	{
		protected int m_Score;
		public int Score { get { Initialize(); return m_Score;} protected set{ m_Score = value;} }
		protected ETModel.ItemType m_BonusType1;
		public ETModel.ItemType BonusType1 { get { Initialize(); return m_BonusType1;} protected set{ m_BonusType1 = value;} }
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set{ m_BonusNum1 = value;} }
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set{ m_BonusId1 = value;} }
		/// <summary>
		/// Marks this row type as carrying a bonus through the inherited m_HasBonus, matching the
		/// BonusType1 column it reads.
		/// </summary>
		public ShapeScoreConfig() { m_HasBonus = true; }
		/// <summary>
		/// Returns false with no work once m_Initialized is set. Otherwise it reads the row and
		/// returns whatever base.Initialize returns.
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
			m_Score = QueryInt("Score");
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
		}
	}
}
