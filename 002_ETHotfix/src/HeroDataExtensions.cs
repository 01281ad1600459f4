/*
 * Builds and maintains a hero's attribute data. Create takes a HeroData from the pool, attaches
 * the unit and a new character attribute set, fills group 30 with base values from the unit
 * config, and then seeds the power score from the configured attribute weights. Refresh rewrites
 * every base attribute in group 30, while RefreshGrowAttr overwrites the growth-scaled ones using
 * quality, level and level step. TryPreviewPartExPower rebuilds the hero and a role's groups
 * inside a throwaway pooled HeroData, applies replacement parts to it and reports the power before
 * and after.
 */
using System.Linq;

namespace ETHotfix
{
    public static class HeroDataExtensions
	{
		/// <summary>
		/// isPool is forwarded unchanged to Pool.Take, Attr.Init and HeroData.Init. The order
		/// matters: Refresh writes into Attr, so Attr must be created and initialised first, and
		/// InitPower links power to attributes only after Refresh has filled them.
		/// </summary>
		public static ETModel.HeroData Create(ETModel.UnitEns unitEns, bool isPool = false)
		{
			ETModel.HeroData heroData = ETModel.Pool<ETModel.HeroData>.Take(isPool);
			heroData.Unit = unitEns;
			heroData.Attr = CharacterAttrLogic.Create(heroData.Unit.Config());
			heroData.Attr.Init(isPool);
			heroData.Init(isPool);
			Refresh(heroData);
			InitPower(heroData);
			return heroData;
		}

		/// <summary>
		/// Rebinds Power to the unit's domain and IID, then gives Groups.Refresh a callback for
		/// group 30 that writes every base attribute. Attributes with no config field are written
		/// as zero, so each one still has an entry in the group.
		/// </summary>
		public static void Refresh(this ETModel.HeroData self)
		{
			RefreshAtkType(self);
			self.Power.Domain = ((ETModel.IRoleEntity)self.Unit).Domain;
			self.Power.UnitIId = self.Unit.IID;
			UnitConfig config = UnitConfigCategory.Instance.Get(self.Unit.UnitId);
			// isClose decides whether BodyWidth is added to AtkArea. For example, AtkArea 2 with
			// BodyWidth 0.5 gives 2.5 for a close unit and 2 for any other unit.
			bool isClose = self.Unit.Config().IsClose;
			self.Groups.Refresh(30L, (group) =>
			{
				SetEnsureGroupAttr(self, group, "Hp", (Fix64)config.Hp);
				SetEnsureGroupAttr(self, group, "Atn", (Fix64)config.Atn);
				SetEnsureGroupAttr(self, group, "Def", config.Def);
				SetEnsureGroupAttr(self, group, "Int", (Fix64)config.Int);
				SetEnsureGroupAttr(self, group, "Res", config.Res);
				SetEnsureGroupAttr(self, group, "Speed", config.Speed);
				SetEnsureGroupAttr(self, group, "AtkSpeed", config.AtkSpeed);
				// Crit is configured as a percentage, so a config value of 15 is stored as 0.15.
				SetEnsureGroupAttr(self, group, "Crit", Fix64.New(config.Crit / 100f));
				//close类型才使用内置角色半径
				SetEnsureGroupAttr(self, group, "AtkArea", config.AtkArea + (isClose ? self.Unit.Config().BodyWidth : (Fix64)0));
				SetEnsureGroupAttr(self, group, "AtkCount", (Fix64)config.AtkCount);
                SetEnsureGroupAttr(self, group, "AtkWave", (Fix64)config.AtkWave);
				SetEnsureGroupAttr(self, group, "SputArea", config.SputArea);
				SetEnsureGroupAttr(self, group, "SputDamage", config.SputDamage);
				SetEnsureGroupAttr(self, group, "HitSputArea", config.HitSputArea);
				SetEnsureGroupAttr(self, group, "HitSputDamage", config.HitSputDamage);
				SetEnsureGroupAttr(self, group, "HitValue", config.HitValue);
				SetEnsureGroupAttr(self, group, "DodgeValue", config.DodgeValue);
				// Block and BreakBlock are also scaled from percent by dividing by one hundred, so
				// 20 becomes 0.2.
				SetEnsureGroupAttr(self, group, "Block", config.Block / Fix64.hundred);
				SetEnsureGroupAttr(self, group, "BreakBlock", config.BreakBlock / Fix64.hundred);
				
				SetEnsureGroupAttr(self, group, "DamageReduce", (Fix64)0);
				SetEnsureGroupAttr(self, group, "AtnReduce", (Fix64)0);
				SetEnsureGroupAttr(self, group, "IntReduce", (Fix64)0);

				SetEnsureGroupAttr(self, group, "CritResist", (Fix64)0);
				SetEnsureGroupAttr(self, group, "CritDamage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "Damage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "ToAirDamage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "ToLandDamage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "BossDamage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "LadderDamage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "Cure", (Fix64)0);
				SetEnsureGroupAttr(self, group, "ShieldPercent", (Fix64)0);
				SetEnsureGroupAttr(self, group, "DefThrough", (Fix64)0);
				SetEnsureGroupAttr(self, group, "ResThrough", (Fix64)0);
				SetEnsureGroupAttr(self, group, "ToLandDamageReduce", (Fix64)0);
				SetEnsureGroupAttr(self, group, "ToAirDamageReduce", (Fix64)0);
				SetEnsureGroupAttr(self, group, "BossDamageDec", (Fix64)0);
				SetEnsureGroupAttr(self, group, "PlayerDamage", (Fix64)0);
				SetEnsureGroupAttr(self, group, "PlayerDamageDec", (Fix64)0);
                SetEnsureGroupAttr(self, group, "ToAbnormalDamage", (Fix64)0);
                SetEnsureGroupAttr(self, group, "AbnormalDamageReduce", (Fix64)0);
                SetEnsureGroupAttr(self, group, "SummonStrengthen", (Fix64)0);
				// Each spirit-power attribute in SpiritPowerAttrs also gets a zero base in the
				// group.
				foreach (string type in SpiritPowerAttrs)
				{
					SetEnsureGroupAttr(self, group, type, (Fix64)0);
				}
			});
			// Runs only after group 30 has been fully rewritten by the callback above.
			self.Unit.RefreshUnitAttr();
		}

		public static readonly string[] SpiritPowerAttrs = new string[] { "SummonerToDamage", "MageToDamage", "ArcherToDamage", "SupplyToDamage", "SummonerFromReduce", "MageFromReduce", "ArcherFromReduce", "SupplyFromReduce" };
		
		/// <summary>
		/// Puts the Atk power weight on the score that matches the attack type and zeroes the other
		/// score. For any AtkType other than Atn or Int, both scores keep their previous values.
		/// </summary>
		public static void RefreshAtkType(this ETModel.HeroData self)
		{
			var config = self.Unit.Config();
			var atkValue = AttrPowerConfigCategory.Instance.GetAttrPower("Atk");
			switch (config.AtkType)
			{
				case ETModel.AtkType.Atn:

					self.AtnScore.Value = atkValue;
                    self.IntScore.Value = (Fix64)0;
					break;
				case ETModel.AtkType.Int:
					self.AtnScore.Value = (Fix64)0;
					self.IntScore.Value = atkValue;
					break;
			}
		}

		/// <summary>
		/// Switches the hero to a different unit. It refreshes the existing CharacterAttr from the
		/// new config and then rewrites group 30 through Refresh.
		/// </summary>
		public static void RefreshData(this ETModel.HeroData self, ETModel.UnitEns unitEns)
		{
			self.Unit = unitEns;
			var attr = (self.Attr as ETModel.CharacterAttr);
			CharacterAttrLogic.RefreshData(attr, unitEns.Config());
			self.Refresh();
		}


		public static void Clear(this ETModel.HeroData self)
		{
			self.Groups.ClearAll();
		}

		/// <summary>
		/// Overwrites seven growth-scaled attributes in group 30 with values from GetConfigAttr.
		/// Attributes that only Refresh sets keep their values.
		/// </summary>
		public static void RefreshGrowAttr(this ETModel.HeroData self)
		{
			self.SetConfigAttr("Hp");
			self.SetConfigAttr("Atn");
			self.SetConfigAttr("Int");
			self.SetConfigAttr("Def");
			self.SetConfigAttr("Res");
			self.SetConfigAttr("HitValue");
			self.SetConfigAttr("DodgeValue");
		}

		static void SetConfigAttr(this ETModel.HeroData self, string type)
		{
			var value = self.GetConfigAttr(type);
			self.Groups.SetGroupValue(30L, type, value, true);
		}

		/// <summary>
		/// Combines four values through UnitHelper.GetConfigAttr: the base config value, the growth
		/// config value, a quality factor and a level factor. A linked unit (Link &gt; 0) takes its
		/// quality from the main unit. It takes level and step from the domain's resonance info if
		/// the main unit resonates, and from the main unit otherwise, and both are then clamped by
		/// this unit.
		/// </summary>
		static Fix64 GetConfigAttr(this ETModel.HeroData self, string type)
		{
			UnitConfig unitConfig = self.Unit.Config();
			var growConfig = UnitGrowConfigCategory.Instance.Get(unitConfig.GrowConfig);
			int quality = 0;
			int level = 1;
			// levelStep starts from the unit's own value. In the unlinked, non-resonating branch
			// it keeps that value, and only the level is replaced.
			int levelStep = self.Unit.LevelStep;
			if (self.Unit.Link > 0)
			{
				var mainUnit = ((ETModel.IRoleEntity)self.Unit).Domain.GetUnit(self.Unit.Link);
				quality = mainUnit.Quality;
				var isResonate = ((ETModel.IRoleEntity)self.Unit).Domain.IsResonate(mainUnit.IID);
				level = isResonate ? ((ETModel.IRoleEntity)self.Unit).Domain.ResonanceInfo.GetEffectiveUnitLevel() : mainUnit.Level;
				levelStep = isResonate ? ((ETModel.IRoleEntity)self.Unit).Domain.ResonanceInfo.GetEffectiveUnitLevelStep() : mainUnit.LevelStep;
				level = self.Unit.ClampInheritedLevel(level);
				levelStep = self.Unit.ClampInheritedLevelStep(levelStep);
			}
			else
			{
				quality = self.Unit.Quality;
				// An unlinked unit that resonates uses the clamped resonance level and step
				// instead of its own.
				if (((ETModel.IRoleEntity)self.Unit).Domain.IsResonate(self.Unit.IID))
				{
					level = self.Unit.ClampInheritedLevel(((ETModel.IRoleEntity)self.Unit).Domain.ResonanceInfo.GetEffectiveUnitLevel());
					levelStep = self.Unit.ClampInheritedLevelStep(((ETModel.IRoleEntity)self.Unit).Domain.ResonanceInfo.GetEffectiveUnitLevelStep());
				}
				else
				{
					level = self.Unit.Level;
				}
			}

			//品质给的加成
			var qualityFactor = ETModel.SingleComponent<UnitHelper>.Instance.GetQualityFactor(unitConfig.UnitType, unitConfig.Id, quality, type);
			//英雄配置给的原始属性
			var heroConfigValue = unitConfig.GetValue(type);
			//成长属性加成
			Fix64 growConfigValue = Fix64.zero;
			// If the growth config is missing, an error is logged and the growth value stays zero
			// instead of the call failing.
			if (growConfig != null)
			{
				growConfigValue = growConfig.GetValue(type);
			}
			else
			{
				ETModel.Log.Error($"{unitConfig.Id} 单位不存在GrowConfig配置，请检查！");
			}
			//升级系数
			var growFactor = ETModel.SingleComponent<UnitHelper>.Instance.GetGrowFactor(unitConfig.UnitType, level, levelStep, type, false);
			// A zero quality factor is replaced with one before the final calculation.
			if(qualityFactor==Fix64.zero)
            {
				qualityFactor = Fix64.one;
            }
			return ETModel.SingleComponent<UnitHelper>.Instance.GetConfigAttr(type, heroConfigValue, growConfigValue, qualityFactor, growFactor);
		}

		/// <summary>
		/// Always writes the value into the group. The group's PValue is pushed into Attr only when
		/// Attr.CheckAttr returns false for that attribute.
		/// </summary>
		static void SetEnsureGroupAttr(this ETModel.HeroData self, ETModel.AttrGroup group, string attr, Fix64 value)
		{
			group.SetAttr(attr, value);
			if (!self.Attr.CheckAttr(attr))
			{
				self.Attr.Refresh(attr, group.GetPValue(attr));
			}
		}

		/// <summary>
		/// Links power to each attribute listed for the unit type, using Item2 as its weight, and
		/// returns early if the list is null or empty. "Atk" registers both Int and Atn against the
		/// scores that RefreshAtkType set, and "Defend" adds nothing.
		/// </summary>
		static void InitPower(this ETModel.HeroData self)
		{
			var config = self.Unit.Config();
			var attrs = AttrPowerConfigCategory.Instance.GetAttrs(config.UnitType);
			if (attrs == null || attrs.Count <= 0) return;
			foreach (var value in attrs)
			{
				ETModel.BaseAttr attr = null;
				switch (value.Item1)
				{
					case "Defend":
						break;
					case "Atk":
						self.Power.RefreshPower(self.Attr.GetBaseAttr("Int"), self.IntScore);
						self.Power.RefreshPower(self.Attr.GetBaseAttr("Atn"), self.AtnScore);
						break;
					default:
						attr = self.Attr.GetBaseAttr(value.Item1);
						self.Power.RefreshPower(attr, value.Item2);
						break;
				}
			}

			// The JapanPower multiplier is applied only when CreatePowerFactor returns a factor.
			var powerJP = AttrPowerJPConfigCategory.Instance.CreatePowerFactor(self.Attr);
			if (powerJP != null)
			{
				self.Power.RefreshTimesPower(powerJP, "JapanPower");
			}
		}

        /// <summary>
        /// Returns false with both outputs at zero when the hero, its unit, its groups or
        /// roleGroups is null.
        /// </summary>
        public static bool TryPreviewPartExPower(
            this ETModel.HeroData self,
            ETModel.AttrGroups roleGroups,
            ETModel.DData replacementParts,
            out long before,
            out long after)
		{
			before = 0;
			after = 0;
			if (self?.Unit == null || self.Groups == null || roleGroups == null)
			{
				return false;
			}
            // All calculation happens on a separate pooled HeroData, so the live hero is not
            // modified. The finally block disposes it and the preview role groups on every exit
            // path.
            var preview = ETModel.Pool<ETModel.HeroData>.Take(false);
            ETModel.AttrGroups previewRoleGroups = null;
            try
            {
                preview.Unit = self.Unit;
                preview.Attr = CharacterAttrLogic.Create(self.Unit.Config());
                preview.Attr.Init(false);
                preview.Init(false);
                // The scores are copied so that the Atk weights match the live hero.
                preview.AtnScore.Value = self.AtnScore.Value;
                preview.IntScore.Value = self.IntScore.Value;
                CopyPartExPreviewGroups(self.Groups, preview.Groups);
                // The preview role groups push every attribute change into the preview Attr, so
                // changes from parts applied later reach the preview power.
                previewRoleGroups = ETModel.AttrGroups.Create((attr, value) => preview.Attr.Refresh(attr, value), false);
                CopyPartExPreviewGroups(roleGroups, previewRoleGroups);
                InitPower(preview);
                before = preview.Power.Power;
                // If the rebuilt power does not equal the live power, the copy has not reproduced
                // the hero's state. In that case the method returns false, with before holding the
                // preview value and after left at zero.
                if (before != self.Power.Power)
                {
                    return false;
                }

                // Replacement parts are applied only to the preview role groups, and after is read
                // from the resulting preview power.
                ExtTeamAttrHelper.RefreshPartAddtionAttr(previewRoleGroups, replacementParts);
                after = preview.Power.Power;
                return true;
            }
            finally
            {
                ((ETModel.Pool<ETModel.HeroData>)preview).Dispose();
                if (previewRoleGroups != null)
                {
                    ((ETModel.Pool<ETModel.AttrGroups>)previewRoleGroups).Dispose();
                }
            }
		}

        /// <summary>
        /// Copies every attribute of every source group, creating groups in destination where
        /// needed. Both the attribute and its PValue are set to the source value.
        /// </summary>
        private static void CopyPartExPreviewGroups(
            ETModel.AttrGroups source,
            ETModel.AttrGroups destination)
        {
            foreach (var valueGroup in source.Groups)
            {
                var group = destination.GetGroup(valueGroup.Key, true);
                foreach (var attr in valueGroup.Value.Attrs)
                {
                    group.SetAttr(attr.Key, attr.Value.Value);
                    group.GetPValue(attr.Key).Value = attr.Value.Value;
                }
            }
        }
	}
}
