using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A hero's power: the sum of its attributes each weighted by a score, times the factors set
    /// with RefreshTimesPower. It is read from the live attributes each time.
    /// </summary>
    public class HeroPower
    {
        private readonly Dictionary<BaseAttr, IReadOnlyValue> m_Scores = new Dictionary<BaseAttr, IReadOnlyValue>();
        private readonly Dictionary<string, IReadOnlyValue> m_Times = new Dictionary<string, IReadOnlyValue>();

        public Role Domain;

        public long UnitIId;

        public long Power
        {
            get
            {
                Fix64 power = Fix64.zero;
                foreach (var pair in m_Scores)
                {
                    power += pair.Key.Value * pair.Value.Value;
                }
                foreach (var times in m_Times.Values)
                {
                    power *= times.Value;
                }
                return (long)power;
            }
        }

        public void Clear()
        {
            m_Scores.Clear();
            m_Times.Clear();
            Domain = null;
            UnitIId = 0;
        }

        /// <summary>
        /// Sets the score of an attribute (a missing attribute adds nothing).
        /// </summary>
        public void RefreshPower(BaseAttr attr, Fix64 score)
        {
            RefreshPower(attr, PropertyValue.Create(score, false));
        }

        /// <summary>
        /// Sets the score of an attribute to a value that may change later (AtnScore, IntScore).
        /// </summary>
        public void RefreshPower(BaseAttr attr, PropertyValue score)
        {
            if (attr == null)
            {
                return;
            }
            m_Scores[attr] = new ScoreValue(score);
        }

        public void RefreshTimesPower(IReadOnlyValue factor, string key)
        {
            m_Times[key] = factor;
        }

        private class ScoreValue : IReadOnlyValue
        {
            private readonly PropertyValue m_Value;

            public ScoreValue(PropertyValue value)
            {
                m_Value = value;
            }

            public Fix64 Value => m_Value.Value;
        }
    }
}
