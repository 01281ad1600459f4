/*
 * Holds one team tag row (name, image, unlock kind, disable flag), filled through Initialize when
 * a getter first runs, and decides whether a player may use the tag.
 */
namespace ETHotfix
{
    using System.Runtime.CompilerServices;

    public class TeamTagConfig : ETModel.IConfig
    {
        protected string m_TagName;
        protected string m_Image;
        protected int m_UnlockKind;
        protected bool m_Disable;

        public bool IsUnlocked(ETModel.Player player)
        {
            // An UnlockKind of zero or less opens the tag to everyone, even with a null player. A
            // positive kind needs a non-null player whose IsUnlock accepts that kind, so a null
            // player is refused.
            if (UnlockKind > 0)
            {
                if (player == null) { return false; }
                return player.IsUnlock(UnlockKind);
            }
            return true;
        }

        public string TagName
        {
            get { Initialize(); return m_TagName; }
            protected set { m_TagName = value; }
        }
        public string Image
        {
            get { Initialize(); return m_Image; }
            protected set { m_Image = value; }
        }
        public int UnlockKind
        {
            get { Initialize(); return m_UnlockKind; }
            protected set { m_UnlockKind = value; }
        }
        public bool Disable
        {
            get { Initialize(); return m_Disable; }
            protected set { m_Disable = value; }
        }

        public TeamTagConfig()
        {
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_TagName = base.QueryString("TagName");
            m_Image = base.QueryString("Image");
            m_UnlockKind = base.QueryInt("UnlockKind");
            m_Disable = base.QueryBoolean("Disable");
        }
    }
}
