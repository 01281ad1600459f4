using ETModel;
using System;

namespace ETHotfix
{
    /// <summary>
    /// 全局条件宏定义
    /// </summary>
    public static class VER
    {
        #region const "disable"
        /// <summary>
        /// 强制关闭（已迁移）
        /// </summary>
        public static readonly bool Disable = true;
        /// <summary>
        /// These are static readonly, not const, so branches on them are not folded at compile time
        /// and do not trigger unreachable-code warnings.
        /// </summary>
        public static readonly bool True = true;
        public static readonly bool False = false;
        #endregion

        #region 游戏环境
        /// <summary>
        /// 开启问卷调查
        /// </summary>
        public static bool EnableQuestion = true;

        /// <summary>
        /// 开启加入群聊
        /// </summary>
        public static bool EnableJoinQQ = true;

        /// <summary>
        /// 开启充值处理
        /// </summary>
        public static bool EnableCharge = true;

        /// <summary>
        /// 防止审核，关闭
        /// </summary>
        public static bool IsSupportZone = true;

        /// <summary>
        /// 禁止注册
        /// </summary>
        public static bool DisableRegister = false;

        public static bool EnableShowVoucher = true;
        public static bool UseVoucherAsCash = true;

        /// <summary>
        /// 是否支持退款 (禁用代金券退款)
        /// </summary>
        public static bool SupportRefund = false;
        public static bool UseChargedScore = false;
        public static bool UseVipFakeItem = false;

        public static bool HidePlayerGuid = false;

        /// <summary>
        /// 渠道号
        /// </summary>
        public static int Channel = 8;

        public static bool ShowDrawProp = true;
        public static bool EnableChargeRecord = true;
        public static bool EnableFishJunk = true;
        public static bool EnableFishAtlasAttrRate = true;
        public static bool HideFishBaitUnitPrice = true;

        /// <summary>
        /// A.http host: Config.cs
        /// </summary>
        public static bool IsMainLand = false;

        /// <summary>
        /// Case-insensitive match against the single tag "TDSHOOTER". Any other string, including
        /// null, gives false.
        /// </summary>
        public static bool Is(string version) => "TDSHOOTER".Equals(version, StringComparison.OrdinalIgnoreCase);

        public static string GetChannelStr()
        {
            // The four CMG channels all report as "DorneTra". Any other value uses its GameChannel
            // member name, or the bare number if Channel has no matching member.
            switch (VER.Channel)
            {
                case (int)GameChannel.CMG:
                case (int)GameChannel.CMG_Google:
                case (int)GameChannel.CMG_Quick:
                case (int)GameChannel.CMG_2:
                    return "DorneTra";
                default:
                    return ((GameChannel)VER.Channel).ToString();
            }
        }
        #endregion
    }
}
