/*
 * Defines the UnlockType codes that figure items and their category compare against.
 */
namespace ETHotfix
{
	public class FigureUnlock
	{
		public const int None = 0;
		public const int LegionLevel = 1;
		public const int LegionBonus = 2;
	}
}
