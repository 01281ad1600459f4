namespace ETModel
{
    public partial class PlayerProfile
    {
        /// <summary>
        /// The VoidClash lineups saved by boss (boss id → Shape and SlotInfos), restored when a
        /// challenge starts.
        /// </summary>
        public DData VoidClashTeam { get => GetData("vct"); set => SetData("vct", value); }
    }
}
