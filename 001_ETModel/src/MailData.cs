/*
 * Defines mail categories and expiry rules, plus a mail record read from stored data: type, title,
 * content, attachments, sender and state bits. MailType computes expiry from the send time and
 * whether attachments exist, and MailData uses that for its timeout and remaining-time values.
 * Every Restore overload ends in the constructor with isDirty false.
 */
using System;
using MongoDB.Bson;

namespace ETModel
{
    public class MailType
    {
        public const int Normal = 0;
        public const int Important = 1;
        public const int Charge = 2;
        public const int Admin = 9;
        public const int BuyGift = 10;

        /// <summary>
        /// A negative now, which is the default, means the current game time. The mail expires once
        /// the elapsed time reaches the limit. For example, a mail sent at 1000 without attachments
        /// is expired at exactly 605800.
        /// </summary>
        public static bool IsExpired(MailData mail, long sendTime, long now = -1)
        {
            if (now < 0)
                now = DateMgr.Game.Now;
            return (now - sendTime) >= GetExpireTime(mail);
        }

        public static int GetExpireTime(MailData mail)
        {
            // The limit is thirty days of seconds (2592000) for mails with attachments and seven
            // days (604800) otherwise.
            return mail.HasAttach ? 30 * 24 * 60 * 60 : 7 * 24 * 60 * 60;
        }
    }

    public class MailData : DDirtyObject
    {
        /// <summary>
        /// State is a bit set: bit 1 marks the message read and bit 2 the attachment taken.
        /// ATTACH_READ is both bits together.
        /// </summary>
        private const int STATE_READ_MESSAGE = 1;
        private const int STATE_READ_ATTACH = 2;
        private const int ATTACH_READ = 3;  // 已读，领取

        public int IID { get; private set; }

        public int Type => GetInt("t");
        public string Title => GetString("title");
        public string Content => GetString("content");
        public DData[] Attach => GetDataArray("attach");
        public string LogFrom => GetString("log");

        public long CreateTime
        {
            get { return GetLong("ct"); }
            set { SetLong("ct", value); }
        }

        /// <summary>
        /// Falls back to "Mail_System" when no sender is stored.
        /// </summary>
        public string From => GetString("from") ?? "Mail_System";
        public int State
        {
            get { return GetInt("s"); }
            set { SetInt("s", value); }
        }

        public bool IsImportant => Type != MailType.Normal;
        public bool IsCharge => Type == MailType.Charge;
        public bool HasAttach => Attach != null;

        public bool IsRead => (State & STATE_READ_MESSAGE) != 0;
        /// <summary>
        /// A mail without attachments always counts as having its attachment read.
        /// </summary>
        public bool IsAttachRead => !HasAttach || (State & STATE_READ_ATTACH) != 0;
        public bool IsTimeout => MailType.IsExpired(this, CreateTime);
        /// <summary>
        /// Becomes negative once the mail has expired.
        /// </summary>
        public long LeftTime => CreateTime + MailType.GetExpireTime(this) - DateMgr.Game.Now;

        public void SetRead()
        {
            // A mail that carries attachments is not marked read here; only SetAttachRead sets its
            // read bits.
            if (HasAttach)
                return;
            State = State | STATE_READ_MESSAGE;
        }

        public void SetAttachRead()
        {
            // ORs in 3, so both the read bit and the attachment bit end up set.
            State = State | ATTACH_READ;
        }

        #region 充值邮件存储的额外字段
        public int Attrib
        {
            get { return GetInt("a"); }
            set { SetInt("a", value); }
        }

        public int RoleLevel
        {
            get { return GetInt("lv"); }
            set { SetInt("lv", value); }
        }

        public int VipLevel          // 充值得到VIP
        {
            get { return GetInt("vip"); }
            set { SetInt("vip", value); }
        }

        public int Channel
        {
            get { return GetInt("chn"); }
            set { SetInt("chn", value); }
        }

        public DData Charge
        {
            get
            {
                return GetData("pay");
            }
            set
            {
                SetData("pay", value);
            }
        }
        #endregion

        public static MailData Restore(DData data)
        {
            // Uses index "0", so the restored mail's IID is 0.
            return Restore(0.ToString(), data);
        }

        public static MailData Restore(long iid, string data)
        {
            return Restore(iid.ToString(), DData.FromRedis(data));
        }

        public static MailData Restore(string index, string data)
        {
            return Restore(index, DData.FromRedis(data));
        }

        public static MailData Restore(string index, DData data)
        {
            return new MailData(index, data);
        }

        public MailData(string index, DData db)
            : base(index, db, false)
        {
            // Convert.ToInt32 throws on a non-numeric index or one outside int range, so an iid
            // above int.MaxValue passed to Restore fails here.
            IID = Convert.ToInt32(index);
        }
    }
}
