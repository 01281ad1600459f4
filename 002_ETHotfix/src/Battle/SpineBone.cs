using System;

namespace ETHotfix
{
    /// <summary>
    /// The skeleton of a unit's model. The server keeps only the action run when the unit dies
    /// (a skill may replace it, e.g. to hide a split unit's death).
    /// </summary>
    public class SpineBone
    {
        public Action DieAction;
    }
}
