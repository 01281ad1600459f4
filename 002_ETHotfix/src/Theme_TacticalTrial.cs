/*
 * Keeps a role's tactical trial state consistent with config and with the role's units. On open
 * and on each step, once the trial is unlocked, it replaces a battle hero that is no longer
 * offered and refreshes the trial times. It also creates the trial teams, seeds the defense team
 * once from the player's team, and drops links to units the role no longer has.
 */
using ETModel;

namespace ETHotfix
{
	[Theme(ThemeType.TacticalTrial)]
	public class Theme_TacticalTrial : AThemeHandler
	{
		protected override void OnOpen(Role role, Theme theme)
		{
			// Nothing is refreshed while UnlockTime is zero or negative.
			if (((TacticalTrial)theme).UnlockTime > 0)
				RefreshRole(role, (TacticalTrial)theme);
		}

		protected override void OnStep(Role role, Theme theme)
		{
			if (((TacticalTrial)theme).UnlockTime > 0)
				RefreshRole(role, (TacticalTrial)theme);
		}

		public void RefreshRole(Role role, TacticalTrial trial)
		{
			TacticalTrialActivityConfig config = TacticalTrialConfig.GetActivity(trial.ID);
			if (config == null)
				return;

			int battleHero = trial.GetInt("battleHero");
			var boss = TacticalTrialConfig.GetBattleHeroes(config);
			// A battleHero of 0 is left alone. Any other hero not in the configured list is
			// replaced by the first listed one, and the linked unit, own-hero flag and system slot
			// are cleared, with linkInvalid set.
			if (battleHero != 0 && !ListHelper.Contains(boss, battleHero))
			{
				trial.SetInt("battleHero", boss[0]);
				trial.LinkedUnitId = null;
				trial.UseOwnHero = false;
				trial.SetInt("systemSlot", 0);
				trial.SetBoolean("linkInvalid", true);
			}

			bool tutorialComplete = TacticalTrialConfig.IsTutorialComplete(role.TacticalTrialInfo, config);
			TacticalTrialRules.RefreshTimes(trial, DateMgr.Game.Now,
				DateMgr.Game.GetDayStartTime(), DateMgr.Game.GetDayStartTime(trial.StartTime), tutorialComplete);

			if (trial.UnlockTime > 0 && role.GetTeam(TeamType.TacticalTrialHero) == null)
				role.Teams.Create((int)TeamType.TacticalTrialHero);

			// IsDefenseInitialized is set even when the role has no Player team, so the copy from
			// the player's team is attempted only once.
			if (trial.UnlockTime > 0 && !trial.IsDefenseInitialized)
			{
				TeamEns player = role.GetTeam(TeamType.Player);
				if (player != null)
				{
					TeamEns entry = role.GetTeam(TeamType.TacticalTrial) ?? role.Teams.Create((int)TeamType.TacticalTrial);
					entry.QuickTeam(player);
				}

				trial.IsDefenseInitialized = true;
			}

			// A link that does not parse as a long, or that names a unit the container no longer
			// holds, is cleared and flagged as invalid.
			if (!string.IsNullOrEmpty(trial.LinkedUnitId) && (!long.TryParse(trial.LinkedUnitId, out long uid) || role.UnitContainer.GetUnit(uid) == null))
			{
				trial.LinkedUnitId = null;
				trial.SetBoolean("linkInvalid", true);
			}
			// This runs after the battle hero may have been replaced, so it checks ownership of
			// the current hero.
			if (trial.UseOwnHero && role.GetUnitByClassId(TacticalTrialConfig.GetBattleHero(trial)) == null)
				trial.UseOwnHero = false;
		}
	}
}
