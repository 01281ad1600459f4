/*
 * Stores a ThemeHeroDraw's last-guarantee flag under the boolean key "p8", which reads as false
 * when unset.
 */
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		#region 特征

		public static bool GetLastGuarantee(this ThemeHeroDraw self)
		{
			return self.GetBoolean("p8", false);
		}

		public static void SetLastGuarantee(this ThemeHeroDraw self, bool value)
		{
			self.SetBoolean("p8", value);
		}

		#endregion
	}
}
