/*
 * Public properties over the generated fields. Each getter calls Initialize first, so the first
 * read of any property loads all four values, and later reads take the early-return path.
 */
using ETModel;

namespace ETHotfix
{
    public partial class PieceBuildConfig	
	{
		public int UnitId
		{
			get
			{
				Initialize();
				return m_UnitId;
			}
			protected set
			{
				m_UnitId = value;
			}
		}



		public int Quality
		{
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



		public int Probability
		{
			get
			{
				Initialize();
				return m_Probability;
			}
			protected set
			{
				m_Probability = value;
			}
		}



		public int Essence
		{
			get
			{
				Initialize();
				return m_Essence;
			}
			protected set
			{
				m_Essence = value;
			}
		}

	}
}
