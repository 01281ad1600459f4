/*
 * Holds the rows of one box Type together with a parallel weight array and its sum, so one row can
 * be picked by weight.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	public class LegionWarBalanceBoxGroupConfig
	{
		public int Id { get; private set; }
		private List<LegionWarBalanceBoxConfig> m_Datas = new List<LegionWarBalanceBoxConfig>();
		private int m_TotalWeight;
		private int[] m_Weights;
		public static LegionWarBalanceBoxGroupConfig Create(LegionWarBalanceBoxConfig config)
		{
			var group = new LegionWarBalanceBoxGroupConfig();
			group.Id = config.Type;
			return group;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<LegionWarBalanceBoxConfig> GetItems()
		{
			return m_Datas;
		}
		public void Add(LegionWarBalanceBoxConfig config)
		{
			m_Datas.Add(config);
		}
		public void BuildWeights()
		{
			// Copies each Weight in m_Datas order and adds them up. For example, weights 10, 30
			// and 60 give a total of 100.
			m_TotalWeight = 0;
			m_Weights = new int[m_Datas.Count];
			for (int i = 0; i < m_Weights.Length; i++)
			{
				m_Weights[i] = m_Datas[i].Weight;
				m_TotalWeight += m_Weights[i];
			}
		}
		public LegionWarBalanceBoxConfig Select(RandomX random)
		{
			// Needs BuildWeights to have run first. The index from RandomX is used directly on
			// m_Datas, so the list and the weight array must keep the same order.
			int index = random.Select(m_Weights, m_TotalWeight);
			return m_Datas[index];
		}
	}
}
