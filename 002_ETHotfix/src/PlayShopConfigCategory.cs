/*
 * Abstract category of shop entries; GetFirst returns the entry stored under key 0.
 */
using ETModel;

namespace ETHotfix
{
	public abstract class PlayShopConfigCategory : ACategory<PlayShopConfig>
	{
		protected override void OnInitialized()
		{
			base.OnInitialized();
		}

		public PlayShopConfig GetFirst()
		{
			return dict.GetValue(0);
		}
	}
}
