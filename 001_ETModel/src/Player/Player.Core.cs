namespace ETModel
{
    public partial class Player
    {
        /// <summary>
        /// The channel of the player's account.
        /// </summary>
        public GameChannel ChannelType => User?.ChannelType ?? default;

        /// <summary>
        /// What the review hides is hidden from the player: the server runs as a review server.
        /// </summary>
        public bool IsInReviewHide => App.IsInReview;
    }
}
