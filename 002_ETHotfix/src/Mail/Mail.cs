using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A mail being written, in the stored form of MailData: Mail.Personal for one role,
    /// Mail.Everyone for a server-wide mail. Texts are localisation keys (Localize), shown by
    /// the client in its language.
    /// </summary>
    public class Mail
    {
        /// <summary>
        /// Makes the mails of one kind.
        /// </summary>
        public class Factory
        {
            public readonly bool IsPersonal;

            public Factory(bool isPersonal)
            {
                IsPersonal = isPersonal;
            }

            public Mail Create(string title, string content, string from = null)
            {
                Mail mail = new Mail(IsPersonal, new DData());
                mail.m_Data.SetString("title", title);
                mail.m_Data.SetString("content", content);
                if (from != null)
                    mail.m_Data.SetString("from", from);
                mail.m_Data.SetInt("t", MailType.Normal);
                mail.m_Data.SetLong("ct", DateMgr.Game.Now);
                return mail;
            }

            /// <summary>
            /// A mail from its exported form.
            /// </summary>
            public Mail Import(DData data)
            {
                return new Mail(IsPersonal, data.Clone());
            }
        }

        public static readonly Factory Personal = new Factory(true);

        public static readonly Factory Everyone = new Factory(false);

        private readonly DData m_Data;

        public readonly bool IsPersonal;

        private Mail(bool isPersonal, DData data)
        {
            IsPersonal = isPersonal;
            m_Data = data;
        }

        /// <summary>
        /// The text of a localisation key with its arguments, as the client resolves it:
        /// "key" or "key|arg1|arg2".
        /// </summary>
        public static string Localize(string key, params object[] args)
        {
            if (args == null || args.Length == 0)
                return key;
            return key + "|" + string.Join("|", args);
        }

        public Mail SetAttach(DData[] attach, string logFrom)
        {
            m_Data.Set("attach", attach);
            m_Data.SetString("log", logFrom);
            return this;
        }

        public Mail SetAttach(DData attach, string logFrom)
        {
            return SetAttach(new[] { attach }, logFrom);
        }

        public Mail SetAttach(BonusInfo bonus, string logFrom)
        {
            return SetAttach(bonus.Export(), logFrom);
        }

        public Mail SetAttach(IList<BonusInfo> bonus, string logFrom)
        {
            return SetAttach(BonusInfo.Export(bonus), logFrom);
        }

        public Mail SetSendTime(long time)
        {
            m_Data.SetLong("ct", time);
            return this;
        }

        /// <summary>
        /// Marks the mail as keeping its send time ("kst"), as MailConfig's KeepSendTime asks.
        /// </summary>
        public Mail KeepSendTime()
        {
            m_Data.SetBoolean("kst", true);
            return this;
        }

        public Mail SetType(int type)
        {
            m_Data.SetInt("t", type);
            return this;
        }

        public Mail SetImportant()
        {
            return SetType(MailType.Important);
        }

        /// <summary>
        /// Only roles created before the mail's send time get it.
        /// </summary>
        public Mail CheckRoleCreated()
        {
            m_Data.SetBoolean("rc", true);
            return this;
        }

        public Mail SetVipLevel(int level)
        {
            m_Data.SetInt("vip", level);
            return this;
        }

        public Mail SetRoleLevel(int level)
        {
            m_Data.SetInt("lv", level);
            return this;
        }

        public DData Export()
        {
            return m_Data.Clone();
        }
    }
}
