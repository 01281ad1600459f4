namespace ETModel
{
    /// <summary>
    /// The world of this process (null until the game role makes it).
    /// </summary>
    public static class GameWorld
    {
        public static ServerDomain I;
    }
}
