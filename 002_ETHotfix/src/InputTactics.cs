/*
 * Input that toggles one tactics switch. It returns false and changes nothing when the switch
 * already has the requested state, and returns true after changing it.
 */
namespace ETHotfix
{
	public class InputTactics : ABattleInput
	{
		public int Tactics;
		public bool IsOpen;

		public InputTactics() { }

		public InputTactics(int tactics, bool isOpen)
		{
			Tactics = tactics;
			IsOpen = isOpen;
		}

		public override bool Execute()
		{
			var tactics = (TacticsSet)Tactics;
			var oldOpen = BattleField.BattleInfo.GetTacticsSet(tactics, true);
			if (oldOpen == IsOpen)
			{
				return false;
			}
			BattleField.BattleInfo.SetTacticsSet(tactics, IsOpen);
			return true;
		}
	}
}
