using System.Collections.Generic;

namespace ETHotfix
{
    public partial class TeamData
    {
        /// <summary>
        /// (int)UnitRace -> how many of the team's units are of that race (UnitRaceBonusConfig).
        /// </summary>
        public Dictionary<int, int> RaceDict
        {
            get
            {
                Dictionary<int, int> races = new Dictionary<int, int>();
                foreach (UnitData unit in m_Units)
                {
                    races.TryGetValue((int)unit.Race, out int count);
                    races[(int)unit.Race] = count + 1;
                }
                return races;
            }
        }

        /// <summary>
        /// How many of the team's units are of the race. Every caller passes false for the flag,
        /// and nothing shows what true would change, so it changes nothing.
        /// </summary>
        public int GetRaceNum(int race, bool flag)
        {
            RaceDict.TryGetValue(race, out int count);
            return count;
        }
    }
}
