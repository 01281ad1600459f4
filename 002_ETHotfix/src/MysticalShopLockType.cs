/*
 * Four int lock kinds for mystical shop entries, from None (0) up to 3.
 */
namespace ETHotfix
{
    public class MysticalShopLockType
    {
        public const int None = 0;
        //通关章节是否达到指定章节及以后
        public const int Chapter = 1;
        //是否解锁觉醒星盘
        public const int IsLockAwaken = 2;
        //是否拥有储值秘匣
        public const int IsLockCharger = 3;
    }
}
