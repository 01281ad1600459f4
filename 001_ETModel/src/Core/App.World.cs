namespace ETModel
{
    public static partial class App
    {
        /// <summary>
        /// 开服天数: the game server's day since its open time (GameWorld), 1 on the open day; 0
        /// while there is no world or no open time.
        /// </summary>
        public static int GetOpenDays()
        {
            long openTime = (GameWorld.I as World)?.Game.OpenTime ?? 0;
            if (openTime == 0)
                return 0;
            return DateMgr.Game.GetDaySpan(openTime, DateMgr.Game.Now) + 1;
        }
    }
}
