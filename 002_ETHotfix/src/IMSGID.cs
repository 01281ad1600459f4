/*
 * Defines the numeric message identifiers used across the program as public ushort constants on
 * one class, grouped into numeric ranges with a short range comment above most groups. Each name
 * is built from a CMD_ or MSG_ prefix (a few area entries carry neither), a direction tag of two
 * short codes joined by "2", and an action. Many actions exist once per direction, each under its
 * own number. Being const, every value is copied into each calling assembly at compile time, so a
 * changed number only takes effect once those callers are rebuilt.
 */
namespace ETHotfix
{
    /// <summary>
    /// Holds only constants and no state; members are reached as IMSGID.NAME, so no instance is
    /// needed. Values run from 101 to 17309, all inside the 0 to 65535 range of ushort, so there is
    /// room for new ranges above; a literal over 65535 would fail to compile rather than wrap.
    /// </summary>
    public class IMSGID
    {
        // index: 101 -> 200
        public const ushort CMD_G2CS_GM_COMMAND = 101;
        /// <summary>
        /// The GM_COMMAND action takes seven consecutive numbers, 101 to 107, one per direction
        /// tag; 101 (G2CS) and 102 (CS2G) are the two directions of one hop, so a receiver must
        /// match the exact constant for the direction it handles.
        /// </summary>
        public const ushort MSG_CS2G_GM_COMMAND = 102;
        public const ushort CMD_G2G_GM_COMMAND = 103;
        public const ushort CMD_G2AS_GM_COMMAND = 104;
        public const ushort MSG_AS2G_GM_COMMAND = 105;
        public const ushort CMD_G2M_GM_COMMAND = 106;
        public const ushort MSG_M2A_GM_COMMAND = 107;


        // index: 1001 -> 1899
        public const ushort MSG_A2M_REPORT_STATE = 1001;
        /// <summary>
        /// The values under the 1001 -&gt; 1899 header run from 1001 through 1010 with no gaps.
        /// </summary>
        public const ushort CMD_M2A_QUERY_STATE = 1002;
        public const ushort MSG_A2M_SERVER_READY = 1003;
        public const ushort MSG_M2A_SERVER_READY = 1004;
        public const ushort CMD_M2A_ADMIN_OPER = 1005;
        public const ushort CMD_A2M_ADMIN_OPER = 1006;
        public const ushort MSG_M2A_ADMIN_OPER = 1007;
        public const ushort CMD_A2M_LOAD_WHITELIST = 1008;
        public const ushort CMD_A2M_LOAD_WORD_FILTER = 1009;
        public const ushort CMD_A2M_LOAD_DIST_ALIAS = 1010;
        /// <summary>
        /// 1901 and 2001 sit under the 1001 -&gt; 1899 header, but only the literal decides the
        /// value, not the position in the file; 2001 therefore comes directly before the 2002 to
        /// 2005 run below.
        /// </summary>
        public const ushort CMD_S2S_GET_GAMEPLAY_DATA = 1901;
        public const ushort CMD_L2A_VERIFY_LOGIN = 2001;


        // index: 2001 -> 2999
        public const ushort MSG_G2A_REPORT_LOGIN = 2002;
        /// <summary>
        /// Together with CMD_L2A_VERIFY_LOGIN, the 2000s run from 2001 to 2005. Before a new entry
        /// takes 2006 or later, check that the number is not already used anywhere in this class,
        /// because two names with the same value cannot be told apart once only the number is seen.
        /// </summary>
        public const ushort MSG_G2A_REPORT_LOGOUT = 2003;
        public const ushort MSG_G2A_REPORT_CHARGE = 2004;
        public const ushort CMD_G2A_GM_REGISTER = 2005;

        //index 2999 -> 3099
        public const ushort CMD_P2D_QUERY_LOGIN_HISTORY = 3001;
        /// <summary>
        /// Under the 2999 -&gt; 3099 header the numbers in use are 3001 to 3008, with 3005 not
        /// assigned in this class.
        /// </summary>
        public const ushort CMD_P2L_QUERY_ROLE_INFO = 3002;
        public const ushort CMD_P2G_EMALL_CHECK_CHARGE = 3003;
        public const ushort CMD_P2G_EMALL_BUILD_ORDER = 3004;
        public const ushort CMD_P2M_EMAIL_HIVE = 3006;
        public const ushort CMD_P2G_STORE_REFUND = 3007;
        public const ushort CMD_P2G_QUERY_ROLE_INFO = 3008; //查询角色信息

        // index: 4001 -> 4999
        public const ushort MSG_G2L_REPORT_STATE = 4001;
        /// <summary>
        /// 4001 to 4015 are consecutive. QUERY_ROLE_INFO appears at 3002, 3008 and 4008 with
        /// different direction tags, and each of those is a separate identifier.
        /// </summary>
        public const ushort CMD_G2L_GM_REGISTER = 4002;
        public const ushort CMD_G2L_BLOCK_USER = 4003;
        public const ushort CMD_G2L_UNBLOCK_USER = 4004;
        public const ushort CMD_G2L_BAN_CHAT = 4005;
        public const ushort CMD_G2L_UNBAN_CHAT = 4006;
        public const ushort CMD_G2L_QUERY_REGISTERED = 4007;
        public const ushort CMD_L2G_QUERY_ROLE_INFO = 4008;
        public const ushort MSG_L2G_SERVER_READY = 4009;
        public const ushort CMD_D2L_QUERY_ROLES = 4010;
        public const ushort CMD_L2G_QUERY_LOGIN_ROLE = 4011;
        public const ushort CMD_G2L_UNBIND_ROLE = 4012;
        public const ushort CMD_G2L_BIND_ROLE = 4013;
        public const ushort CMD_G2L_TRANSFER_ROLE = 4014;
        public const ushort CMD_D2L_LOGIN_USER = 4015;



        // index: 5001 -> 5999
        public const ushort CMD_G2C_REGISTER_BILL = 5001;
        /// <summary>
        /// 5001 to 5008 are consecutive. NOTIFY_CHARGED exists both here at 5003 and at 7005 under
        /// a different tag.
        /// </summary>
        public const ushort CMD_G2C_QUERY_BILL = 5002;
        public const ushort CMD_P2C_NOTIFY_CHARGED = 5003;
        public const ushort MSG_G2C_SERVER_READY = 5004;
        public const ushort CMD_G2C_APPLY_REBATE = 5005;
        public const ushort CMD_G2C_NOTIFY_CONSUME = 5006;
        public const ushort CMD_G2C_NOTIFY_REFUND = 5007;
        public const ushort CMD_G2C_NOTIFY_REPAY = 5008;


        // index: 6001 -> 6999
        public const ushort CMD_G2D_SET_NAME = 6001;
        /// <summary>
        /// 6001 to 6004, consecutive.
        /// </summary>
        public const ushort CMD_G2D_QUERY_NAME = 6002;
        public const ushort CMD_G2D_EXCHANGE_CODE = 6003;
        public const ushort CMD_G2D_EXCHANGE_CHANNELCODE = 6004;
        


        // index: 7001 -> 7199
        public const ushort CMD_L2G_CREATE_ROLE = 7001;
        /// <summary>
        /// The 7001 -&gt; 7199 range is filled from 7001 to 7044 in one unbroken run, then picks up
        /// again at 7101, 7131, 7134, 7140 and 7141; the blank lines between groups are layout only
        /// and do not affect numbering.
        /// </summary>
        public const ushort CMD_L2G_LOGIN_DIST = 7002;
        public const ushort MSG_A2G_REPLACE_LOGIN = 7003;
        public const ushort MSG_A2G_ADDICTION_KICKOUT = 7004;
        public const ushort CMD_C2G_NOTIFY_CHARGED = 7005;
        public const ushort MSG_L2G_BLOCK_USER = 7006;
        public const ushort MSG_L2G_BAN_CHAT = 7007;
        public const ushort MSG_L2G_UNBAN_CHAT = 7008;
        public const ushort MSG_B2G_BATTLE_CHECK = 7009;

        public const ushort CMD_G2G_QUERY_PALYER = 7010;
        public const ushort MSG_G2G_CROSS_CHAT = 7011;

        public const ushort MSG_CS2G_SERVER_READY = 7012;
        /// <summary>
        /// The figures entries in this run (7012 to 7015 and 7018) carry the CS2G tag. The G2CS
        /// direction is 9001 to 9003 and 9015, so each direction of one exchange has its own
        /// number.
        /// </summary>
        public const ushort CMD_CS2G_LOAD_FIGURES = 7013;
        public const ushort MSG_CS2G_LISTEN_FIGURES = 7014;
        public const ushort MSG_CS2G_DIRTY_FIGURES = 7015;
        public const ushort MSG_G2G_PLAYER_PUSH = 7016;
        public const ushort CMD_C2G_REQUEST_REWARD = 7017;
        public const ushort CMD_CS2G_LOAD_LEGION_FIGURES = 7018;

        public const ushort MSG_G2G_ROLE_MESSAGE = 7019; // 玩家私信
        public const ushort MSG_G2G_HORN_ROLE = 7020; // 玩家喇叭
        public const ushort MSG_G2G_HORN_SERVER = 7021; // 服务器喇叭
        public const ushort MSG_G2G_LOG_RECORD = 7022; // 战斗日志

        public const ushort MSG_G2G_ROLE_NOTICE = 7023; // 提示交易/转移
        public const ushort MSG_G2G_ROLE_CONFIRM = 7024; // 确认提示
        public const ushort MSG_G2G_ROLE_OPTION = 7025; // 操作属性

        public const ushort CMD_G2G_ROLE_TEAM = 7026; // 查询玩家阵容
        public const ushort CMD_G2G_ROLE_TEAM_POWER = 7027; // 查询玩家阵容战力
        public const ushort CMD_G2G_ROLE_ATTRIB = 7028; // 查询玩家加成
        public const ushort MSG_CS2G_LEGION_LOG_RECORD = 7029;
        public const ushort MSG_G2G_CROSS_BULLET_CHAT = 7030; // 跨服弹幕
        public const ushort MSG_G2G_CROSS_BULLET_BROADCAST = 7031; //跨服弹幕广播
        public const ushort MSG_G2G_CLEAR_LOG_RECORD = 7032; //清理战斗回放

        public const ushort MSG_G2G_SEND_MAIL = 7033; // 服务器发邮件给玩家
        public const ushort CMD_G2G_QUERY_BATTLE_LOG = 7034; //查询玩家战斗日志

        /// <summary>
        /// 7035 and 7036 carry CS2G; the opposite direction of world data loading is
        /// MSG_G2CS_WORLD_LOAD_DATA at 9021.
        /// </summary>
        public const ushort MSG_CS2G_WORLD_LOAD_DATA = 7035;//全球数据载入
        public const ushort MSG_CS2G_WORLD_SYNC_DATA = 7036;//全球数据同步

        /// <summary>
        /// 7037 to 7040 have AS2G counterparts with the same action names at 10018 to 10021, in a
        /// different order there (the two balance entries come before the two insert entries).
        /// </summary>
        public const ushort CMD_CS2G_RANK_INSERT = 7037;//全服排行榜插入
        public const ushort CMD_CS2G_RANK_BATCH_INSERT = 7038;//全服排行榜批量插入
        public const ushort CMD_CS2G_RANK_BALANCE = 7039;//全服排行榜结算
        public const ushort CMD_CS2G_RANK_BALANCE_DIST = 7040;//区服排行榜结算

        public const ushort CMD_CS2G_RANK_GET_RAW = 7041;//获取原始的数据

        /// <summary>
        /// The PUSHNOTIFICATION entry at 7043 matches CMD_AS2G_PUSHNOTIFACTION at 10026 by action;
        /// the two names are spelled differently, so a text search for one will not find the other.
        /// </summary>
        public const ushort CMD_CS2G_DIST_OPEN_TIME = 7042;//通知区服开服时间
        public const ushort CMD_CS2G_PUSHNOTIFICATION = 7043;

        /// <summary>
        /// REFRESH_LATEST_FIGURES has five numbers: 7044 here, 9028, and 10027 to 10029, one for
        /// each direction tag. Each one is a distinct identifier.
        /// </summary>
        public const ushort CMD_CS2G_REFRESH_LATEST_FIGURES = 7044;//有成员上线刷新
        /// <summary>
        /// The friend actions start a new run at 7101, so 7045 to 7100 are not assigned in this
        /// class.
        /// </summary>
        public const ushort CMD_G2G_FRIEND_APPLY = 7101;//雷神好友申请
        public const ushort CMD_G2G_FRIEND_BIND = 7102;//雷神好友绑定
        public const ushort CMD_G2G_FRIEND_UNBIND = 7103;//雷神好友解绑
        public const ushort CMD_G2G_FRIEND_POINT = 7104;//雷神好友赠送
        public const ushort CMD_G2G_FRIEND_DUEL = 7105;//雷神好友切磋
        public const ushort CMD_G2G_FRIEND_CHAT = 7106;//雷神好友聊天

        /// <summary>
        /// 7131 and 7134 stand alone, so 7132, 7133 and 7135 to 7139 are not assigned. 7131 is the
        /// CS2G side of the theme rank balance, whose G2CS side is 9017.
        /// </summary>
        public const ushort CMD_CS2G_THEME_RANK_BALANCE = 7131; //通知跨服排行榜结算
        public const ushort MSG_CS2G_THEME_BOSS_SYNC = 7134;    //通知同步WorldBoss

        /// <summary>
        /// 7140 and 7141 match by action the G2CS entries at 12033 and 12034.
        /// </summary>
        public const ushort CMD_CS2G_ANNIVERSARY_GAME_CAMP_BONUS = 7140;    //通知回头客阵营获得奖励
        public const ushort CMD_CS2G_ANNIVERSARY_CAKE_DIVIDEND = 7141;    //通知回头客庆典蛋糕结算


        // index: 7201 -> 7999
        public const ushort CMD_G2G_LEGION_SEARCH = 7201;
        /// <summary>
        /// The legion actions run from 7201 to 7237 with no gaps. The 7201 -&gt; 7999 header
        /// overlaps the 7301 -&gt; 7999 header below it, so only the literal numbers show which
        /// values are taken.
        /// </summary>
        public const ushort CMD_G2G_LEGION_VIEW = 7202;
        public const ushort CMD_G2G_LEGION_LOAD_REPLICA = 7203;
        public const ushort MSG_G2G_LEGION_SYNC_REPLICA = 7204;
        public const ushort MSG_G2G_LEGION_REMOVE_REPLICA = 7205;
        public const ushort MSG_G2G_LEGION_SYNC_MASTER = 7206;
        public const ushort MSG_G2G_LEGION_REMOVE_APPLICANT = 7207;
        public const ushort CMD_G2G_LEGION_APPLY_JOIN = 7208;
        public const ushort CMD_G2G_LEGION_AGREE_JOIN = 7209;
        public const ushort CMD_G2G_LEGION_REJECT_JOIN = 7210;
        public const ushort CMD_G2G_LEGION_JOIN = 7211;
        public const ushort CMD_G2G_LEGION_QUIT = 7212;
        public const ushort CMD_G2G_LEGION_KICKOUT = 7213;
        public const ushort CMD_G2G_LEGION_RENAME = 7214;
        public const ushort CMD_G2G_LEGION_SET_ICON = 7215;
        public const ushort CMD_G2G_LEGION_SET_POST = 7216;
        public const ushort CMD_G2G_LEGION_TRANSFER = 7217;
        public const ushort CMD_G2G_LEGION_IMPEACH = 7218;
        public const ushort CMD_G2G_LEGION_SET_NOTICE = 7219;
        public const ushort CMD_G2G_LEGION_SEND_SLOGAN = 7220;
        public const ushort CMD_G2G_LEGION_SET_SETTINGS = 7221;
        public const ushort CMD_G2G_LEGION_QUERY_RECORD = 7222;
        public const ushort CMD_G2G_LEGION_DONATE = 7223;
        public const ushort CMD_G2G_LEGION_ACTIVE = 7224;
        public const ushort CMD_G2G_LEGION_BOSS_BALANCE = 7225;
        public const ushort CMD_G2G_LEGION_BOSS_RANKS = 7226;
        public const ushort CMD_G2G_LEGION_ADD_AID = 7227;
        public const ushort CMD_G2G_LEGION_AID_PROGRESS = 7228;
        public const ushort CMD_G2G_LEGION_AID_REWARD = 7229;
        public const ushort CMD_G2G_LEGION_WAR_GET_BOX  = 7230;
        public const ushort MSG_G2G_LEGION_BROADCAST = 7231;// 军团广播
        public const ushort MSG_G2G_LEGION_CHAT = 7232;// 军团聊天
        public const ushort CMD_G2G_LEGION_SYNC_CHAT = 7233;//军团聊天以服务器为准
        /// <summary>
        /// Matches by name CMD_CS2G_ZONELEGIONCUP_GET_TEAM_LIST at 13713, but this entry carries
        /// the G2G tag and a different number.
        /// </summary>
        public const ushort CMD_G2G_ZONELEGIONCUP_SET_TEAM_LIST = 7234; //通知队长跨服副本车队框架名单更新
        /// <summary>
        /// The legion red packet pair at 7235 and 7236 uses G2G; the zone red packet entries at
        /// 17001 to 17005 form a separate set.
        /// </summary>
        public const ushort CMD_G2G_LEGION_REDPACKET_SEND = 7235;//发送军团红包
        public const ushort CMD_G2G_LEGION_REDPACKET_GET = 7236;//领取红包奖励
        public const ushort CMD_G2G_LEGION_DAILYSHOP_BARGAIN = 7237; // 军团商店议价


        // index: 7301 -> 7999
        public const ushort CMD_CS2G_ZONE_LEGIONWAR_MATCH = 7301;
        /// <summary>
        /// The CS2G legion war entries use 7301 to 7308 and the G2CS entries jump to 7321 to 7326,
        /// so each direction has its own sub-range. Reset appears in both, at 7308 and 7326.
        /// </summary>
        public const ushort CMD_CS2G_ZONE_LEGIONWAR_MATCH_TEAM = 7302;
        public const ushort CMD_CS2G_ZONE_LEGIONWAR_BALANCE = 7303;
        public const ushort CMD_CS2G_ZONE_LEGIONWAR_WEEK_BALANCE = 7304;
        public const ushort CMD_CS2G_ZONE_LEGIONWAR_BATTLE_BALANCE = 7305;
        public const ushort MSG_CS2G_ZONE_LEGIONWAR_BATTLE_DEFEND = 7306;
        public const ushort MSG_CS2G_ZONE_LEGIONWAR_TEAM_SCORE = 7307;
        public const ushort MSG_CS2G_ZONE_LEGIONWAR_RESET = 7308; //跨服军团战重置

        public const ushort CMD_G2CS_ZONE_LEGIONWAR_GET_BATTLE_LIST_ZONE = 7321; //获取战斗列表,技术服-》跨服, 跨服->游戏服返回没打过的
        public const ushort CMD_G2CS_ZONE_LEGIONWAR_BATTLE_BALANCE = 7322;
        public const ushort CMD_G2CS_ZONE_LEGIONWAR_GET_ENEMY_POINTS = 7323;
        public const ushort CMD_G2CS_ZONE_LEGIONWAR_BATTLE_CHECK = 7324;
        public const ushort MSG_G2CS_ZONE_LEGIONWAR_BATTLE_ERROR = 7325;
        public const ushort MSG_G2CS_ZONE_LEGIONWAR_RESET = 7326;//跨服军团战重置

        /// <summary>
        /// WILDROAR starts at 7400, and 7404, 7405, 7408 and 7414 are not assigned. G2CS, CS2G and
        /// G2G entries are mixed here, so the tag in each name, not the number, tells which way an
        /// entry goes.
        /// </summary>
        public const ushort CMD_G2CS_ZONE_WILDROAR_JOIN = 7400;
        public const ushort CMD_G2CS_WILDROAR_GAME_DATA = 7401;
        public const ushort CMD_G2CS_WILDROAR_USE_ITEM = 7402;
        public const ushort CMD_G2CS_WILDROAR_RESET = 7403;
        public const ushort MSG_CS2G_WILDROAR_CLIENT = 7406;
        public const ushort CMD_G2CS_ZONE_WILDROAR_EXIT = 7407;
        public const ushort CMD_CS2G_WILDROAR_JOIN_ALL = 7409;
        public const ushort CMD_CS2G_WILDROAR_INHERIT = 7410;
        /// <summary>
        /// Set-join-date has two numbers, 7411 (G2G) and 7413 (CS2G), while set-exit-date appears
        /// only at 7412.
        /// </summary>
        public const ushort CMD_G2G_WILDROAR_SET_JOIN_DATE = 7411;
        public const ushort CMD_G2G_WILDROAR_SET_EXIT_DATE = 7412;
        public const ushort MSG_CS2G_WILDROAR_SET_JOIN_DATE = 7413;
        public const ushort MSG_CS2G_WILD_ROAR_ITEM_LOG = 7415;//兽魂道具获得日志

        //-- index: 8001 -> 8999
        public const ushort CMD_G2B_BATTLE_CHECK = 8001;
        /// <summary>
        /// 8001 to 8004 are consecutive. BATTLE_CHECK also appears as MSG_B2G_BATTLE_CHECK at 7009,
        /// the reverse direction with a different prefix.
        /// </summary>
        public const ushort CMD_G2B_BATTLE_TEST = 8002;
        public const ushort CMD_M2B_SET_BATTLE_PRIORITY = 8003;
        public const ushort CMD_M2B_SET_BATTLE_PRIORITY_AGING = 8004;

        //-- index: 9001 -> 9999
        public const ushort MSG_G2CS_SERVER_READY = 9001;
        /// <summary>
        /// The G2CS rank actions run from 9004 to 9016 and continue at 9018, 9019 and 9023 to 9026.
        /// 9017, 9020 to 9022 and 9027 to 9028 fall between them with other actions, so ranks
        /// cannot be told apart by a numeric sub-range alone.
        /// </summary>
        public const ushort CMD_G2CS_QUERY_FIGURES = 9002;
        public const ushort MSG_G2CS_SYNC_FIGURES = 9003;
        public const ushort CMD_G2CS_RANK_INSERT = 9004;
        public const ushort CMD_G2CS_RANK_DELETE = 9005;
        public const ushort CMD_G2CS_RANK_DROP = 9006;
        public const ushort CMD_G2CS_RANK_COUNT = 9007;
        public const ushort CMD_G2CS_RANK_QUERY = 9008;
        public const ushort CMD_G2CS_RANK_QUERY_INDEX = 9009;
        public const ushort CMD_G2CS_RANK_QUERY_RANGE = 9010;
        public const ushort CMD_G2CS_RANK_QUERY_RANGE_BY_SCORE = 9011;
        public const ushort CMD_G2CS_RANK_QUERY_TOP = 9012;
        public const ushort CMD_G2CS_RANK_QUERY_BOARD = 9013;
        /// <summary>
        /// TOP1_BATCH has no AS counterpart in the 10000s, unlike most rank actions here.
        /// </summary>
        public const ushort CMD_G2CS_RANK_QUERY_TOP1_BATCH = 9014;
        public const ushort MSG_G2CS_SYNC_LEGION_FIGURES = 9015;
        public const ushort CMD_G2CS_RANK_INCREMENT = 9016;

        public const ushort MSG_G2CS_THEME_RANK_BALANCE = 9017; //跨服排行榜结算 trm==ThemeRankMatch
        /// <summary>
        /// INSERT_BATCH and INSERT_BATCH2 are two distinct numbers; the area block repeats both as
        /// 10007 and 10008.
        /// </summary>
        public const ushort CMD_G2CS_RANK_INSERT_BATCH = 9018;
        public const ushort CMD_G2CS_RANK_INSERT_BATCH2 = 9019;

        public const ushort MSG_G2CS_UPDATE_PVP_POWER = 9020;   //同步玩家战力登场比武
        public const ushort MSG_G2CS_WORLD_LOAD_DATA = 9021;//全球数据载入
        /// <summary>
        /// Carries CS2G inside the mostly G2CS 9000s block and is the opposite direction of
        /// CMD_G2CS_RANK_QUERY_TOP at 9012.
        /// </summary>
        public const ushort CMD_CS2G_RANK_QUERY_TOP = 9022;//查询TOP榜

        public const ushort CMD_G2CS_RANK_TRUNCATE = 9023;//清空榜单
        public const ushort CMD_G2CS_RANK_INSERT_RAW = 9024;//插入榜单聚合后的数据
        public const ushort CMD_G2CS_RANK_GET_RAW = 9025;//获取原始的数据

        public const ushort CMD_G2CS_RANK_QUERY_AROUND = 9026;//GM查询排名附近的玩家
        public const ushort MSG_G2CS_SYNC_OPEN_TIME = 9027;//同步开服时间给t服

        public const ushort CMD_G2CS_REFRESH_LATEST_FIGURES = 9028;//有成员上线刷新

    
        /// <summary>
        /// Dan entries use 9201 to 9204 and the cup entries start at 9211, so 9029 to 9200 and 9205
        /// to 9210 are not assigned.
        /// </summary>
        public const ushort CMD_G2CS_ZONEDAN_JOIN = 9201; // 战区巅峰进入战区
        public const ushort CMD_G2CS_ZONEDAN_MATE = 9202; // 战区巅峰请求匹配
        public const ushort MSG_G2CS_ZONEDAN_REMOVE_BATTLE = 9203; // 战区巅峰移出战斗
        public const ushort CMD_G2CS_ZONEDAN_BATTLE_OVER = 9204; // 战区巅峰战斗结束
        /// <summary>
        /// 9211 to 9221 follow an order of two sync entries (G2CS then CS2G), three vote actions, a
        /// CS2G vote push, groups, match, my match, team update and a CS2G reset. The legion cup
        /// repeats this order at 13701 to 13711 and the destiny arena cup at 17205 to 17215, each
        /// under its own numbers.
        /// </summary>
        public const ushort MSG_G2CS_ZONECUP_SYNC_REMOTE = 9211; //服务器跨服竞技场同步数据中心db。
        public const ushort MSG_CS2G_ZONECUP_SYNC_REMOTE = 9212; // 竞技场服务器竞技场发送数据中心db。
        public const ushort CMD_G2CS_ZONECUP_VOTE = 9213;		// 竞技场投票
        public const ushort CMD_G2CS_ZONECUP_VOTE_LIST = 9214;	// 竞技场投票排行榜
        public const ushort CMD_G2CS_ZONECUP_VOTE_MATCH = 9215;	// 竞技场投票对决
        public const ushort CMD_CS2G_ZONECUP_VOTE = 9216;		// 竞技场投票推送
        public const ushort CMD_G2CS_ZONECUP_LOAD_GROUPS = 9217;	// 竞技场请求小组赛
        public const ushort CMD_G2CS_ZONECUP_LOAD_MATCH = 9218;	// 竞技场请求对决
        public const ushort CMD_G2CS_ZONECUP_MY_MATCH = 9219;	// 竞技场请求玩家对决
        public const ushort CMD_G2CS_ZONECUP_UPDATE_TEAM = 9220;	// 竞技场更新队伍和战力
        public const ushort MSG_CS2G_ZONECUP_RESET = 9221;	// 竞技场刷新
        public const ushort CMD_G2CS_ZONECUP_DAN_RANK = 9222;			// 请求王者段位排名

        public const ushort CMD_G2CS_GODREGION_GET_TOP3 = 9231; // 获取3天排行保存的服务器数量
        /// <summary>
        /// In this group most entries carry G2CS, and only the two at the end, 9251 and 9252, carry
        /// CS2G. The guard-request actions in it are the request, accept, refuse, all and cancel
        /// entries.
        /// </summary>
        public const ushort CMD_G2CS_GODREGION_GET_ALL = 9232;	// 获取上次举办结束时间和积分和名次
        public const ushort CMD_G2CS_GODREGION_CHECK_BATTLE = 9233; // 检测战斗
        public const ushort MSG_G2CS_GODREGION_REMOVE_BATTLE = 9234; // 移除战斗缓存
        public const ushort CMD_G2CS_GODREGION_BATTLE_OVER = 9235;	// 战斗结束
        public const ushort CMD_G2CS_GODREGION_SYNC_DATA = 9236; // 天神争霸同步数据
        public const ushort CMD_G2CS_GODREGION_HOST_DATA = 9237; // 天神争霸获取主盟数据
        public const ushort CMD_G2CS_GODREGION_HOST_ALL_DATA = 9238; // 天神争霸获取主盟  派系数据
        public const ushort CMD_G2CS_GODREGION_TO_GUARD = 9329; // 天神争霸获取邀请守护数据
        public const ushort CMD_G2CS_GODREGION_HOST_REQUEST = 9240; // 天神争霸主盟
        public const ushort CMD_G2CS_GODREGION_REQUEST_GRAYER = 9241;	// 天神争霸守护请求
        public const ushort CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE = 9242; //  天神争霸守护请求同意
        public const ushort CMD_G2CS_GODREGION_REQUEST_GRAYER_REFUES = 9243; //  天神争霸守护请求拒绝
        public const ushort CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE_REFUES_ALL = 9244; //  天神争霸守护请求全部
        public const ushort CMD_G2CS_GODREGION_HOST_REQUEST_SETING = 9245; // 天神争霸主盟请求战斗设置
        public const ushort CMD_G2CS_GODREGION_OVER_BLESSING = 9246; // 天神争霸主盟最终战报
        public const ushort CMD_G2CS_GODREGION_GET_SHOW_DATA = 9247; // 天神争霸介绍对打列表
        public const ushort CMD_G2CS_GODREGION_REQUEST_GRAYER_CANCEL = 9248;	// 天神争霸守护请求取消
        public const ushort CMD_G2CS_GODREGION_SHOW_HOST_REWARD = 9249;	// 天神争霸主盟预览奖励
        public const ushort CMD_G2CS_GODREGION_GET_HOST_REWARD = 9250;	// 天神争霸主盟领取奖励
        public const ushort MSG_CS2G_GODREGION_REFRESH_HOST = 9251;			// 天神争霸主盟预计刷新结果
        public const ushort MSG_CS2G_GODREGION_REQUEST = 9252;				// 天神争霸守护请求结果

        //-- index: 10001 -> 10999 area server
        public const ushort CMD_AS2AS_LOAD_FIGURES = 10001;
        /// <summary>
        /// The 10000s repeat much of the 9000s rank and figures set with AS in place of CS. For
        /// example, CMD_G2CS_RANK_INSERT is 9004 while CMD_G2AS_RANK_INSERT is 10006, so code that
        /// handles one does not receive the other.
        /// </summary>
        public const ushort MSG_AS2AS_FIGURES_DIRTY = 10002;
        public const ushort CMD_AS2G_LOAD_FIGURES = 10003;
        public const ushort CMD_G2AS_QUERY_FIGURES = 10004;
        public const ushort MSG_G2AS_SYNC_FIGURES = 10005;
        public const ushort CMD_G2AS_RANK_INSERT = 10006;
        public const ushort CMD_G2AS_RANK_INSERT_BATCH = 10007;
        public const ushort CMD_G2AS_RANK_INSERT_BATCH2 = 10008;
        public const ushort CMD_G2AS_RANK_INCREMENT = 10009;
        public const ushort CMD_G2AS_RANK_DELETE = 10010;
        public const ushort CMD_G2AS_RANK_DROP = 10011;
        public const ushort CMD_G2AS_RANK_COUNT = 10012;
        public const ushort CMD_G2AS_RANK_QUERY = 10013;
        public const ushort CMD_G2AS_RANK_QUERY_INDEX = 10014;
        public const ushort CMD_G2AS_RANK_QUERY_RANGE = 10015;
        public const ushort CMD_G2AS_RANK_QUERY_RANGE_BY_SCORE = 10016;
        public const ushort CMD_G2AS_RANK_QUERY_TOP = 10017;
        /// <summary>
        /// 10018 to 10021 carry AS2G and split the G2AS run, which picks up again at 10022.
        /// </summary>
        public const ushort CMD_AS2G_RANK_BALANCE = 10018;
        public const ushort CMD_AS2G_RANK_BALANCE_DIST = 10019;
        public const ushort CMD_AS2G_RANK_INSERT = 10020;
        public const ushort CMD_AS2G_RANK_BATCH_INSERT = 10021;
        public const ushort CMD_G2AS_RANK_TRUNCATE = 10022;
        public const ushort CMD_G2AS_RANK_INSERT_RAW = 10023;
        public const ushort CMD_G2AS_RANK_GET_RAW = 10024;
        public const ushort CMD_G2AS_RANK_QUERY_AROUND = 10025;
        public const ushort CMD_AS2G_PUSHNOTIFACTION = 10026;
        public const ushort CMD_AS2AS_REFRESH_LATEST_FIGURES = 10027;
        public const ushort CMD_AS2G_REFRESH_LATEST_FIGURES = 10028;
        public const ushort CMD_G2AS_REFRESH_LATEST_FIGURES = 10029;

        //-- area layout 10101 - 10200 训练所
        public const ushort G2AS_AREA_TRAIN_JOIN = 10101;
        /// <summary>
        /// Entries from 10101 have no CMD_ or MSG_ prefix and begin directly with the direction
        /// tag; 10101 to 10116 are consecutive.
        /// </summary>
        public const ushort G2AS_AREA_TRAIN_VIEW_ROOM = 10102;
        public const ushort G2AS_AREA_TRAIN_START_SENIOR = 10103;
        public const ushort G2AS_AREA_TRAIN_START_NORMAL = 10104;
        public const ushort G2AS_AREA_TRAIN_STOP = 10105;
        public const ushort G2AS_AREA_TRAIN_VIEW_PLAYER = 10106;
        public const ushort G2AS_AREA_TRAIN_LOAD_OPPONENT = 10107;
        public const ushort G2AS_AREA_TRAIN_START_BATTLE = 10108;
        public const ushort G2AS_AREA_TRAIN_BATTLE_OVER = 10109;
        public const ushort G2AS_AREA_TRAIN_REMOVE_BATTLE = 10110;
        public const ushort G2AS_AREA_TRAIN_VIEW_CAMPS = 10111;
        public const ushort G2AS_AREA_TRAIN_TRANSFER_CAMP = 10112;
        public const ushort G2AS_AREA_TRAIN_FIND_EMPTY = 10113;
        public const ushort G2AS_AREA_TRAIN_FIND_ENEMY = 10114;
        public const ushort G2AS_AREA_TRAIN_FIND_SNATCH = 10115;
        public const ushort G2AS_AREA_TRAIN_ATK_ROBOT = 10116;

        //-- area layout 10201 - 10300 //天神降临
        public const ushort G2AS_AREA_GODFALL_JOIN = 10201;

        //-- area layout 10301 - 10400 //幸运回馈
        public const ushort CMD_G2AS_AREA_LUCKY_CODE_EXCHANGE = 10301;
        /// <summary>
        /// 10301 to 10303 match 12040 to 12042 by action name, as the AS and CS variants of the
        /// same three steps.
        /// </summary>
        public const ushort CMD_G2AS_AREA_LUCKY_CODE_DISPLAY = 10302;
        public const ushort CMD_G2AS_AREA_LUCKY_CODE_BOARD = 10303;

        // CAMPWAR C2500-C2550  阵营战
        public const ushort G2AS_AREA_CAMPWAR_QUERY_ENTRY = 10501;
        /// <summary>
        /// Although the header reads C2500-C2550, the values here are 10501 to 10533, with 10522
        /// not assigned, and only the literals count.
        /// </summary>
        public const ushort G2AS_AREA_CAMPWAR_JOIN = 10502;
        public const ushort G2AS_AREA_CAMPWAR_ELECTION_APPLY = 10503;
        public const ushort G2AS_AREA_CAMPWAR_SET_CANDIDATE_TEXT = 10504;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_CANDIDATES = 10505;
        public const ushort G2AS_AREA_CAMPWAR_VOTE = 10506;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_MAP = 10507;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_CITY = 10508;
        public const ushort G2AS_AREA_CAMPWAR_ATTACK = 10509;
        public const ushort G2AS_AREA_CAMPWAR_MOVE_OR_GARRISON = 10510;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_FACTION_HALL = 10511;
        public const ushort G2AS_AREA_CAMPWAR_SET_DISPATCH_OPTIONS = 10512;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_DISPATCH_LIST = 10513;
        public const ushort G2AS_AREA_CAMPWAR_DISPATCH = 10514;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_INCOME = 10515;
        public const ushort G2AS_AREA_CAMPWAR_CLAIM_INCOME = 10516;
        public const ushort G2AS_AREA_CAMPWAR_SET_FOCUS_TARGETS = 10517;
        public const ushort G2AS_AREA_CAMPWAR_SET_MEMBER_POST = 10518;
        public const ushort G2AS_AREA_CAMPWAR_SET_FACTION_ANNOUNCEMENT = 10519;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_PUBLICITY = 10520;
        public const ushort G2AS_AREA_CAMPWAR_ADD_TOKEN = 10521;
        public const ushort G2AS_AREA_CAMPWAR_IMPEACH = 10523;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_FACTION_NEWS = 10524;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_FACTION_ORDERS = 10525;
        public const ushort G2AS_AREA_CAMPWAR_PUBLISH_FACTION_ORDER = 10526;
        public const ushort G2AS_AREA_CAMPWAR_CHAT = 10527;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_AUCTION = 10528;
        public const ushort G2AS_AREA_CAMPWAR_AUCTION_COMMIT_BID = 10529;
        public const ushort G2AS_AREA_CAMPWAR_SET_AUCTION_WATCH = 10530;
        public const ushort G2AS_AREA_CAMPWAR_QUERY_AUCTION_RECORDS = 10531;
        public const ushort G2AS_AREA_CAMPWAR_CLAIM_AUCTION_REFUND = 10532;
        public const ushort G2AS_AREA_CAMPWAR_CLAIM_AUCTION_DIVIDEND = 10533;

        /// <summary>
        /// The AS2G direction starts at 10551, leaving 10534 to 10550 free in this layout. Chat
        /// appears in both directions, at 10527 and 10556.
        /// </summary>
        public const ushort AS2G_AREA_CAMPWAR_LOAD_MEMBER = 10551;
        public const ushort AS2G_AREA_CAMPWAR_FACTION_ASSIGNED = 10552;
        public const ushort AS2G_AREA_CAMPWAR_FACTION_RANK_REWARD = 10553;
        public const ushort AS2G_AREA_CAMPWAR_PUSH = 10554;
        public const ushort AS2G_AREA_CAMPWAR_MEMBER_ACTION_RESULT = 10555;
        public const ushort AS2G_AREA_CAMPWAR_CHAT = 10556;
        public const ushort AS2G_AREA_CAMPWAR_CLEAR_CHAT = 10557;
        public const ushort AS2G_AREA_CAMPWAR_AUCTION_DELIVERY = 10558;
        //-- index: 12001 -> 12999
        public const ushort CMD_G2CS_THEME_RALLYMATCH_ROLES = 12001;
        /// <summary>
        /// The groups in the 12000s each start on a multiple of ten: 12001, 12010, 12020, 12030 and
        /// 12040.
        /// </summary>
        public const ushort CMD_G2CS_THEME_RALLYMATCH_ROLE = 12002;
        public const ushort CMD_G2CS_THEME_RALLYMATCH_REPLACE = 12003;
        public const ushort CMD_G2CS_THEME_RALLYMATCH_RANK = 12004;
        public const ushort CMD_G2CS_THEME_RALLYMATCH_MODEL = 12005;


        public const ushort MSG_G2CS_THEME_BOSS_SYNC_REMOTE = 12010; //服务器跨服世界BOSS同步数据中心db。
        public const ushort CMD_G2CS_THEME_BOSS_SYNC_DAMAGE = 12011; // 请求同步世界boss伤害数据


        public const ushort CMD_G2CS_THEME_VOIDCLASH_SCORE = 12020; //虚空战场积分
        public const ushort CMD_G2CS_THEME_VOIDCLASH_QUERY_RANK = 12021; //虚空战场榜单
        public const ushort CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE = 12022; //虚空战场阵营积分

        /// <summary>
        /// 12033 and 12034 are the G2CS sides of the CS2G entries at 7140 and 7141.
        /// </summary>
        public const ushort CMD_G2CS_ANNIVERSARY_GAME_JOIN = 12030; //通知跨服周年庆入口打开
        public const ushort CMD_G2CS_ANNIVERSARY_GAME_SCORE = 12031; //通知跨服周年庆获取个人积分信息
        public const ushort CMD_G2CS_ANNIVERSARY_GAME_CAMPS = 12032; //通知跨服周年庆获取阵营信息
        public const ushort MSG_G2CS_ANNIVERSARY_GAME_CAMP_BALANCE = 12033; //通知跨服周年庆获阵营结算
        public const ushort MSG_G2CS_ANNIVERSARY_CAKE_DIVIDEND_BALANCE = 12034; //通知跨服周年庆蛋糕结算

        public const ushort CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE = 12040;//幸运回馈---跨服兑换
        public const ushort CMD_G2CS_ZONE_LUCKY_CODE_DISPLAY = 12041;//幸运回馈---展示
        public const ushort CMD_G2CS_ZONE_LUCKY_CODE_BOARD = 12042;//幸运回馈---榜单

        //-- index: 13701 -> 
        public const ushort MSG_G2CS_ZONELEGIONCUP_SYNC_REMOTE = 13701; // 通知到跨服军团副本同步数据中心db。
        /// <summary>
        /// 13701 to 13714 are consecutive, followed by 13716; 13715 is not assigned in this class.
        /// </summary>
        public const ushort MSG_CS2G_ZONELEGIONCUP_SYNC_REMOTE = 13702; // 通知到区服服务器军团副本发送数据中心db。
        public const ushort CMD_G2CS_ZONELEGIONCUP_VOTE = 13703;		// 军团副本投票
        public const ushort CMD_G2CS_ZONELEGIONCUP_VOTE_LIST = 13704;	// 军团副本投票排行榜
        public const ushort CMD_G2CS_ZONELEGIONCUP_VOTE_MATCH = 13705;	// 军团副本投票对决
        public const ushort CMD_CS2G_ZONELEGIONCUP_VOTE = 13706;		// 军团副本投票推送
        public const ushort CMD_G2CS_ZONELEGIONCUP_LOAD_GROUPS = 13707;	// 军团副本请求小组赛
        public const ushort CMD_G2CS_ZONELEGIONCUP_LOAD_MATCH = 13708;	// 军团副本请求对决
        public const ushort CMD_G2CS_ZONELEGIONCUP_MY_MATCH = 13709;	// 军团副本请求玩家对决
        public const ushort CMD_G2CS_ZONELEGIONCUP_UPDATE_TEAM = 13710;	// 军团副本更新队伍和战力
        public const ushort MSG_CS2G_ZONELEGIONCUP_RESET = 13711;	// 军团副本刷新
        public const ushort CMD_G2CS_ZONELEGIONCUP_LAST_CHAMPION = 13712;//上赛季冠军

        public const ushort CMD_CS2G_ZONELEGIONCUP_GET_TEAM_LIST = 13713;	// 获取车队框架内存储的车队名单
        public const ushort CMD_CS2G_ZONELEGIONCUP_SEASON_BALANCE = 13714;	// 赛季结算
        public const ushort CMD_G2CS_ZONELEGIONCUP_GET_TEAM = 13716;	// 查询战队

        //-- index: 16001 -> 16999 区域服骰子乱斗匹配相关消息
        public const ushort CMD_CS2G_ZONE_DICEMAP_MATCH_DATA = 16001; //区域服通知找到对手数据
        public const ushort MSG_G2CS_ZONE_DICEMAP_UPDATE_PLAYER =16002; //更新玩家信息
        public const ushort CMD_G2CS_ZONE_DICEMAP_GET_MATCH =16003; //获取匹配列表
        public const ushort CMD_G2CS_ZONE_DICEMAP_SELECT_MATCH =16004; //选择对手
        public const ushort MSG_G2CS_ZONE_DICEMAP_FINISH_MATCH =16005; //对战战报回传
        
        //-- 红包 17001 -> 17099
        public const ushort MSG_CS2G_ZONE_RED_PACKET_SYNC = 17001;
        /// <summary>
        /// Sync and remove, at 17001 and 17005, carry CS2G, while send, reward and list carry G2CS.
        /// </summary>
        public const ushort MSG_G2CS_ZONE_RED_PACKET_SEND = 17002;
        public const ushort CMD_G2CS_ZONE_RED_PACKET_REWARD = 17003;
        public const ushort CMD_G2CS_ZONE_RED_PACKET_GET_LIST = 17004;
        public const ushort MSG_CS2G_ZONE_RED_PACKET_REMOVE = 17005;

        //-- //每日BOSS 	
        public const ushort MSG_G2CS_ZONE_DAILYBOSS_ADD_DAMAGE = 17103;

        // 命运对决 CS2500-CS2550
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_BATTLE_LIST = 17201;		/* 命运对决 获取对手列表 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_BATTLE_INFO = 17202;		/* 命运对决 对手信息 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_BATTLE_CHECK = 17203;		/* 命运对决 对战信息 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_BATTLE_BALANCE = 17204;	/* 命运对决 对战结算 */
        /// <summary>
        /// The sync and CS2G names join ZONEDESTINYARENACUP into one word, while the vote, load,
        /// update and rank names use ZONE_DESTINYARENA_CUP, so a search for one spelling misses the
        /// other.
        /// </summary>
        public const ushort MSG_G2CS_ZONEDESTINYARENACUP_SYNC_REMOTE = 17205;     /* 命运对决 游戏服通知命运对决pve到数据中心 */
        public const ushort MSG_CS2G_ZONEDESTINYARENACUP_SYNC_REMOTE = 17206;     /* 命运对决 pve服通知命运对决服务到区服 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_VOTE = 17207;      	/* 命运对决 投票 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_VOTE_LIST = 17208;     /* 命运对决 投票列表 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_VOTE_MATCH = 17209;    /* 命运对决 投票对阵 */
        public const ushort CMD_CS2G_ZONEDESTINYARENACUP_VOTE = 17210;        	/* 命运对决 下次投票开始时间 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_LOAD_GROUPS = 17211;   /* 命运对决 获取小组赛回合历史信息 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_LOAD_MATCH = 17212;	/* 命运对决 获取回合下所有小组赛对决 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_MY_MATCH = 17213;		/* 命运对决 获取回合个人战斗记录 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_UPDATE_TEAM = 17214;	/* 命运对决 通知跨服命运对决队长队伍和战力 */
        public const ushort MSG_CS2G_ZONEDESTINYARENACUP_RESET = 17215; 		/* 命运对决 通知区服刷新状态 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_RANK = 17216;		/* 命运对决 返回排行榜 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_SWEEP = 17217;		    /* 命运对决 跨服服务器支持扫荡，回传胜负分数 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_RANK = 17218;		    /* 命运对决 查看排行榜 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_SEASON_VOTE_LIST = 17219;		/* 命运对决 本赛季冠军投票信息 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_CUP_TOP3 = 17220;		/* 命运对决 本赛季的前-三名 */
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_GET_PLAYER_INFO = 17221;		/* 命运对决 获取玩家自身的信息  NEW*/
        public const ushort CMD_G2CS_ZONE_DESTINYARENA_BALANCE_TOP = 17222;		/* 命运对决 战区结算前十*/


        //战术演练cs服通讯
        //-- 战术演练 17301 -> 17399
        public const ushort CMD_G2CS_TACTICAL_TRIAL_INFO = 17301; //查询战术演练
        /// <summary>
        /// Tactical trial uses 17301 to 17309, with 17304 not assigned; every entry carries G2CS.
        /// </summary>
        public const ushort CMD_G2CS_TACTICAL_TRIAL_MATCH = 17302; //匹配战术演练
        public const ushort CMD_G2CS_TACTICAL_TRIAL_LIST = 17303; //查询战术演练历史
        public const ushort CMD_G2CS_TACTICAL_TRIAL_DAILY = 17305; //请求当天战术演练排行榜
        public const ushort CMD_G2CS_TACTICAL_TRIAL_TARGET = 17306; //请求目标战术演练排行榜
        public const ushort CMD_G2CS_TACTICAL_TRIAL_BATTLE = 17307; //战术演练战斗数据获取
        public const ushort CMD_G2CS_TACTICAL_TRIAL_RESULT = 17308; //战术演练结算回传
        public const ushort CMD_G2CS_TACTICAL_TRIAL_CANCEL = 17309; //战术演练取消匹配
    }
}
