/*
 * Void-clash battle theme state over keys p1 to p13: the join count, best level and score, three
 * new-level and three new-score slots, and four integer lists. Each list getter substitutes three
 * zeros when nothing is stored yet.
 */
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 魔渊鏖战
    /// </summary>
    public class VoidClashBattle : Theme
    {
        public int JoinTimes
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int MaxLevel
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public int MaxScore
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        /// <summary>
        /// NewLevel1 to NewLevel3 and NewScore1 to NewScore3 are parallel slots, each stored under
        /// its own key, p4 to p9.
        /// </summary>
        public int NewLevel1
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public int NewLevel2
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int NewLevel3
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public int NewScore1
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        public int NewScore2
        {
            get { return GetInt("p8"); }
            set { SetInt("p8", value); }
        }

        public int NewScore3
        {
            get { return GetInt("p9"); }
            set { SetInt("p9", value); }
        }

        public List<int> AutoLevel
        {
            // A missing list yields a fresh [0, 0, 0] that is not stored. Changing its elements
            // without assigning the property back leaves the stored data without the list, so
            // always write edits back through the setter.
            get { return GetIntList("p10") ?? new List<int>(new int[3]); }
            set { Set("p10", value); }
        }

        public List<int> Failure
        {
            get { return GetIntList("p11") ?? new List<int>(new int[3]); }
            set { Set("p11", value); }
        }

        public List<int> Recommend
        {
            get { return GetIntList("p12") ?? new List<int>(new int[3]); }
            set { Set("p12", value); }
        }

        public List<int> RecommendEx
        {
            get { return GetIntList("p13") ?? new List<int>(new int[3]); }
            set { Set("p13", value); }
        }

        public VoidClashBattle(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
