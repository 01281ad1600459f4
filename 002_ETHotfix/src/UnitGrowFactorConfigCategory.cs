/*
 * Loads the growth factor table, folds per-row costs and stat values into running totals held on
 * the highest-ID row, and indexes rows by Level, then by LevelStep. The batch getters turn a start
 * row ID and a step count into a resource cost by subtracting two rows' totals. GetConfig,
 * GetLastConfig and GetNextConfig resolve a level and step to a row, falling back to another row
 * instead of returning null.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 英雄成长系数配置表
	/// </summary>
	[Config(OptionAttribute.Constant | OptionAttribute.Client)]
	public class UnitGrowFactorConfigCategory: ACategory<UnitGrowFactorConfig>
	{
		/// <summary>
		/// Maps Level to LevelStep to row and is filled in OnInitialized; a repeated (Level,
		/// LevelStep) pair makes Dictionary.Add throw.
		/// </summary>
		private Dictionary<int, Dictionary<int, UnitGrowFactorConfig>> m_Groups;
		public static UnitGrowFactorConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
			
			//计算总和进最大等级
			var maxConfig = this.Get(this.MaxId); 
			maxConfig.Init();
			m_Groups = new Dictionary<int, Dictionary<int, UnitGrowFactorConfig>>();
			dict.Foreach((key, value) =>
			{
				// Rows with a key above 1 add their stat columns to maxConfig's totals, including
				// maxConfig itself when its key is above 1; row 1 adds none.
				if (key > 1)
				{
					maxConfig.TotalHp += value.Hp;
					maxConfig.TotalAtn += value.Atn;
					maxConfig.TotalInt += value.Int;
					maxConfig.TotalDef += value.Def;
					maxConfig.TotalRes += value.Res;
					maxConfig.TotalHp2 += value.Hp2;
					maxConfig.TotalAtn2 += value.Atn2;
					maxConfig.TotalInt2 += value.Int2;
					maxConfig.TotalDef2 += value.Def2;
					maxConfig.TotalRes2 += value.Res2;
					maxConfig.TotalHitValue += value.HitValue;
					maxConfig.TotalDodgeValue += value.DodgeValue;
				}

				// Every row except maxConfig is passed maxConfig through Copy while the totals
				// hold only the rows visited before it, then adds its Gold, UnitExp and HeroDust.
				// maxConfig's own costs are never added.
				if (!ReferenceEquals(value, maxConfig))
				{
					value.Copy(maxConfig);
					maxConfig.TotalGold += value.Gold;
					maxConfig.TotalUnitExp += value.UnitExp;
					maxConfig.TotalHeroDust += value.HeroDust;
				}

				if (!m_Groups.TryGetValue(value.Level, out Dictionary<int, UnitGrowFactorConfig> list))
				{
					list = new Dictionary<int, UnitGrowFactorConfig>();
					m_Groups.Add(value.Level, list);
				}
				list.Add(value.LevelStep, value);
			});
		}

		private bool GetDisable(int lvId, int nextLvId)
		{
			// The range is disabled when the target ID is below the start ID or either ID is
			// absent from dict.
			if (nextLvId < lvId || !dict.ContainsKey(lvId) || !dict.ContainsKey(nextLvId))
			{
				return true;
			}

			return false;
		}
		
		#region 批量获取
		/// <summary>
		/// Example: lvId 10 and growLvId 3 give row 13's TotalGold minus row 10's. growLvId 0 gives
		/// 0, and a disabled range gives Int32.MaxValue.
		/// </summary>
		public int GetGold(int lvId, int growLvId)
        {
			if (growLvId == 0)
				return 0;
			
			int nextLvId = lvId + growLvId;
			if (GetDisable(lvId, nextLvId))
				return Int32.MaxValue;
			
			UnitGrowFactorConfig lvConfig = Get(lvId);
			UnitGrowFactorConfig nextConfig = Get(nextLvId);
			return (int) (nextConfig.TotalGold - lvConfig.TotalGold);
        }
        
		/// <summary>
		/// Follows the same rules as GetGold, applied to TotalUnitExp.
		/// </summary>
		public int GetUnitExp(int lvId, int growLvId)
        {
			if (growLvId == 0)
				return 0;
			
			int nextLvId = lvId + growLvId;
			if (GetDisable(lvId, nextLvId))
				return Int32.MaxValue;
			
			UnitGrowFactorConfig lvConfig = Get(lvId);
			UnitGrowFactorConfig nextConfig = Get(nextLvId);
			return (int) (nextConfig.TotalUnitExp - lvConfig.TotalUnitExp);
        }
        
		/// <summary>
		/// Follows the same rules as GetGold, applied to TotalHeroDust.
		/// </summary>
		public int GetHeroDust(int lvId, int growLvId)
        {
			if (growLvId == 0)
				return 0;
			
			int nextLvId = lvId + growLvId;
			if (GetDisable(lvId, nextLvId))
				return Int32.MaxValue;
			
			UnitGrowFactorConfig lvConfig = Get(lvId);
			UnitGrowFactorConfig nextConfig = Get(nextLvId);
			return (int) (nextConfig.TotalHeroDust - lvConfig.TotalHeroDust);
        }
		#endregion
		
		/// <summary>
		/// 获取为level，step对应的配置，如果不存在返回最大等级配置
		/// </summary>
		/// <param name="level"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public UnitGrowFactorConfig GetConfig(int level, int step)
		{
			UnitGrowFactorConfig config = m_Groups.Get(level, step);
			// When the lookup yields null and the level is below the maximum row's Level, it takes
			// its group's entry keyed Count - 1, or maxConfig when the level has no group, and
			// logs an error. A level at or above that Level returns maxConfig silently.
			if (config == null)
			{
				UnitGrowFactorConfig maxConfig = GetMax();
				if (level < maxConfig.Level)
				{
					if (m_Groups.TryGetValue(level, out Dictionary<int, UnitGrowFactorConfig> list))
					{
						config = list[list.Count - 1];
					}
					else
					{
						config = maxConfig;
					}
					
					Log.Error($"存在错误的等级：{level} {step},最终取等级{config.Level} {config.LevelStep}");
				}
				else
				{
					config = maxConfig;
				}
			}

			return config;
		}
		
		/// <summary>
		/// 获取为level，step对应的前一等级的配置，不存在返回1级配置
		/// </summary>
		/// <param name="level"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public UnitGrowFactorConfig GetLastConfig(int level, int step)
		{
			UnitGrowFactorConfig config = GetConfig(level, step);
			// Steps back by row ID, not by level, and falls back to row 1 when Get yields null.
			UnitGrowFactorConfig lastConfig = Get(config.Id - 1);
			if (lastConfig == null)
				return Get(1);

			return lastConfig;
		}
		
		/// <summary>
		/// 获取为level，step对应的下一配置，不存在返回最大等级配置
		/// </summary>
		/// <param name="level"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public UnitGrowFactorConfig GetNextConfig(int level, int step)
		{
			UnitGrowFactorConfig config = GetConfig(level, step);
			// Steps forward by row ID and falls back to GetMax() past the last row.
			UnitGrowFactorConfig nextConfig = Get(config.Id + 1);
			if (nextConfig == null)
				return GetMax();

			return nextConfig;
		}

		public int GetLevelGroupCount(int level)
		{
			// Returns the number of steps stored for a level, or 0 when the level has no rows.
			if (m_Groups.TryGetValue(level, out Dictionary<int, UnitGrowFactorConfig> dict))
				return dict.Count;

			return 0;
		}

		public override Type ConfigType
		{
			get { return typeof(UnitGrowFactorConfig); }
		}

		public override string ConfigFile
		{
			get { return "Unit/UnitGrowFactorConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
