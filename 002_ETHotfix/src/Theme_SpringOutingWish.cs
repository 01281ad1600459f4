/*
 * A charge event marks the first config as selected. Selected rewards are mailed to the role and
 * then cleared, either on each step once the server is activated or at expiry. SelectBonus is a
 * bit set checked per config key, and DoExpireTaskBonus does both the mailing and the clearing.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Theme(nameof(Theme_SpringOutingWish))]
	public class Theme_SpringOutingWish : Theme_Expired
	{
		/// <summary>
		/// 签到玩家邮件标题Key
		/// </summary>
		public const string Mail_SpringOutingWishTittle = "Mail_SpringOutingWishTittle";
		/// <summary>
		/// 签到玩家邮件内容Key
		/// </summary>
		public const string Mail_SpringOutingWishContent = "Mail_SpringOutingWishContent";


		protected override void OnInitialized()
		{
			// Event 10002 carries a role and an int. OnDispose removes the same handler, so it
			// does not stay registered after the handler is disposed.
			Game.EventSystem.Register<Role, int>(10002, RoleRecordCharged);
		}

		protected override void OnDispose()
		{
			Game.EventSystem.UnRegister(10002, RoleRecordCharged);
		}

		protected override void OnStep(Role role, Theme theme)
		{
			if (IsServerActivated(theme))
			{
				DoExpireTaskBonus(role, theme, true);
			}
		}
		/// <summary>
		/// 特殊处理
		/// </summary>
		protected override void DoExpiredBonus(Role role, Theme theme, bool expired = true)
		{
			DoExpireTaskBonus(role, theme, expired);
		}
		/// <summary>
		/// 特殊处理
		/// </summary>
		protected override void DoExpireTaskBonus(Role role, Theme theme, bool expired = true)
		{
			var springOuting = theme as SpringOutingWish;
			if(springOuting.SelectBonus > 0)
			{
				List<BonusInfo> bonus = new();
				var configs = theme.GetConfigs();
				foreach (var kv in configs)
				{
					// Each config whose key's bit is set in SelectBonus adds its whole reward list
					// to the mail.
					if(BitsHelper.CheckBit(springOuting.SelectBonus,kv.Key))
					{
						bonus.AddRange(kv.Value.GetBonusInfos());
					}
				}
				var config = theme.GetConfig();
				// The mail goes to the theme's Domain.Guid, is dated at the start of the current
				// game day, and its attachment is labelled with the theme config's name.
				MailComponentSystem.Post(Mail.Personal.Create(Mail.Localize(Mail_SpringOutingWishTittle),
						Mail.Localize(Mail_SpringOutingWishContent)).SetAttach(bonus, config.Name).SetSendTime(DateMgr.Game.GetDayStartTime()),
						theme.Domain.Guid);
			}
			// The reset runs even when nothing was selected. Each selection is therefore mailed
			// only once.
			springOuting.SelectBonus = 0;
		}
		private void RoleRecordCharged(Role role, int amount)
		{
			var theme = role.GetTheme(ID) as SpringOutingWish;
			if (theme != null)
			{
				// Selects only the first config's Id; the charged amount is not used.
				theme.SetBonusSelect(theme.GetFirstConfig().Id, true);
			}
		}
	}
}
