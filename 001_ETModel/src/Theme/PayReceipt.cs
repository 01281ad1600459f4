/*
 * Because this is a mutable struct, it is copied when passed by value; changes made during
 * shipping reach the caller only through ref.
 */
namespace ETModel
{
    /// <summary>
    /// 一次充值的回执：买的是活动里的哪一档（GiftId，0 为活动本身的升级），是否走邮件发放，
    /// 是否不弹获得界面（HideMagic），以及是否为模拟支付（IsFakePay）。按引用在发放流程里传递，发放时可改写。
    /// </summary>
    public struct PayReceipt
    {
        public int GiftId;

        public bool ShipViaMail;

        public bool HideMagic;

        public bool IsFakePay;
    }
}
