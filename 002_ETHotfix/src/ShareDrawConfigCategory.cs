/*
 * Builds a weight list and its total from the rows once the table is loaded. Select draws an index
 * by weight and turns index i into row Id i + 1. Results are right only when ids run 1..n in the
 * order Values yields them.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Config(0x40000100)]
	public class ShareDrawConfigCategory : ACategory<ShareDrawConfig>
	{
		private List<int> m_Weights;
		private int       m_TotalWeight;

		public static ShareDrawConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

            m_Weights = new List<int>();
            // The total adds onto m_TotalWeight, which starts at zero, and the weights keep the
            // order of Values.
            foreach (var cfg in Values) {
	            m_TotalWeight += cfg.Weight;
                m_Weights.Add(cfg.Weight);
			}
		}

		public ShareDrawConfig Select()
		{
			// Example: weights 10 and 30 give a total of 40; a draw of index 1 returns Get(2). A
			// negative index returns null.
			var index = RandomX.I.Select(m_Weights, m_TotalWeight);
			if (index >= 0) {
				return Get(index + 1);
			}

			return null;
		}
		public override Type ConfigType => typeof(ShareDrawConfig);

		public override string ConfigFile => "ShareDrawConfig";

		public override void EndInit()
		{
			base.EndInit();
			
			Instance = this;
		}
	}
}
