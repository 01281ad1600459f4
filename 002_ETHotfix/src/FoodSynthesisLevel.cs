namespace ETHotfix
{
    /// <summary>
    /// Levels start at 1. No 0 is defined.
    /// </summary>
    public class FoodSynthesisLevel
    {
        /// <summary> 初级煮食 </summary>
        public const int One = 1; 
        /// <summary> 高级煮食 </summary>
        public const int Two = 2;
        /// <summary> 高级煮食 </summary>
        public const int Three = 3;
    }
}
