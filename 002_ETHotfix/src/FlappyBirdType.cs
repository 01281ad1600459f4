namespace ETHotfix
{
    /// <summary>
    /// 飞扬小鸟
    /// </summary>
    public enum FlappyBirdType
    {
        /// <summary>
        /// Resource is zero, so an unset type reads as a resource.
        /// </summary>
        Resource = 0,
        Obstacle = 1,
    }

    
}
