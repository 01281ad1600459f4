/*
 * Collects ThemeConfig rows that share a Group. Create takes the Id from the first row, and Add
 * appends rows in call order without checking for duplicates.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class ThemeGroupData : IGroupData<ThemeConfig>
	{
		public int Id { get; private set; }

		private List<ThemeConfig> m_Datas = new List<ThemeConfig>();

		/// <summary>
		/// Exposes the live list, so anything added through Add shows up to every holder of this
		/// reference.
		/// </summary>
		public List<ThemeConfig> Datas => this.m_Datas;

		public static ThemeGroupData Create(ThemeConfig config)
		{
			ThemeGroupData data = new ThemeGroupData();
			data.Id = config.Group;
			return data;
		}

		public void Add(ThemeConfig config)
		{
			this.m_Datas.Add(config);
		}
	}
}
