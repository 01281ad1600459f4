namespace ETModel
{
    /// <summary>
    /// A game account is the login account and its channel's name joined by the last '@'
    /// ("12345@DorneTra"); an account without a channel part is of channel None.
    /// </summary>
    public static class ChannelHelper
    {
        private const char SEPARATOR = '@';

        public static string FormatAccount(string account, GameChannel channel)
        {
            return account + SEPARATOR + channel;
        }

        public static string GetAccount(string gameAccount)
        {
            int index = gameAccount.LastIndexOf(SEPARATOR);
            return index < 0 ? gameAccount : gameAccount.Substring(0, index);
        }

        public static string GetChannel(string gameAccount)
        {
            int index = gameAccount.LastIndexOf(SEPARATOR);
            return index < 0 ? string.Empty : gameAccount.Substring(index + 1);
        }

        /// <summary>
        /// The channel of a name or number; None when it names none.
        /// </summary>
        public static GameChannel Parse(string channel)
        {
            return System.Enum.TryParse(channel, out GameChannel result) ? result : GameChannel.None;
        }

        public static GameChannel GetChannelType(string gameAccount) => Parse(GetChannel(gameAccount));
    }
}
