/*
 * Loads the mail config rows and groups every row with a positive UnlockType by that type, sorted
 * by UnlockValue. CheckMails can then post each mail whose unlock value matches a value a player
 * has just reached. MailConfig rows fill their fields lazily through Initialize, turn their bonus
 * list into attachment data, and Export builds a mail record from those fields. The static
 * Instance is assigned in EndInit, after base loading has finished.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(4095)]
    public class MailConfigCategory : ACategory<MailConfig>
    {
        /// <summary>
        /// Maps an unlock type to its mails. Rows with UnlockType 0 or below are never added. Each
        /// list is sorted by UnlockValue when OnInitialized finishes.
        /// </summary>
        Dictionary<int, List<MailConfig>> m_UnlockMails;

        public static MailConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_UnlockMails = new Dictionary<int, List<MailConfig>>();
            // Reading UnlockType calls Initialize, so each row's fields are filled as it is
            // grouped.
            foreach (var config in dict.Values)
            {
                if (config.UnlockType > 0)
                {
                    var unlockType = config.UnlockType;
                    if (!m_UnlockMails.ContainsKey(unlockType))
                        m_UnlockMails[unlockType] = new List<MailConfig>();
                    m_UnlockMails[unlockType].Add(config);
                }
            }

            foreach (var mails in m_UnlockMails.Values)
            {
                // CheckMails stops at the first UnlockValue greater than the target, so it assumes
                // this sort leaves every list ascending by UnlockValue.
                mails.SortQ(UnlockSort);
            }
        }

        private ulong UnlockSort(MailConfig config)
        {
            ulong ret = 0;
            // The key holds only UnlockValue, in bits from 0 over a width of 30, so mails with
            // equal UnlockValue get equal keys.
            ret.SetSortValueBits(0, 30, config.UnlockValue);
            return ret;
        }

        /// <summary>
        /// Returns null rather than an empty list for an unknown type. The list returned is the
        /// shared one held by this category, so a caller that changes it changes the grouping.
        /// </summary>
        public List<MailConfig> GetUnlockMails(int unlockType)
        {
            if (m_UnlockMails.TryGetValue(unlockType, out var mails))
                return mails;

            return null;
        }

        /// <summary>
        /// Example: for a type whose values are 1, 3, 3, 5 and unlockValue 3, the loop skips 1,
        /// posts both mails with 3, and breaks at 5. An unknown type posts nothing.
        /// </summary>
        public void CheckMails(int unlockType, int unlockValue, string guid)
        {
            if (!m_UnlockMails.TryGetValue(unlockType, out var mails))
            {
                return;
            }

            for (int i = 0; i < mails.Count; i++)
            {
                var mail = mails[i];
                if (mail.UnlockValue == unlockValue)
                {
                    // Export builds a new record with the current send time on every call, and
                    // Mail.Personal.Import turns it into a mail addressed to guid.
                    MailComponentSystem.Post(Mail.Personal.Import(mail.Export()), guid);
                }
                else if (mail.UnlockValue > unlockValue)
                {
                    break;
                }
            }
        }

        public override System.Type ConfigType { get { return typeof(MailConfig); } }

        public override string ConfigFile { get { return "Cluster/Config/MailConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned only after base.EndInit returns, so it refers to a fully loaded
            // category.
            Instance = this;
        }
    }

    public class MailConfig : IConfig
    {
        /// <summary>
        /// Filled only in BuildBonus, and only when the bonus list is non-empty; otherwise it stays
        /// null and Export adds no attachment.
        /// </summary>
        protected DData[] Attach;

        protected string m_Title = default;
        /// <summary>
        /// Each property getter calls Initialize before returning its field, so reading any one of
        /// them fills all of them.
        /// </summary>
        public string Title { get { Initialize(); return m_Title; } protected set { m_Title = value; } }

        protected string m_Content = default;
        public string Content { get { Initialize(); return m_Content; } protected set { m_Content = value; } }

        protected string m_From = default;
        public string From { get { Initialize(); return m_From; } protected set { m_From = value; } }

        protected int m_UnlockType = default;
        public int UnlockType { get { Initialize(); return m_UnlockType; } protected set { m_UnlockType = value; } }

        protected int m_UnlockValue = default;
        public int UnlockValue { get { Initialize(); return m_UnlockValue; } protected set { m_UnlockValue = value; } }

        protected bool m_KeepSendTime = default;
        public bool KeepSendTime { get { Initialize(); return m_KeepSendTime; } protected set { m_KeepSendTime = value; } }

        protected bool m_RoleCreated = default;
        public bool RoleCreated { get { Initialize(); return m_RoleCreated; } protected set { m_RoleCreated = value; } }

        protected int m_RoleLevel = default;
        public int RoleLevel { get { Initialize(); return m_RoleLevel; } protected set { m_RoleLevel = value; } }

        protected int m_VipLevel = default;
        public int VipLevel { get { Initialize(); return m_VipLevel; } protected set { m_VipLevel = value; } }

        protected string m_BonusFrom = default;
        public string BonusFrom { get { Initialize(); return m_BonusFrom; } protected set { m_BonusFrom = value; } }

        protected int m_BonusId1 = default;
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        protected int m_BonusNum1 = default;
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        protected int m_BonusId2 = default;
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

        protected int m_BonusNum2 = default;
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

        protected int m_BonusId3 = default;
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

        protected int m_BonusNum3 = default;
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        protected int m_BonusId4 = default;
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }

        protected int m_BonusNum4 = default;
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }

        public MailConfig()
        {
            // Set in the constructor, before any Initialize or BuildBonus call can run.
            m_HasBonus = true;
        }

        /// <summary>
        /// Runs the base bonus build first, which fills m_BonusList, and then exports that list to
        /// Attach only if it holds at least one entry.
        /// </summary>
        protected override void BuildBonus()
        {
            base.BuildBonus();

            if (m_BonusList.Count > 0)
            {
                Attach = BonusInfo.Export(m_BonusList);
            }
        }

        public DData Export()
        {
            // Starts from a mail created through Mail.Everyone, then marks it BuyGift with the
            // current game time as its send time.
            var mail = Mail.Everyone.Create(Title, Content, From);
            mail.SetType(MailType.BuyGift).SetSendTime((long)DateMgr.Game.Now);

            if (Attach != null)
            {
                var bonusFrom = BonusFrom;
                // A null or empty BonusFrom is replaced by a fixed default sender name for the
                // attachment.
                if (string.IsNullOrEmpty(bonusFrom))
                    bonusFrom = "管理员";
                mail.SetAttach(Attach, bonusFrom);
            }

            // Each remaining option is applied only when its config field is set. A VipLevel or
            // RoleLevel of 0 or below adds no requirement.
            if (KeepSendTime)
                mail.KeepSendTime();

            if (RoleCreated)
                mail.CheckRoleCreated();

            if (VipLevel > 0)
                mail.SetVipLevel(VipLevel);

            if (RoleLevel > 0)
                mail.SetRoleLevel(RoleLevel);

            return mail.Export();
        }

        public override bool Initialize()
        {
            // Returns false without work when already initialized, so the lazy getters cost one
            // flag check after the first read.
            if (m_Initialized) return false;

            // Generated fields are filled before base.Initialize runs.
            InitializeGeneratedFields();

            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Title = QueryString("Title");
            m_Content = QueryString("Content");
            m_From = QueryString("From");
            m_UnlockType = QueryInt("UnlockType");
            m_UnlockValue = QueryInt("UnlockValue");
            m_KeepSendTime = QueryBoolean("KeepSendTime");
            m_RoleCreated = QueryBoolean("RoleCreated");
            m_RoleLevel = QueryInt("RoleLevel");
            m_VipLevel = QueryInt("VipLevel");
            m_BonusFrom = QueryString("BonusFrom");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
        }
    }
}
