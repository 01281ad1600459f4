using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A player in the game server: its account (User), its Role and the PlayerSession it plays
    /// through (none while it is offline). Extra messages gather during a request and go with its
    /// reply; Other holds values that live only while the player is loaded.
    /// </summary>
    public partial class Player : Entity
    {
        public Role Role;

        public User User;

        public PlayerSession Session;

        public readonly DData Other = new DData();

        private readonly List<DData> m_ExtraMessages = new List<DData>();

        /// <summary>
        /// True from the entry into the world to the leave.
        /// </summary>
        public bool IsLogined;

        public long Guid => Role.Guid;

        public int Level => Role.Level;

        public PlayerProfile Profile => Role.Profile;

        public RoleFigure Figure => Role.Figure;

        public DailyData Daily => Role.Daily;

        public PartExInfo PartExInfo => Role.PartExInfo;

        public AppellationContainer Appellation => Role.Appellation;

        public ThroneContainer Thrones => Role.Thrones;

        public AbyssInfo AbyssInfo => Role.AbyssInfo;

        public UnitContainer UnitContainer => Role.UnitContainer;

        public ShapeContainer ShapeContainer => Role.ShapeContainer;

        public LodeContainer Lodes => Role.Lodes;

        public ActivityContainer Activities => Role.Activities;

        public TeamContainer TeamContainer => Role.Teams;

        public long MaxPower => Role.MaxPower;

        public int TotalPassLevel => Role.TotalPassLevel;

        public bool IsConnected => Session != null && Session.IsConnected;

        /// <summary>
        /// The day of the role since it was created (1 on that day).
        /// </summary>
        public int CreateDay => DateMgr.Game.GetDaySpan(Role.Profile.CreateTime, DateMgr.Game.Now) + 1;

        public void Bind(PlayerSession session)
        {
            Session = session;
        }

        /// <summary>
        /// Only the session the player is bound to unbinds it (a replaced session leaves the new one).
        /// </summary>
        public void Unbind(PlayerSession session)
        {
            if (Session == session)
                Session = null;
        }

        /// <summary>
        /// Queues a message for the reply of the request under way: its type and arguments.
        /// </summary>
        public void AddExtraMessage(int type, params object[] args)
        {
            m_ExtraMessages.Add(new DData("t", type, "a", new List<object>(args)));
        }

        /// <summary>
        /// The messages queued during the request (null when none); the queue starts over.
        /// </summary>
        public DData[] EndProcess()
        {
            if (m_ExtraMessages.Count == 0)
                return null;
            DData[] messages = m_ExtraMessages.ToArray();
            m_ExtraMessages.Clear();
            return messages;
        }

        public void SendMessage(ushort msgId, DData data)
        {
            if (IsConnected)
                Session.SendMessage(msgId, data);
        }

        public override string ToString()
        {
            return Role?.ToString() ?? base.ToString();
        }
    }
}
