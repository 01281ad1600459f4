/*
 * Account record kept as dirty-tracked data. It exposes typed properties over string keys, takes
 * channel details from the index string, and caches parsed ID-card details. Create and Restore
 * pick the subclass for the channel through DoCreate, and the subclasses change the anti-addiction
 * flag and what the login export carries. Update clears the monthly charge and daily online
 * counters when the stored last update time falls in an earlier month or day.
 */
namespace ETModel
{
    public class User : DDirtyObject
    {
        /// <summary>
        /// Cached parse of IDCard, filled in the constructor and again whenever IDCard is set. Age,
        /// Gender and the base anti-addiction flag read it.
        /// </summary>
        protected IDCardInfo m_IDCardInfo;

        public long LastLoginTime
        {
            get => GetLong("login");
            set => SetLong("login", value);
        }    

        public long LastUpdateTime
        {
            get => GetLong("lutime");
            set => SetLong("lutime", value);
        }

        public long MonthlyCharge
        {
            get => GetLong("mcost");
            set => SetLong("mcost", value);
        }

        public int DailyOnline
        {
            get => GetInt("online");
            set => SetInt("online", value);
        }

        /// <summary>
        /// Online status is not stored data; it follows LoginDist, so any nonzero LoginDist counts
        /// as online.
        /// </summary>
        public bool IsOnline => LoginDist != 0;

        public long LoginPlayer { get; set; }
        public int LoginDist { get; set; }

        public int ClientType { get; set; }

        /// <summary>
        /// Compares now against LastUpdateTime through the game date manager. It only clears
        /// counters and does not write LastUpdateTime itself. Month and day are checked separately,
        /// so a new month that is also a new day clears both counters.
        /// </summary>
        public void Update(long now)
        {
            if (DateMgr.Game.IsSameMonth(now, LastUpdateTime) == false)
            {
                MonthlyCharge = 0;
            }
            if (DateMgr.Game.IsSameDay(now, LastUpdateTime) == false)
            {
                DailyOnline = 0;
            }
        }

        /// <summary>
        /// Builds a fresh DData holding the user id, the token, and the result of ExportForUser
        /// under "_user". Subclasses call this and then add their own keys.
        /// </summary>
        public virtual DData ExportForLogin()
        {
            DData data = new DData();
            data.Set(Fields.userId, UserId);
            data.Set(Fields.token, Token);
            data.Set("_user", ExportForUser());
            return data;
        }

        public virtual DData ExportForUser()
        {
            return DB;
        }

        public string Channel { get; protected set; }

        public GameChannel ChannelType { get; protected set; }

        public string Account { get; protected set; }

        public virtual string UserId => GetString(Fields.userId);

        public virtual string Media => GetString(Fields.media);

        public virtual int AppId => GetInt("appId");

        public virtual int ChannelId => GetInt("channelId");

        public virtual string OSType => GetString(Fields.os);

        public virtual string OSVersion => GetString(Fields.osVer);

        public virtual string DeviceId => GetString(Fields.deviceId);

        public virtual string DeviceModel => GetString(Fields.deviceModel);

        public virtual string Manufacturer => GetString(Fields.manufacturer);

        public virtual string UniqueId => GetString(Fields.uniqueId);

        public virtual string MacAddress => GetString(Fields.mac);

        public virtual string Imei => GetString(Fields.imei);

        public virtual bool IsSimulator => GetBoolean(Fields.simulator);

        public virtual string AdvertId => GetString(Fields.aid);

        public virtual bool IsLimitReview => GetBoolean(Fields.limitr);

        public virtual string Token
        { 
            get => GetString(Fields.token);
            set => SetString(Fields.token, value);
        }

        public virtual string Password
        {
            get => GetString(Fields.password);
            set => SetString(Fields.password, value);
        }

        public virtual long TokenTime
        {
            get => GetLong("tokent");
            set => SetLong("tokent", value);
        }

        /// <summary>
        /// Setting IDCard re-parses it at once, so Age, Gender, IsAdult and the base anti-addiction
        /// flag change with it.
        /// </summary>
        public virtual string IDCard
        {
            get => GetString(Fields.idCard);
            set { SetString(Fields.idCard, value); m_IDCardInfo = IDCardInfo.Parse(value); }
        }

        public virtual string Name
        {
            get => GetString(Fields.name);
            set => SetString(Fields.name, value);
        }

        public virtual string RealName
        {
            get => GetString(Fields.rname);
            set => SetString(Fields.rname, value);
        }

        /// <summary>
        /// Without parsed ID-card data, Age and Gender are 0, so IsAdult is false for such users.
        /// </summary>
        public virtual int Age => m_IDCardInfo != null ? m_IDCardInfo.Age : 0;

        public virtual int Gender => m_IDCardInfo != null ? m_IDCardInfo.Gender : 0;

        public virtual bool IsAdult => Age >= 18;

        public virtual bool IsAutiAddicationAuth => m_IDCardInfo != null;

        public virtual bool IsGuest => false;

        public string BanChatTips
        {
            get => GetString("b_chat");
            set => SetString("b_chat", value);
        }

        public long BanChatTime
        {
            get => GetLong("b_chatt");
            set => SetLong("b_chatt", value);
        }

        public string BlockTips
        {
            get => GetString("b_login");
            set => SetString("b_login", value);
        }

        public long BlockTime
        {
            get => GetLong("b_logint");
            set => SetLong("b_logint", value);
        }

        /// <summary>
        /// A BanChatTime of 0 means no ban, a negative value bans with no end, and a positive value
        /// bans until that time passes. For example, with Now at 1000, a time of 1500 is banned and
        /// 900 is not.
        /// </summary>
        public virtual bool IsBanChat
        {
            get 
            {
                long time = BanChatTime;
                return time != 0 && (time < 0 || time > DateMgr.Game.Now);
            }
        }



        /// <summary>
        /// Account and Channel are split out of the index string, and ChannelType is parsed from
        /// that Channel. ID-card info is parsed from stored data, so Age works right after loading.
        /// </summary>
        public User(string index, DData data, bool markAsDirty = false) : base(index, data, markAsDirty)
        {
            Account = ChannelHelper.GetAccount(index);
            Channel = ChannelHelper.GetChannel(index);
            ChannelType = ChannelHelper.Parse(Channel);
            m_IDCardInfo = IDCardInfo.Parse(IDCard);
        }

        /// <summary>
        /// Create formats a raw account for its channel before construction. Restore takes an
        /// already formatted game account and reads the channel back from it.
        /// </summary>
        public static User Create(string account, GameChannel channel, DData data, bool markAsDirty = false)
        {
            return DoCreate(channel, ChannelHelper.FormatAccount(account, channel), data, markAsDirty);
        }
        public static User Restore(string gameAccount, DData data, bool markAsDirty = false)
        {
            return DoCreate(ChannelHelper.GetChannelType(gameAccount), gameAccount, data, markAsDirty);
        }
        /// <summary>
        /// Maps each listed channel to its subclass: ZK uses UserRenmeDor, US uses UserLeiDian,
        /// ZeLiang uses ZeLiangMeng, and Custom_1 uses UserDorneTraQuick. Any other value gets a
        /// plain User.
        /// </summary>
        private static User DoCreate(GameChannel channel, string gameAccount, DData data, bool markAsDirty = false)
        {
            switch (channel)
            {
                case GameChannel.YS:
                    return new UserYS(gameAccount, data, markAsDirty);
                case GameChannel.DorneTra:
                    return new UserDorneTra(gameAccount, data, markAsDirty);
                case GameChannel.DorneTra2:
                    return new UserDorneTra2(gameAccount, data, markAsDirty);
                case GameChannel.Hive:
                    return new UserHive(gameAccount, data, markAsDirty);
                case GameChannel.ZK:
                    return new UserRenmeDor(gameAccount, data, markAsDirty);
                case GameChannel.US:
                    return new UserLeiDian(gameAccount, data, markAsDirty);
                case GameChannel.JP:
                    return new UserRenmeDorJapan(gameAccount, data, markAsDirty);
                case GameChannel.YouMeng:
                    return new UserYouMeng(gameAccount, data, markAsDirty);
                case GameChannel.ZeLiang:
                    return new ZeLiangMeng(gameAccount, data, markAsDirty);
                case GameChannel.Custom_1:
                    return new UserDorneTraQuick(gameAccount, data, markAsDirty); 
                default:
                    return new User(gameAccount, data, markAsDirty);
            }
        }
    }
}
