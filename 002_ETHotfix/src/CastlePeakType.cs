namespace ETHotfix
{
    public class CastlePeakType
    {
        public const int Region1 = 1;//白银
        public const int Region2 = 2;//黄金
        public const int Region3 = 3;//铂金
        public const int Region4 = 4;//钻石
        public const int Region5 = 5;//星耀
        public const int Region6 = 6;//最强王者
        public const int Region7 = 7;//赛区王者 
        /// <summary>
        /// Same value as Region7. A switch cannot list both, because duplicate case labels do not
        /// compile.
        /// </summary>
        public const int ZoneRegion = 7;//赛区王者 
    }
}
