/*
 * Collects rate rows for one group id, each a DData holding an item id, an amount and a rate
 * string, and exposes them through Datas. Create sets only Id.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class ShapesRateGroup : ETModel.IGroupData<DData>
	{
		private List<DData> m_Datas = new List<DData>();
		public List<DData> Datas => m_Datas;
		
		public int Id { get; private set; }

		public static ShapesRateGroup Create(int id, int quality)
		{
			var rate = new ShapesRateGroup();
			rate.Id = id;
			return rate;
		}

		/// <summary>
		/// Each call appends a new entry, and duplicates are not merged.
		/// </summary>
		public void Add(int itemId, int amount, string rate)
		{
			m_Datas.Add(new DData("id", itemId, "amount", amount, "rate", rate));
		}
	}
}
