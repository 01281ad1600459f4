namespace ETModel
{
    /// <summary>
    /// A quality grade as the model's callers name it (ETModel.Quality): the same grades and
    /// values as the hotfix's generated Quality, so the two convert by their number.
    /// </summary>
    public enum Quality
    {
        White = -1,
        Green = 0,
        Blue = 1,
        Purple = 2,
        Orange = 3,
        Red = 4,
        Gold = 5,
        Myth = 6,
        BluePlus = 11,
        Blue2 = 12,
        PurplePlus = 21,
        Purple2 = 22,
        Purple3 = 23,
        OrangePlus = 31,
        Orange2 = 32,
        Orange3 = 33,
        RedPlus = 41,
        Red2 = 42,
        Red3 = 43,
        Red4 = 44,
        GoldPlus = 51,
        Gold2 = 52,
        Gold3 = 53,
        Gold4 = 54,
        Myth1 = 61,
        Myth2 = 62,
        Myth3 = 63,
        Myth4 = 64,
        Myth5 = 65,
        Max = 66,
    }
}
