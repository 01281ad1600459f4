/*
 * Names for relative guard rules, as strings that equal each constant's identifier through nameof.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    public class RelativeGuardType
    {
        /// <summary>
        /// Because the values are identifier text, renaming any constant changes the string that is
        /// stored or compared. The near, all and single variants of Front and Rear are distinct
        /// values, so matching one never matches another.
        /// </summary>
        public const string Around = nameof(Around);
        public const string Cross = nameof(Cross);
        public const string Neighbor = nameof(Neighbor);
        public const string ColNeighbor = nameof(ColNeighbor);
        public const string Floor = nameof(Floor);
        public const string Column = nameof(Column);
        public const string Opposite = nameof(Opposite);
        public const string FrontAll = nameof(FrontAll);
        public const string RearAll = nameof(RearAll);
        public const string Front = nameof(Front);
        public const string Rear = nameof(Rear);
        public const string FrontNear = nameof(FrontNear);
        public const string RearNear = nameof(RearNear);
        public const string KillFrom = nameof(KillFrom);
        public const string AtkTarget = nameof(AtkTarget);
        public const string SummonerOrSelf = nameof(SummonerOrSelf);
        public const string FloorUnit = nameof(FloorUnit);
        public const string OppoSlot = nameof(OppoSlot);
        public const string Summons = nameof(Summons);
    }
}
