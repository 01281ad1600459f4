/*
 * Models one mine (lode) record keyed by a numeric index. It stores the level, the counts of
 * players who took free and paid rewards, the heroes placed in it and a list of locked heroes,
 * under the keys "lv" and "p1" to "p4".
 */
using System.Collections.Generic;

namespace ETModel
{
    public class LodeEns : IRoleEntity
    {
        public int ID { get; protected set; }
        
        public int Level
        {
            get
            {
                // Asks for 1 as the default, so a lode whose data has no level reads as level 1
                // rather than 0.
                return GetInt("lv", 1);
            }
            set
            {
                SetInt("lv", value);
            }
        }
        
        /* 已接收免费奖励的玩家数量 */
        public int FreeReceiveCount
        {
            get
            {
                return GetInt("p1");
            }
            set
            {
                SetInt("p1", value);
            }
        }
        
        /* 已接收付费奖励的玩家数量 */
        public int PayReceiveCount
        {
            get
            {
                return GetInt("p2");
            }
            set
            {
                SetInt("p2", value);
            }
        }
        /* 矿场玩家上阵英雄 */
        public long[] EntryHero
        {
            get
            {
                // EntryHero is exposed as an array and LockHeros as a list. Both setters store the
                // whole collection under their key through the generic Set.
                return GetLongArray("p3");
            }
            set
            {
                Set("p3", value);
            }
        }
        
        public List<long> LockHeros
        {
            get
            {
                return GetLongList("p4");
            }
            set
            {
                Set("p4", value);
            }
        }

        public static LodeEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new LodeEns(container, index, db, isDirty);
        }

        public LodeEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // ID is the index parsed as a decimal integer; a non-numeric index throws.
            ID = int.Parse(Index);
        }
    }
}
