namespace ETHotfix
{
    /// <summary>
    /// 喇叭类型
    /// </summary>
    public enum HornTargetType
	{
		/// <summary>
		/// Zero is the default, so an unset target shows text without a horn.
		/// </summary>
		None	= 0,	//没有喇叭（只显示通知文本）
		Self	= 1,	//只本服显示
		Dist	= 2,	//全服显示
		Zone	= 3,	//区服连接（A/B/C/D)
		Area	= 4,	//区服连接(内外网）
	}

}
