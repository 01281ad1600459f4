using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The saved team presets (TeamPresetEns.Teams): each team is a DData whose "l" holds slot
    /// =&gt; iid like a TeamEns. A preset of schema 2 may also hold a unit's class id in a slot,
    /// where the unit itself is gone.
    /// </summary>
    public static class TeamPresetSnapshotService
    {
        /// <summary>
        /// The teams with every slot that holds one of the iids given the reference the mapper
        /// gives for it (the slot is emptied for 0); the list given is not changed. changed is
        /// false, and the list given is returned, when no slot held one.
        /// </summary>
        public static List<DData> RemoveUnitReferences(List<DData> teams, HashSet<long> iids, out bool changed, Func<long, int> mapper)
        {
            changed = false;
            if (teams == null)
            {
                return teams;
            }
            List<DData> result = new List<DData>(teams.Count);
            foreach (DData team in teams)
            {
                DData slots = team?.QueryData("l");
                List<string> hits = new List<string>();
                if (slots != null)
                {
                    foreach (KeyValuePair<string, object> pair in slots)
                    {
                        if (iids.Contains(slots.QueryLong(pair.Key)))
                        {
                            hits.Add(pair.Key);
                        }
                    }
                }
                if (hits.Count == 0)
                {
                    result.Add(team);
                    continue;
                }
                changed = true;
                DData copy = team.Clone();
                DData copySlots = copy.QueryData("l");
                foreach (string slot in hits)
                {
                    int reference = mapper(copySlots.QueryLong(slot));
                    if (reference > 0)
                    {
                        copySlots.SetInt(slot, reference);
                    }
                    else
                    {
                        copySlots.Remove(slot);
                    }
                }
                result.Add(copy);
            }
            return changed ? result : teams;
        }
    }
}
