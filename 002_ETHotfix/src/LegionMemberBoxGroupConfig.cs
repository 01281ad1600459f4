/*
 * Holds the rows that share one box Type, in insertion order. GetItems hands out that live list.
 * Create sets only Id, so each row still has to go in through Add.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
	public class LegionMemberBoxGroupConfig
	{
		public int Id { get; private set; }
		private List<LegionMemberBoxConfig> m_Datas = new List<LegionMemberBoxConfig>();
		public static LegionMemberBoxGroupConfig Create(LegionMemberBoxConfig config)
		{
			var group = new LegionMemberBoxGroupConfig();
			group.Id = config.Type;
			return group;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<LegionMemberBoxConfig> GetItems()
		{
			return m_Datas;
		}
		public void Add(LegionMemberBoxConfig config)
		{
			m_Datas.Add(config);
		}
	}
}
