/*
 * Indexes shop ids by their Unlock key, skipping shops that are disabled for the channel.
 * TryUnlock refreshes every shop under a key for the given role through
 * ShopComponentSystem.SHOP_REFRESH on the single ShopComponent. An unknown key does nothing.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
	[ETModel.Config(unchecked((int) 0xC0000100))]
	public class ShopsConfigCategory : ETModel.ACategory<ShopsConfig>
	{
		private Dictionary<int, List<int>> m_Unlocks;

		public static ShopsConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Unlocks = new Dictionary<int, List<int>>();
			// Shops that share an Unlock value are collected in the order Values yields them.
			foreach (var cfg in Values) {
				if (cfg.IsDisabledByChannel) {
					continue;
				}
				if (m_Unlocks.ContainsKey(cfg.Unlock) == false) {
					m_Unlocks.Add(cfg.Unlock, new List<int>());
				}

				m_Unlocks[cfg.Unlock].Add(cfg.Id);
			}
		}

		/// <summary>
		/// Issues one refresh per shop id under the key, each with a DData that carries only that
		/// id.
		/// </summary>
		public void TryUnlock(ETModel.Role role, int unlock)
		{
			if (m_Unlocks.TryGetValue(unlock, out var cfgs) && cfgs != null) {
				foreach (var id in cfgs) {
					ShopComponentSystem.SHOP_REFRESH(ETModel.SingleComponent<ETModel.ShopComponent>.Instance, role, new ETModel.DData("id", id), true);
				}
			}
		}
		
		public override Type ConfigType => typeof(ShopsConfig);

		public override string ConfigFile => "Shop/ShopsConfig";

		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}
}
