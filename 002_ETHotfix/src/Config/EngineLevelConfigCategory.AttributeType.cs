namespace ETHotfix
{
    public partial class EngineLevelConfigCategory
    {
        /// <summary>
        /// What an engine level row's Attr column raises (GetAddition sums the rows by it, in this
        /// order). Inside the table it stands before the attribute-source codes of the same name
        /// (ETHotfix.AttributeType). No EngineLevelConfig data ships.
        /// </summary>
        public enum AttributeType
        {
            Atn = 1,
            Hp = 2,
            Def = 3,
            Res = 4,
            PracticeSpeed = 5,
        }
    }
}
