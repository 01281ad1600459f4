/*
 * Indexes rank types on load: those with a non-zero Label go into per-label id lists, and those
 * with HasAchieve go into one list. The category is then exposed as Instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class RankConfigCategory : ACategory<RankConfig>
	{
		private Dictionary<int, List<int>> m_Labels;
		private List<int> m_Achieves;

		public static RankConfigCategory Instance;


		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Achieves = new List<int>();
			m_Labels = new Dictionary<int, List<int>>();
			foreach (var rankConfig in Values)
			{
				if (rankConfig.Label != 0)
				{
					m_Labels.Add(rankConfig.Label, rankConfig.Id);
				}
				if (rankConfig.HasAchieve)
				{
					m_Achieves.Add(rankConfig.Id);
				}
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<int> GetTypesByLabel(int label, bool ignoreUnlock = false)
		{
			var allRealm = ignoreUnlock || CommonConfig.IsSpiritRealmUnlock(0L);
			// For label 2, type 42 is dropped unless ignoreUnlock is set or the realm check
			// passes. A new list is built so that the cached one stays intact.
			if (label == 2 && !allRealm)
			{
				List<int> types = new List<int>();
				foreach (var type in m_Labels.GetValue(label))
				{
					if (type != 42 || allRealm)
						types.Add(type);
				}
				return types;
			}
			// Other labels return the cached list itself, so callers must not modify it.
			return m_Labels.GetValue(label);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public List<int> GetAchieves()
		{
			return m_Achieves;
		}

		public override Type ConfigType
		{
			get { return typeof(RankConfig); }
		}

		public override string ConfigFile
		{
			get { return "RankConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
