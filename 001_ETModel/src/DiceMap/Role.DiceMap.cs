/*
 * Role holds the dice board record and its node container; Player reaches both through its Role.
 */
namespace ETModel
{
    public partial class Role
    {
        public readonly DiceMapInfo DiceMapInfo;

        public readonly DiceMapNodeContainer DiceMapNodeContainer;
    }

    public partial class Player
    {
        public DiceMapInfo DiceMapInfo => Role.DiceMapInfo;

        public DiceMapNodeContainer DiceMapNodeContainer => Role.DiceMapNodeContainer;
    }
}
