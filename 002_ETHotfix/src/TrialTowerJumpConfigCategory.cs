/*
 * Loads tower jump rows from the Emblem/TrialTowerJumpConfig file and, in OnInitialized, splits
 * them by their IsSingle value into lists in m_Groups. The category is published through Instance
 * after EndInit.
 */
namespace ETHotfix
{
	using System;
	using ETModel;
	using System.Collections.Generic;
	
	[ConfigAttribute(-1073741568)]
	public class TrialTowerJumpConfigCategory: ACategory<TrialTowerJumpConfig>
	{
		/// <summary>
		/// Keyed by IsSingle, so it holds at most two lists, for true and false. A key exists only
		/// if some row has that value.
		/// </summary>
		protected Dictionary<bool, List<TrialTowerJumpConfig>> m_Groups;

		public static TrialTowerJumpConfigCategory Instance;

		protected override void OnInitialized() {
			base.OnInitialized();
			m_Groups = new Dictionary<bool, List<TrialTowerJumpConfig>>();
			foreach (var c in this.dict.Values)
            {
				if (!m_Groups.ContainsKey(c.IsSingle))
                {
					m_Groups.Add(c.IsSingle, new List<TrialTowerJumpConfig>());
                }
				m_Groups[c.IsSingle].Add(c);
            }
		}

		public int GetJumpStorey(bool isSingle, int storey, int newWave, long power)
        {
			return 0;
        }

		public override Type ConfigType
		{
			get
			{
				return typeof (TrialTowerJumpConfig);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "Emblem/TrialTowerJumpConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
