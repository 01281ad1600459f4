/*
 * Gives a CarnivalDungeon's reset time, which is just the theme's next step time.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		#region 特征

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static long GetResetTime(this CarnivalDungeon self)
		{
			return self.GetNextStepTime();
		}

		#endregion
	}
}
