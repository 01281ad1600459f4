/*
 * Stores an idle ("hook") battle session in the entity's data under short keys: begin and end
 * times, the highest level, bonus, team and extra data blocks, and state and flag integers. Its
 * Type is fixed at creation from the numeric index.
 */
namespace ETModel
{
    public class HookBattleEns : IRoleEntity
    {
        /** 被创建 */
        public const int Created = 1;
        /** 挂机中 */
        public const int Hooking = 2;
        /** 已结束 */
        public const int Finished = 3;

        /// <summary>
        /// Set only in OnCreated, from the parsed index, and not changed afterwards.
        /// </summary>
        public int Type { get; private set; }
        public int CacheReslut { get; private set; }

        public int BeginTime
        {
            get
            {
                return GetInt("bt");
            }
            set
            {
                SetInt("bt", value);
            }
        }

        public int EndTime
        {
            get
            {
                return GetInt("et");
            }
            set
            {
                SetInt("et", value);
            }
        }

        /** 挂机历史最大层数 */
        public int Level
        {
            get
            {
                return GetInt("lv");
            }
            set
            {
                SetInt("lv", value);
            }
        }

        /// <summary>
        /// Bonus, Team and OtherData are whole nested DData blocks, read and replaced as a unit
        /// under "bs", "tm" and "odt".
        /// </summary>
        public DData Bonus
        {
            get
            {
                return GetData("bs");
            }
            set
            {
                SetData("bs", value);
            }
        }

        public DData Team
        {
            get
            {
                return GetData("tm");
            }
            set
            {
                SetData("tm", value);
            }
        }

        
        public DData OtherData
        {
            get
            {
                return GetData("odt");
            }
            set
            {
                SetData("odt", value);
            }
        }

        public int State
        {
            get { return GetInt("st"); }
            set { SetInt("st", value); }
        }

        public int Flag
        {
            get { return GetInt("fg"); }
            set { SetInt("fg", value); }
        }

        /// <summary>
        /// True when Flag holds 3, the same number as the Finished constant.
        /// </summary>
        public bool IsFinish => Flag == 3;

        public static HookBattleEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new HookBattleEns(container, index, db, isDirty);
        }

        public HookBattleEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // Parses the index as a decimal integer; a non-numeric index throws.
            Type = int.Parse(Index);
        }
    }
}
