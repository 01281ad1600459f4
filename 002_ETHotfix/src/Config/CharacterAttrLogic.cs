namespace ETHotfix
{
    public static partial class CharacterAttrLogic
    {
        /// <summary>
        /// Called once the tables are loaded (last step of ConfigComponent's load); the first
        /// commit shows nothing it binds, so it does nothing of its own.
        /// </summary>
        public static void Bind()
        {
        }
    }
}
