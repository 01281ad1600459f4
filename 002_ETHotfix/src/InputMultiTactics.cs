/*
 * Input that sets several tactics switches at once, pairing Tactics[i] with IsOpen[i].
 */
using System.Collections.Generic;

namespace ETHotfix
{
	public class InputMultiTactics : ABattleInput
	{
		public List<int> Tactics;
		public List<bool> IsOpen;

		public InputMultiTactics() { }

		public InputMultiTactics(List<int> tactics, List<bool> isOpen)
		{
			Tactics = tactics;
			IsOpen = isOpen;
		}

		public override bool Execute()
		{
			// Both lists must exist and have equal length, otherwise nothing changes.
			if (Tactics == null || IsOpen == null || Tactics.Count != IsOpen.Count)
			{
				return false;
			}
			for (int i = 0; i < Tactics.Count; i++)
			{
				var tactics = (TacticsSet)Tactics[i];
				var oldOpen = BattleField.BattleInfo.GetTacticsSet(tactics, true);
				if (oldOpen != IsOpen[i])
				{
					BattleField.BattleInfo.SetTacticsSet(tactics, IsOpen[i]);
				}
			}

			// Returns true even when every switch already had the requested state, unlike
			// InputTactics.
			return true;
		}
	}
}
