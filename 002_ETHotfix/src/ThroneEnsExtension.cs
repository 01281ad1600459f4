/*
 * Extension methods that build a throne's attributes from level and star configs, looked up by its
 * quality, and query the unit slots it holds. AppendAttrs first adds a quarter of an injected
 * throne's values when Inject is positive, then the throne's own values. The Get variants wrap the
 * Append ones in a fresh dictionary.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static class ThroneEnsExtension
	{
		/// <summary>
		/// Refreshes the throne data of each unit in a positive slot; slots at 0 or below count as
		/// empty, and null Units does nothing.
		/// </summary>
		public static void RefreshThroneAttr(this ThroneEns self)
		{
			for(int i = 0; i < (self.Units?.Count ?? 0); ++i)
			{
				if(self.Units[i] > 0)
				{
					RoleExtension.GetUnit(self.Domain, self.Units[i]).RefreshThrone();
				}
			}
		}

		public static int GetUnitPos(this ThroneEns self, long unitIID)
		{
			// IndexOf gives -1 when the unit is not held.
			return self.Units.IndexOf(unitIID);
		}

		/// <summary>
		/// Null Units, or a list with no positive entry, counts as empty.
		/// </summary>
		public static bool CheckEmpty(this ThroneEns self)
		{
			if(self.Units == null)
			{
				return true;
			}
			foreach(var unit in self.Units)
			{
				if(unit > 0)
				{
					return false;
				}
			}
			return true;
		}

		public static ThroneConfig Config(this ThroneEns self)
		{
			return ThroneConfigCategory.Instance.Get(self.ClassId);
		}

		public static int GetQuality(this ThroneEns self)
		{
			return self.Config().Quality;
		}

		public static Dictionary<string, Fix64> GetAttrs(this ThroneEns self, ThroneEns injectThrone)
		{
			var ret = new Dictionary<string, Fix64>();
			self.AppendAttrs(injectThrone, ret);
			return ret;
		}

		public static void AppendAttrs(this ThroneEns self, ThroneEns injectThrone, Dictionary<string, Fix64> attrs)
		{
			self.AppendEnegyAttrs(injectThrone, attrs);

			int quality = self.Config().Quality;
			var starConfig = ThroneStarConfigCategory.Instance.GetConfig(quality, self.Star);
			var levelConfig = ThroneLevelConfigCategory.Instance.GetConfig(quality, self.Level);

			attrs.AddValue("Hp", levelConfig.Hp + starConfig.Hp);
			attrs.AddValue("Atk", levelConfig.Atk + starConfig.Atk);
			attrs.AddValue("Defend", levelConfig.Defend + starConfig.Defend);
			// DamageReduce and Damage are percentages divided by Fix64.hundred, so a combined 15
			// adds 0.15.
			attrs.AddValue("DamageReduce", (levelConfig.DamageReduce + starConfig.DamageReduce) / Fix64.hundred);
			if(starConfig.Damage > 0)
			{
				attrs.AddValue("Damage", starConfig.Damage / Fix64.hundred);
			}
		}

		public static Dictionary<string, Fix64> GetEnegyAttrs(this ThroneEns self, ThroneEns injectThrone)
		{
			var ret = new Dictionary<string, Fix64>();
			self.AppendEnegyAttrs(injectThrone, ret);
			return ret;
		}

		static void AppendEnegyAttrs(this ThroneEns self, ThroneEns injectThrone, Dictionary<string, Fix64> attrs)
		{
			if(self.Inject <= 0 || injectThrone == null)
				return;
			// The injected throne adds a quarter of its own level and star values, looked up by
			// its own quality; Hp 400 + 200 adds 150.
			Fix64 coef = 0.25f;
			var quality = injectThrone.Config().Quality;
			var levelConfig = ThroneLevelConfigCategory.Instance.GetConfig(quality, injectThrone.Level);
			var starConfig = ThroneStarConfigCategory.Instance.GetConfig(quality, injectThrone.Star);
			attrs.AddValue("Hp", (levelConfig.Hp + starConfig.Hp) * coef);
			attrs.AddValue("Atk", (levelConfig.Atk + starConfig.Atk) * coef);
			attrs.AddValue("Defend", (levelConfig.Defend + starConfig.Defend) * coef);
			attrs.AddValue("DamageReduce", (levelConfig.DamageReduce + starConfig.DamageReduce) / Fix64.hundred * coef);
			if(starConfig.Damage > 0)
			{
				attrs.AddValue("Damage", starConfig.Damage / Fix64.hundred * coef);
			}
		}

	}
}
