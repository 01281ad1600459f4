using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// One heal or hit as the analytics see it: who, how much went to shield, HP, overheal and
    /// overkill.
    /// </summary>
    public class BattleAnalyticsEvent
    {
        public SubUnit from;
        public SubUnit to;
        public long releaseId;
        public BuffData buff;
        public BattleAnalyticsEvent parent;
        public string eventType;
        public string cureType;
        public long overheal;
        public long overkill;
        public long shieldDamage;
        public long hpDamage;
        public long unclassifiedDamageDelta;
        public bool splitAvailable;
    }

    /// <summary>
    /// Optional event log of a battle (BattleInfo.Analytics, off unless set): Begin records an
    /// event, Exclude takes one out again with the reason.
    /// </summary>
    public class BattleAnalytics
    {
        public readonly List<BattleAnalyticsEvent> Events = new List<BattleAnalyticsEvent>();
        public readonly List<(BattleAnalyticsEvent, string)> Excluded = new List<(BattleAnalyticsEvent, string)>();

        public BattleAnalyticsEvent Begin(SubUnit from, SubUnit to, long releaseId, BuffData buff, BattleAnalyticsEvent parent)
        {
            BattleAnalyticsEvent evt = new BattleAnalyticsEvent { from = from, to = to, releaseId = releaseId, buff = buff, parent = parent };
            Events.Add(evt);
            return evt;
        }

        public void Exclude(BattleAnalyticsEvent evt, string reason)
        {
            if (evt != null && Events.Remove(evt))
            {
                Excluded.Add((evt, reason));
            }
        }
    }
}
