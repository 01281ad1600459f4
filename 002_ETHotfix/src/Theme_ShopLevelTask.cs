/*
 * Runs the base shop purchase and, only if it succeeds, immediately claims tasks through
 * DoBonusTasks. The first error from either step is returned, and null means both passed.
 */
using ETModel;

namespace ETHotfix
{
	[Theme("Theme_ShopLevelTask")]
	public class Theme_ShopLevelTask : Theme_HomoTask
	{
		public override string DoShop(Role role, int no, int num = 1)
		{
			string error = base.DoShop(role, no, num);
			if (error != null)
			{
				return error;
			}

			error = DoBonusTasks(role);
			if(error != null)
			{
				return error;
			}
			return null;
		}
	}
}
