namespace ETModel
{
    /// <summary>
    /// The trial valley's nodes (made in the constructor, before any load).
    /// </summary>
    public partial class Role
    {
        public TrialNodeContainer TrialNodeContainer { get; private set; }
    }

    public partial class Player
    {
        public TrialNodeContainer TrialNodeContainer => Role.TrialNodeContainer;
    }
}
