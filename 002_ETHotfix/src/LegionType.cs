/*
 * Legion rules and codes: which post may use which privilege, the post ranks, and the log keys
 * with their list capacities. IsPermit looks up the rank a privilege needs and compares it with
 * the post. LegionLogRecordType answers whether a key has a list and how large that list is. The
 * other classes only hold numbers.
 */
namespace ETHotfix
{
    public class LegionPrivilege
    {
        //任命
        public const int Appoint = 1;
        //军团改名
        public const int Rename = 2;
        //设置图标
        public const int SetIcon = 3;
        //军团公告
        public const int Notice = 4;
        //入团设置
        public const int JoinSettings = 5;
        //入团申请
        public const int JoinAgree = 6;
        //踢出军团
        public const int Kickout = 7;
        //军团杯阵容
        public const int CupTeam = 8;

        /// <summary>
        /// This table is indexed by privilege value, so slot 0 (None) is unused and slots 1 to 8
        /// follow Appoint through CupTeam. A new privilege must be added here at its own index.
        /// </summary>
        private static readonly int[] s_Require =
        {
            LegionPost.None,
            LegionPost.Leader,
            LegionPost.Leader,
            LegionPost.ViceLeader,
            LegionPost.ViceLeader,
            LegionPost.ViceLeader,
            LegionPost.ViceLeader,
            LegionPost.ViceLeader,
            LegionPost.ViceLeader
        };

        /// <summary>
        /// A post passes when its rank is at least the required one: ViceLeader (40) may use
        /// Notice, which needs 40, but not Rename, which needs 50. A privilege below 0 or above 8
        /// falls outside the array and throws.
        /// </summary>
        public static bool IsPermit(int post, int privilege)
        {
            return post >= s_Require[privilege];
        }
    }

    public class LegionPost
    {
        public const int None = 0;

        /// <summary>
        /// Posts are listed from lowest to highest rank. ViceLeader and Leader are constants, so
        /// their values are already known when this array is built, even though they are declared
        /// below.
        /// </summary>
        public static int[] All = new int[]
        {
            None,
            ViceLeader,
            Leader,
        };

        public const int ViceLeader = 40;
        public const int Leader = 50;
    }

    #region 军团Log
    public class LegionLogRecordType
    {
        public const string News = "p1";
        public const string AidLog = "p2";
        public const string WarLog = "p3";
        public const string WildRoar = "p4";


        /// <summary>
        /// Keys "p1" to "p4" also exist in LogRecordType, where they mean other records, so the two
        /// sets of keys are separate.
        /// </summary>
        public static readonly string[] All =
        {
            News,
            AidLog,
            WarLog,
            WildRoar,
        };

        /// <summary>
        /// List capacity for each legion log key: 50, 50, 100 and 200.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, int> s_ListRecords = new System.Collections.Generic.Dictionary<string, int>()
        {
            {News, 50},
            {AidLog, 50},
            {WarLog, 100},
            {WildRoar, 200}
        };

        public static bool IsListRecord(string type)
        {
            return s_ListRecords.ContainsKey(type);
        }

        /// <summary>
        /// Any key not in the table, for example "p5", returns 0.
        /// </summary>
        public static int GetListCapacity(string type)
        {
            if(s_ListRecords.TryGetValue(type, out int count))
            {
                return count;
            }
            return 0;
        }
    }

    public class LegionNewsType
    {
        /// <summary>
        /// 创建
        /// </summary>
        public const int Create = 1;

        /// <summary>
        /// 加入
        /// </summary>
        public const int Join = 2;

        /// <summary>
        /// 退出
        /// </summary>
        public const int Quit = 3;

        /// <summary>
        /// 改名
        /// </summary>
        public const int Rename = 4;

        /// <summary>
        /// 会长转让
        /// </summary>
        public const int Leader = 5;

        /// <summary>
        /// 副会长任命
        /// </summary>
        public const int ViceLeader = 6;

        /// <summary>
        /// 成员变化
        /// </summary>
        public const int Member = 7;

        /// <summary>
        /// 改名(消耗道具)
        /// </summary>
        public const int Rename2 = 8;
    }

    public class LegionAidLogType
    {
        /// <summary>
        /// 军团日常-普通援助
        /// </summary>
        public const int NormalAid = 1;
        /// <summary>
        /// 军团日常-高级援助
        /// </summary>
        public const int AdvanceAid = 2;
    }

    public class LegionWarBattleType
    {
        /// <summary>
        /// 普通攻打
        /// </summary>
        public const int Normal = 1;

        /// <summary>
        /// 扫荡
        /// </summary>
        public const int Raid = 2;
    }
    #endregion
}
