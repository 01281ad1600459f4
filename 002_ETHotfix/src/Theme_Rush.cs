/*
 * Links a rush theme to a shared ThemeRushModule. The module is fetched once at initialization and
 * started and stopped together with the theme. Its shared progress is copied into each role's
 * theme. On expiry, unclaimed base rewards and task rewards are paid out in a single batch. Task
 * rewards need the role's own progress to be positive, and DoBonusTask refuses a claim while it is
 * zero.
 */
using ETModel;

namespace ETHotfix
{
	[Theme("ThemeRush")]
	public class Theme_Rush : Theme_Expired
	{
		protected ThemeRushModule m_Module;

		protected override void OnInitialized()
		{
			// OnStart, OnStop, SyncModule and DoExpiredBonus all read m_Module, so they rely on
			// this lookup having run first.
			m_Module = ThemeComponentSystem.GetModule<ThemeRushModule>(SingleComponent<ThemeComponent>.Instance, "ThemeRush");
		}
		protected override void OnStart(TimeScheduler scheduler)
		{
			ThemeModuleSystem.Start(m_Module, this);
		}
		protected override void OnStop(TimeScheduler scheduler)
		{
			ThemeModuleSystem.Stop(m_Module, this);
		}
		protected override void SyncModule(Role role)
		{
			Theme theme = role.GetTheme(Index);
			if (theme != null)
			{
				// If the module has no working entry for this theme ID, nothing is copied and
				// ShareProgValue keeps its previous value.
				var working = m_Module.GetWorking(ID);
				if (working != null)
				{
					theme.ShareProgValue = working.ProgValue;
				}
			}
		}
		protected override void DoExpiredBonus(Role role, Theme theme, bool expired = true)
		{
			var bonusIf = BonusInfos.Create();
			//基础奖励
			int progValue = theme.ProgValue;
			int maxNo = theme.GetMaxNo();
			int unBonus = theme.FirstUnBonus(maxNo);
			if (unBonus > 0)
			{
				var configs = theme.GetConfigs();
				// Claims run upward from the first unclaimed number and stop at the first config
				// whose Cond exceeds progress. For example, progress 50 with conds 20, 40, 60
				// claims the first two and stops; later entries are never reached.
				for (int i = unBonus; i <= maxNo; i++)
				{
					ThemeConfig config = configs[i];
					if (progValue < config.Cond)
					{
						break;
					}
					theme.SetBonused(i);
					LogToDB(role, i, expired, false);
					bonusIf.Add(config.GetFinalBonusInfos());
				}
			}

			if (progValue > 0)
			{
				//任务奖励
				maxNo = theme.GetMaxTaskId();
				unBonus = theme.FirstUnBonusTask(maxNo);
				if (unBonus > 0)
				{
					// Task conditions are checked against the larger of the role's own progress
					// and the module's progress. For example, own 30 and module 80 compares
					// against 80.
					progValue = System.Math.Max(progValue, m_Module.GetProgress(theme));

					var configs = theme.GetTasks();
					for (int i = unBonus; i <= maxNo; i++)
					{
						ThemeTaskConfig taskConfig = configs[i];
						if (progValue < taskConfig.Cond)
						{
							break;
						}
						theme.SetTaskBonused(i);
						LogTask(role, i, expired, false);
						bonusIf.Add(taskConfig.GetBonusInfos());
					}
				}

			}
			// Base and task rewards go out in one SendBonus call, and nothing is sent when no
			// entry qualified.
			if(!bonusIf.IsEmpty)
			{
				SendBonus(role, theme, bonusIf.Export(), expired);
			}
		}
		public override string DoBonusTask(Role role, int task)
		{
			var theme = role.GetTheme(Index);
			if (theme == null)
			{
				return "Activity_Expired";
			}
			if (theme.ProgValue <= 0)
			{
				return "Activity_RushNone";
			}
			return base.DoBonusTask(role, task);
		}
	}
}
