namespace ETHotfix
{
    /// <summary>
    /// Ids of one battle (releases, buffs, one-shot messages), counted from 10,000,000 so that a
    /// release id passed as a damage type reads as one (UnitLifeComponent: damage types above
    /// 9,999,999 are release ids). The same battle gives the same ids.
    /// </summary>
    public class IDGenerater
    {
        private long m_Id = 10000000;

        public long Get()
        {
            return ++m_Id;
        }
    }
}
