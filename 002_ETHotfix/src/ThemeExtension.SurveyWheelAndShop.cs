/*
 * Extension methods over activity ("theme") state that cover the region survey, the Valentine
 * question, the wheel and generic shop or progress queries. For the survey, GenerateSurveyTask
 * validates the configured task pool and turns it into weights. It draws one task through
 * SelectRegionSurveyWeightedIndex with a RandomX ticket, then calls DrawSurveyClue, which avoids
 * repeating the clue of the region's current task. PreviewRegionSurvey checks the formation,
 * collects hero and shape bonuses from GetSurveyGrowthBonus and clue progress from
 * GetSurveyClueProgress, and passes them to CalculateRegionSurveyReward. Settlement filters tasks
 * with GetRegionSurveyClosingTasks and merges their rewards in BuildRegionSurveyPayout. Survey
 * methods log failures and return null or -1 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		/// <summary>
		/// Returns -1 when no refresh policy exists for the given day; otherwise the price comes
		/// from the policy, the fixed argument 3 and the common price table.
		/// </summary>
		public static int GetRegionSurveyRefreshPrice(this ThemeRegionSurvey survey, int today)
		{
			RegionSurveyRefreshData policy = survey.GetSurveyRefresh(today);
			return policy == null ? -1 : policy.GetPrice(3, CommonConfig.RegionSurveyRefreshPrices);
		}

		/// <summary>
		/// Returns null for a non-positive now or a missing task list, and an empty list once the
		/// survey is closed. Otherwise it keeps only tasks that are Running or Finished at the
		/// cutoff.
		/// </summary>
		public static List<RegionSurveyTaskData> GetRegionSurveyClosingTasks(this ThemeRegionSurvey survey, long now)
		{
			if (now <= 0) { Log.Error("区域调查参数无效：now"); return null; }
			var tasks = new List<RegionSurveyTaskData>();
			if (survey.SurveyClosed) return tasks;
			// Task state is judged no later than the event end. For example, with now = 1000 and
			// EndTime = 800 the states are evaluated at 800; an EndTime of 0 means now is used.
			var cutoff = survey.EndTime > 0 ? Math.Min(now, survey.EndTime) : now;
			var all = survey.GetSurveyTasks();
			if (all == null) return null;
			foreach (var task in all)
				if (task.GetState(cutoff) is RegionSurveyTaskState.Running or RegionSurveyTaskState.Finished) tasks.Add(task);
			return tasks;
		}

		/// <summary>
		/// All-or-nothing merge of task rewards into a flat array of item id and amount pairs,
		/// sorted by item id. A task counts if it is Finished at the cutoff, or if completeRunning
		/// is set and its stored state is Running. Any null task, missing reward, other state or
		/// repeated InstanceId rejects the whole batch with null.
		/// </summary>
		public static int[] BuildRegionSurveyPayout(List<RegionSurveyTaskData> tasks, long cutoff, bool completeRunning = false)
		{
			if (tasks == null) { Log.Error("区域调查参数无效：tasks"); return null; }
			if (cutoff <= 0) { Log.Error("区域调查参数无效：cutoff"); return null; }
			var totals = new SortedDictionary<int, long>();
			var instances = new HashSet<long>();
			foreach (var task in tasks)
			{
				if (task == null || task.Reward == null || (task.GetState(cutoff) != RegionSurveyTaskState.Finished && (!completeRunning || task.StoredState != RegionSurveyTaskState.Running)) || !instances.Add(task.InstanceId)) { Log.Error("调查结算任务状态不符合当前结算方式、奖励缺失或实例重复。"); return null; }
				var items = task.Reward.ItemIds;
				var amounts = task.Reward.FinalAmounts;
				for (int i = 0; i < items.Length; i++)
				{
					totals.TryGetValue(items[i], out var current);
					// Keeps each running total at or below int.MaxValue so the cast when building
					// the array keeps the value. For example, current = 2147483000 plus 1000 fails
					// because 1000 > 647.
					if (amounts[i] > (long)int.MaxValue - current) { Log.Error("区域调查结算奖励数量溢出。"); return null; }
					totals[items[i]] = current + amounts[i];
				}
			}
			// Two slots per distinct item. Totals {5: 10, 2: 3} produce [2, 3, 5, 10] because the
			// SortedDictionary enumerates keys in ascending order.
			var awards = new int[totals.Count * 2];
			int index = 0;
			foreach (var entry in totals)
			{
				awards[index++] = entry.Key;
				awards[index++] = (int)entry.Value;
			}
			return awards;
		}

		/// <summary>
		/// Maps a ticket in 0..total-1 onto cumulative weights, so a zero-weight entry is never
		/// chosen. Example: weights {3, 0, 5} with ticket 4 gives 4 ≥ 3 → 1, then 1 ≥ 0 → 1, then 1
		/// &lt; 5 → index 2. The total is summed as a long so large int weights cannot wrap.
		/// </summary>
		public static int SelectRegionSurveyWeightedIndex(int[] weights, long ticket)
		{
			if (weights == null || weights.Length == 0) { Log.Error("区域调查任务池不能为空。"); return -1; }
			long total = 0;
			foreach (var weight in weights)
			{
				if (weight < 0) { Log.Error("区域调查参数无效：weights"); return -1; }
				total += weight;
			}
			if (total == 0 || ticket < 0 || ticket >= total) { Log.Error("随机票据必须落在有效总权重内。"); return -1; }
			for (int i = 0; i < weights.Length; i++)
			{
				if (ticket < weights[i]) return i;
				ticket -= weights[i];
			}
			Log.Error("区域调查权重抽样失败。");
			return -1;
		}

		public static ThemeRegionSurveyAreaConfig[] GetSurveyAreas(this ThemeRegionSurvey survey)
		{
			if (survey == null) { Log.Error("区域调查活动数据缺失。"); return null; }
			return ThemeRegionSurveyAreaConfigCategory.Instance.GetSurveyAreas(survey.ID);
		}

		/// <summary>
		/// Same as the five-argument overload with a minimum star of 1.
		/// </summary>
		public static RegionSurveyTaskData GenerateSurveyTask(this ThemeRegionSurvey survey, int region, long instance, int day)
		{
			return GenerateSurveyTask(survey, region, instance, day, 1);
		}

		/// <summary>
		/// Picks a task config from the region area's pool by weight, ignoring tasks below
		/// minimumStar, and wraps it with a fresh clue into a Ready task for the given instance and
		/// day. Returns null when the area, the pool, any config or the clue draw is invalid.
		/// </summary>
		public static RegionSurveyTaskData GenerateSurveyTask(this ThemeRegionSurvey survey, int region, long instance, int day, int minimumStar)
		{
			var areas = GetSurveyAreas(survey);
			if (areas == null) return null;
			ThemeRegionSurveyAreaConfig area = null;
			foreach (var candidate in areas) if (candidate.Id == region) { area = candidate; break; }
			if (area == null) { Log.Error("区域调查区域配置不存在：" + region); return null; }
			var candidates = new List<ThemeRegionSurveyTaskConfig>();
			foreach (var task in ThemeRegionSurveyTaskConfigCategory.Instance.Values)
			{
				if (task.Pool != area.TaskPool) continue;
				// Insertion keeps candidates ordered by ascending Id, so the weight array lines up
				// with a fixed order whatever order the category enumerates in.
				int position = candidates.Count;
				while (position > 0 && candidates[position - 1].Id > task.Id) position--;
				candidates.Insert(position, task);
			}
			int totalWeight = 0;
			foreach (var task in candidates)
			{
				// Every candidate is validated, including those filtered out by minimumStar. A
				// single malformed config, or a Duration other than 3600, rejects the whole pool.
				if (task.Weight < 0 || task.Star < 1 || task.Star > 5 || task.Duration != 3600 || task.ItemIds == null || task.Amounts == null || task.ItemIds.Length == 0 || task.ItemIds.Length != task.Amounts.Length) { Log.Error("区域调查任务配置不完整。"); return null; }
				for (int i = 0; i < task.ItemIds.Length; i++) if (ItemConfigCategory.Instance.Get(task.ItemIds[i]) == null || task.Amounts[i] <= 0) { Log.Error("区域调查奖励配置无效。"); return null; }
				// A star below minimumStar contributes weight 0. The same rule fills the weights
				// array below, so totalWeight equals that array's sum.
				int effective = task.Star < minimumStar ? 0 : task.Weight;
				if (effective > int.MaxValue - totalWeight) { Log.Error("区域调查任务权重总和溢出。"); return null; }
				totalWeight += effective;
			}
			if (totalWeight <= 0) { Log.Error("区域调查任务池为空。"); return null; }
			var weights = new int[candidates.Count];
			for (int i = 0; i < candidates.Count; i++) weights[i] = candidates[i].Star < minimumStar ? 0 : candidates[i].Weight;
			// The ticket is checked again by the sampler, which rejects anything outside
			// 0..totalWeight-1.
			int selected = SelectRegionSurveyWeightedIndex(weights, RandomX.I.Next(totalWeight));
			if (selected < 0) return null;
			var config = candidates[selected];
			var current = survey.GetSurveyTasks();
			if (current == null) return null;
			// Stays 0 when the region has no current task, and no pool entry matches 0, so nothing
			// is excluded.
			int previousClue = 0;
			foreach (var previousTask in current)
				if (previousTask.RegionId == region) { previousClue = previousTask.ClueConfigId; break; }
			int clue = DrawSurveyClue(config, previousClue);
			return clue <= 0 ? null : RegionSurveyTaskData.CreateReady(region, instance, config.Id, clue, config.Star, day);
		}

		/// <summary>
		/// Returns the task's fixed ClueId when it has no clue pool. Otherwise it draws from the
		/// pool by clue weight, excluding the previous clue when other weight remains. Example:
		/// pool {A w2, B w3} with previous A gives total 5 &gt; 2, so weights become {0, 3} and B
		/// is always drawn. With {A w4, B w0} the total 4 is not greater than 4, so A may repeat.
		/// </summary>
		private static int DrawSurveyClue(ThemeRegionSurveyTaskConfig task, int previous)
		{
			var pool = task.CluePool;
			if (pool == null || pool.Length == 0)
			{
				if (ThemeRegionSurveyClueConfigCategory.Instance.Get(task.ClueId) == null) { Log.Error("区域调查任务缺少线索。"); return -1; }
				return task.ClueId;
			}
			var weights = new int[pool.Length];
			int total = 0;
			int previousIndex = -1;
			for (int i = 0; i < pool.Length; i++)
			{
				var clue = ThemeRegionSurveyClueConfigCategory.Instance.Get(pool[i]);
				// Array.IndexOf finds the first occurrence, so any later repeat of an id has
				// duplicate != i and fails.
				int duplicate = Array.IndexOf(pool, pool[i]);
				if (clue == null || duplicate != i) { Log.Error("区域调查候选线索不存在或重复。"); return -1; }
				int weight = clue.Weight;
				if (weight < 0) { Log.Error("区域调查线索权重不能为负。"); return -1; }
				weights[i] = weight;
				if (weight > int.MaxValue - total) { Log.Error("区域调查线索权重总和溢出。"); return -1; }
				total += weight;
				if (pool[i] == previous) previousIndex = i;
			}
			if (previousIndex >= 0 && total > weights[previousIndex])
			{
				total -= weights[previousIndex];
				weights[previousIndex] = 0;
			}
			if (total <= 0) { Log.Error("区域调查线索池没有可抽取的线索。"); return -1; }
			int selected = SelectRegionSurveyWeightedIndex(weights, RandomX.I.Next(total));
			return selected < 0 ? -1 : pool[selected];
		}

		/// <summary>
		/// Counts how far a four-slot lineup meets the clue condition, capped at NeedCount. Empty
		/// slots (≤ 0) and units the role does not own are skipped. Types 1–6 count matching
		/// heroes. Type 7 counts distinct jobs and type 8 distinct races. Type 9 takes the largest
		/// same-race count, and type 10 takes up to two physical plus up to two magic attackers.
		/// </summary>
		public static int GetSurveyClueProgress(this Role role, ThemeRegionSurveyClueConfig clue, long[] heroes)
		{
			if (role == null || clue == null || heroes == null || heroes.Length != 4 || clue.CondType < 1 || clue.CondType > 10) { Log.Error("区域调查线索或预览阵容无效。"); return -1; }
			var grid = new int[4];
			int progress = 0, offense = 0, defense = 0, maximumGroup = 0;
			for (int i = 0; i < heroes.Length; i++)
			{
				if (heroes[i] <= 0) continue;
				var unit = role.GetUnit(heroes[i]);
				if (unit == null) continue;
				var config = unit.Config();
				switch (clue.CondType)
				{
					case 1: if ((int)config.UnitJob == clue.CondValue) progress++; break;
					case 2: if ((int)config.GetUnitQuality() >= clue.CondValue) progress++; break;
					case 3: if (unit.Quality >= clue.CondValue) progress++; break;
					case 4: if ((int)config.UnitRace == clue.CondValue) progress++; break;
					case 5: if (unit.UnitId == clue.CondValue) progress++; break;
					case 6: if ((int)config.AtkType == clue.CondValue) progress++; break;
					case 7:
					case 8:
					case 9:
						// Only type 7 groups by job; types 8 and 9 both group by race. A group
						// value of 0 is ignored.
						int group = clue.CondType == 7 ? (int)config.UnitJob : (int)config.UnitRace;
						if (group != 0)
						{
							grid[i] = group;
							int count = 1;
							// Counts earlier slots in the same group, so count == 1 marks a first
							// occurrence. Example: races {1, 1, 2, 0} give progress 2 (distinct
							// groups) and maximumGroup 2.
							for (int j = 0; j < i; j++) if (grid[j] == group) count++;
							if (count == 1) progress++;
							maximumGroup = Math.Max(maximumGroup, count);
						}
						break;
					case 10:
						if (config.AtkType == AtkType.Physic) offense++;
						if (config.AtkType == AtkType.Magic) defense++;
						break;
					default: Log.Error("区域调查线索类型无效。"); return -1;
				}
			}
			// Type 10 tops out at 4, for example three physical and one magic give 2 + 1 = 3.
			int result = clue.CondType == 10 ? Math.Min(offense, 2) + Math.Min(defense, 2) : clue.CondType == 9 ? maximumGroup : progress;
			return Math.Min(result, clue.NeedCount);
		}

		/// <summary>
		/// Validates that the task is the survey's current task for its region (same InstanceId)
		/// and that the lineup and shape are usable. It then returns the reward the task would pay.
		/// allowIncomplete accepts empty slots (0) but still rejects negative or repeated ids;
		/// otherwise RegionSurveyTaskData.ValidateFormation decides. The clue bonus applies only
		/// when progress reaches NeedCount.
		/// </summary>
		public static RegionSurveyRewardSnapshot PreviewRegionSurvey(this Role role, ThemeRegionSurvey survey, RegionSurveyTaskData task, long[] heroes, int shape, bool allowIncomplete = false)
		{
			if (role != null && survey != null && !survey.SurveyClosed && task != null && survey.GetSurveyTask(task.RegionId)?.InstanceId == task.InstanceId) { }
			else { Log.Error("区域调查任务不属于当前活动。"); return null; }
			if (allowIncomplete)
			{
				if (heroes == null || heroes.Length != 4 || shape < 0) { Log.Error("区域调查预览阵容无效。"); return null; }
				for (int i = 0; i < heroes.Length; i++)
				{
					if (heroes[i] < 0) { Log.Error("区域调查预览阵容无效。"); return null; }
					if (heroes[i] == 0) continue;
					for (int j = 0; j < i; j++) if (heroes[j] == heroes[i]) { Log.Error("区域调查预览阵容无效。"); return null; }
				}
			}
			else if (!RegionSurveyTaskData.ValidateFormation(heroes, shape)) return null;
			var clue = ThemeRegionSurveyClueConfigCategory.Instance.Get(task.ClueConfigId);
			var config = ThemeRegionSurveyTaskConfigCategory.Instance.Get(task.TaskConfigId);
			if (clue == null || config == null) { Log.Error("区域调查配置缺失。"); return null; }
			var heroBonuses = new int[heroes.Length];
			for (int i = 0; i < heroes.Length; i++)
			{
				if (allowIncomplete && heroes[i] == 0) continue;
				var unit = role.GetUnit(heroes[i]);
				if (unit == null || !unit.IsHero() || role.IsUnitAssign(heroes[i])) { Log.Error("英雄不存在或已被本活动派遣。"); return null; }
				// Earlier non-zero slots already passed the unit check in previous iterations, so
				// their GetUnit result is used directly. This rejects two different unit instances
				// of the same hero.
				for (int j = 0; j < i; j++) if (heroes[j] != 0 && role.GetUnit(heroes[j]).UnitId == unit.UnitId) { Log.Error("区域调查队伍不能派遣相同英雄。"); return null; }
				heroBonuses[i] = GetSurveyHeroBonus(unit);
				if (heroBonuses[i] < 0) return null;
			}
			int progress = GetSurveyClueProgress(role, clue, heroes);
			if (progress < 0) return null;
			int shapeBonus = 0;
			// Shape 0 means no shape. Shape id 100 is accepted without being owned, and then gets
			// the level-0 bonus.
			if (shape > 0)
			{
				var owned = role.ShapeContainer.Get(shape);
				var shapeConfig = ShapesConfigCategory.Instance.Get(shape);
				if (shapeConfig == null || (owned == null && shape != 100) || IsRegionSurveyShapeOccupied(role, shape)) { Log.Error("形态未解锁或已被调查派遣。"); return null; }
				shapeBonus = GetSurveyShapeBonus(shapeConfig, owned);
				if (shapeBonus < 0) return null;
			}
			return CalculateRegionSurveyReward(config.ItemIds, config.Amounts, heroBonuses, shapeBonus, progress >= clue.NeedCount ? clue.BonusPercent : 0, GetRegionSurveyPrivilegeBonus(survey));
		}

		/// <summary>
		/// Hero bonus uses target type 1, the config quality, the star derived from the unit's
		/// Quality, and LevelStep as tier.
		/// </summary>
		public static int GetSurveyHeroBonus(UnitEns unit)
		{
			if (unit == null || unit.Config() == null) { Log.Error("区域调查英雄配置缺失。"); return -1; }
			int star = SingleComponent<CollectionUtil>.Instance.GetHeroQualityStar(unit.Quality);
			return GetSurveyGrowthBonus(1, (int)unit.Config().GetUnitQuality(), star, unit.LevelStep);
		}

		/// <summary>
		/// Shape bonus uses target type 2, with the owned star as both star and tier, or 0 when the
		/// shape is not owned.
		/// </summary>
		public static int GetSurveyShapeBonus(ShapesConfig config, ShapeEns owned)
		{
			if (config == null) { Log.Error("区域调查形态配置缺失。"); return -1; }
			int level = owned?.Star ?? 0;
			return GetSurveyGrowthBonus(2, config.Quality, level, level);
		}

		/// <summary>
		/// Checks every survey theme the role has, not only the current one, so a shape assigned
		/// anywhere is reported as occupied.
		/// </summary>
		public static bool IsRegionSurveyShapeOccupied(this Role role, int shape)
		{
			foreach (var entry in role.Themes)
				if (entry.Value is ThemeRegionSurvey survey && IsSurveyShapeAssigned(survey, shape)) return true;
			return false;
		}

		/// <summary>
		/// Resolves exactly one bonus row for a target type. Rows for the exact quality are used if
		/// any exist, otherwise rows for quality 0. For shapes (target 2) star and tier are clamped
		/// to the highest track, the largest Math.Min(StarMax, TierMax) among the chosen rows.
		/// Example: rows 0–2 and 3–5 and a shape level of 7 clamp to 5, which selects the second
		/// row. Zero or overlapping matches, or a negative percent, yield -1.
		/// </summary>
		private static int GetSurveyGrowthBonus(int target, int quality, int star, int tier)
		{
			var configs = ThemeRegionSurveyBonusConfigCategory.Instance.Values;
			int actualQuality = 0;
			foreach (var candidate in configs)
				if (candidate.TargetType == target && candidate.Quality == quality) { actualQuality = quality; break; }
			bool hasQualityRule = false;
			int highestTrack = int.MinValue;
			foreach (var candidate in configs)
				if (candidate.TargetType == target && candidate.Quality == actualQuality) { hasQualityRule = true; highestTrack = Math.Max(highestTrack, Math.Min(candidate.StarMax, candidate.TierMax)); }
			if (!hasQualityRule) { Log.Error("区域调查品质加成未配置。"); return -1; }
			if (target == 2) { star = Math.Min(star, highestTrack); tier = Math.Min(tier, highestTrack); }
			ThemeRegionSurveyBonusConfig selected = null;
			int count = 0;
			foreach (var candidate in configs)
				if (candidate.TargetType == target && candidate.Quality == actualQuality && star >= candidate.StarMin && star <= candidate.StarMax && tier >= candidate.TierMin && tier <= candidate.TierMax) { selected = candidate; count++; }
			if (count != 1 || selected.BonusPercent < 0) { Log.Error("区域调查养成加成未配置或重叠。"); return -1; }
			return selected.BonusPercent;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SetQuestionValue(this ValentineQuestion self, int index, int card)
		{
			ValentineQuestion.QuestionValue.Set(self, index, card);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetQuestionValue(this ValentineQuestion self, int index)
		{
			return ValentineQuestion.QuestionValue.Get(self, index);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SetQuestionFinish(this ValentineQuestion self, int index)
		{
			ValentineQuestion.QuestionFlag.Set(self, index, true);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsQuestionFinish(this ValentineQuestion self, int index)
		{
			return ValentineQuestion.QuestionFlag.Check(self, index);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetQuestionTotalFinish(this ValentineQuestion self, int num)
		{
			return ValentineQuestion.QuestionFlag.TotalTrue(self, num);
		}

		/// <summary>
		/// Strictly later than OverTime; at exactly OverTime the question is not yet timed out.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsTimeout(this ValentineQuestion self)
		{
			return self.OverTime < DateMgr.Game.Now;
		}

		/// <summary>
		/// Index values ≤ 0 never match, even when their stored values are equal.
		/// </summary>
		public static bool IsMatch(this ValentineQuestion self, int lhs, int rhs)
		{
			if (lhs <= 0 || rhs <= 0)
				return false;
			return self.GetQuestionValue(lhs) == self.GetQuestionValue(rhs);
		}

		/// <summary>
		/// One base attempt plus each purchased extra.
		/// </summary>
		public static int GetMaxTimes(this ValentineQuestion self)
		{
			return 1 + self.BuyTimes;
		}

		public static long GetJoinLimitTime(this ValentineQuestion self)
		{
			// EndTime minus 3 * 3600, i.e. 10800 of the same units earlier.
			return self.EndTime - 3 * 3600;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SetRandomList(this ValentineQuestion self, int index, int random)
		{
			ValentineQuestion.RandomList.Set(self, index, random);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetRandomList(this ValentineQuestion self, int index)
		{
			return ValentineQuestion.RandomList.Get(self, index);
		}

		/// <summary>
		/// Lazily creates and stores the luck bag so writers always have a container. Readers use
		/// LuckData directly and treat a missing bag as 0.
		/// </summary>
		private static DData GetWheelLuckData(this ThemeWheel self)
		{
			var data = self.LuckData;
			if (data == null)
			{
				data = new DData();
				self.LuckData = data;
			}
			return data;
		}

		private static DData GetWheelBigRewardData(this ThemeWheel self)
		{
			var data = self.BigRewardData;
			if (data == null)
			{
				data = new DData();
				self.BigRewardData = data;
			}
			return data;
		}

		/// <summary>
		/// Luck is keyed by the type's decimal string. Non-positive types read as 0 and are never
		/// written.
		/// </summary>
		public static int GetWheelLuck(this ThemeWheel self, int type)
		{
			if (type <= 0)
				return 0;
			return self.LuckData?.QueryInt(type.ToString(), 0) ?? 0;
		}

		public static void SetWheelLuck(this ThemeWheel self, int type, int value)
		{
			if (type <= 0)
				return;
			self.GetWheelLuckData().SetInt(type.ToString(), value);
			self.LuckData = self.LuckData; // do set flag
		}

		/// <summary>
		/// The cap applies only when max is positive, and it also lowers a stored value that
		/// already exceeds max. Example: luck 9, value 1, max 10 gives 10; luck 12 with the same
		/// arguments also gives 10.
		/// </summary>
		public static int AddWheelLuck(this ThemeWheel self, int type, int value = 1, int max = 0)
		{
			int result = self.GetWheelLuck(type) + value;
			if (max > 0)
				result = Math.Min(result, max);
			self.SetWheelLuck(type, result);
			return result;
		}

		public static int GetBigRewardTimes(this ThemeWheel self, int drawId)
		{
			if (drawId <= 0)
				return 0;
			return self.BigRewardData?.QueryInt(drawId.ToString(), 0) ?? 0;
		}

		/// <summary>
		/// There is no drawId guard here, unlike the getter. A non-positive drawId reads as 0 and
		/// stores value under that key.
		/// </summary>
		public static int AddBigRewardTimes(this ThemeWheel self, int drawId, int value = 1)
		{
			int result = self.GetBigRewardTimes(drawId) + value;
			self.GetWheelBigRewardData().SetInt(drawId.ToString(), result);
			self.BigRewardData = self.BigRewardData; // do set flag
			return result;
		}

		public static ThemeWheelDrawConfig GetSelectedRewardConfig(this ThemeWheel self)
		{
			if (self.SelectedRewardId <= 0)
				return null;
			return ThemeWheelDrawConfigCategory.Instance.Get(self.SelectedRewardId);
		}

		public static ThemeConfig GetSelectedWheelConfig(this ThemeWheel self)
		{
			var selected = self.GetSelectedRewardConfig();
			if (selected == null)
				return null;
			return self.GetWheelConfigCategory()?.GetConfig(selected.Group, 0);
		}

		/// <summary>
		/// The limit is Cond2 of the group's theme config. A missing draw config or theme config
		/// gives 0, which IsBigRewardLimited treats as unlimited.
		/// </summary>
		public static int GetBigRewardLimit(this ThemeWheel self, int drawId)
		{
			var config = ThemeWheelDrawConfigCategory.Instance.Get(drawId);
			if (config == null)
				return 0;
			return self.GetWheelConfigCategory()?.GetConfig(config.Group, 0)?.Cond2 ?? 0;
		}

		public static bool IsBigRewardLimited(this ThemeWheel self, int drawId)
		{
			int limit = self.GetBigRewardLimit(drawId);
			return limit > 0 && self.GetBigRewardTimes(drawId) >= limit;
		}

		/// <summary>
		/// True as soon as any big reward in any configured group is still under its limit; groups
		/// without big rewards are skipped.
		/// </summary>
		public static bool HasSelectableBigReward(this ThemeWheel self)
		{
			var configs = self.GetWheelConfigCategory()?.GetConfigs(self);
			if (configs == null)
				return false;
			foreach (var entry in configs)
			{
				var rewards = ThemeWheelDrawConfigCategory.Instance.GetBigRewards(entry.Key);
				if (rewards == null)
					continue;
				foreach (var reward in rewards)
				{
					if (!self.IsBigRewardLimited(reward.Id))
						return true;
				}
			}
			return false;
		}

		public static ThemeConfigCategory GetWheelConfigCategory(this ThemeWheel self)
		{
			return self.GetConfig().GetCategory2<ThemeConfigCategory>();
		}

		public static ThemeWheelDrawConfigCategory GetWheelDrawConfigCategory(this ThemeWheel self)
		{
			return self.GetConfig().GetCategory3<ThemeWheelDrawConfigCategory>();
		}

		/// <summary>
		/// Train themes measure progress by the player's count of the configured item; every other
		/// theme uses ProgValue.
		/// </summary>
		public static int GetProgress(this Theme self, int no)
		{
			if (self is ThemeTrain)
			{
				var config = self.GetConfig();
				return self.Domain.GetItemNum(config.GetItem());
			}
			return self.ProgValue;
		}

		/// <summary>
		/// Theme types use different completion rules; the fallback compares progress with the
		/// entry's condition. Days-charged example with ProgValue2 = 3: entries 1 and 2 are
		/// finished, entry 3 needs ProgValue ≥ its condition, and entry 4 is not finished.
		/// </summary>
		public static bool IsFinish(this Theme self, int no)
		{
			if (self is ThemeHeroGrade)
				return self.GetProgress(no).IsQualityGreaterOrEqual(self.GetCondition(no));
			if (self is ThemeDaysCharged)
			{
				if (no < self.ProgValue2)
					return true;
				return self.ProgValue2 == no && self.ProgValue >= self.GetCondition(no);
			}
			if (self is ThemeWishDraw3)
				return self.ProgValue3 >= no;
			if (self is ThemeDisplay)
			{
				var config = self.GetConfig()?.GetCategory()?.GetConfig(no, 0);
				if (config == null)
					return false;
				return ThemeDisplay.FinishFlag.Check(self, config.Cond);
			}
			if (self is ThemeWelcomeBackSign themeWelcomeBackSign)
			{
				return ThemeWelcomeBackSign.LogInFlag.Check(themeWelcomeBackSign, no);
			}
			if (self is ThemeLevelVip themeLevelVip)
			{
				// VIP entries are split into a group and an entry within that group, and the
				// threshold comes from that group's config.
				int group = themeLevelVip.GetVipGroup(no);
				int no2 = themeLevelVip.GetVipNo(no);
				var vipCategory = themeLevelVip.GetConfig().GetCategory2<ThemeConfigCategory>();
				vipCategory.GetConfigs(group).TryGetValue(no2, out var vipConfig);
				return self.GetProgress(no) >= vipConfig.Cond;
			}
			return self.GetProgress(no) >= self.GetCondition(no);
		}

		public static int GetQuantity(this Theme self, int no)
		{
			return self.ProgFragValue.Get(self, no);
		}

		/// <summary>
		/// Mixed themes keep the purchase limit in the second condition; others use the first. A
		/// limit of -1 means unlimited in IsSellout.
		/// </summary>
		public static int GetShopLimit(this Theme self, int no)
		{
			if (self is ThemeMixed)
				return self.GetCondition2(no);
			return self.GetCondition(no);
		}

		/// <summary>
		/// Returns a localization key describing why the entry cannot be bought, or null when it
		/// can.
		/// </summary>
		public static string CheckShopLimitExt(this Theme self, int no)
		{
			if (self is ThemeShopLevel)
			{
				// The next level is the first task without a claimed bonus, or MaxId + 1 when none
				// remain. Example: needLevel 5 with the first unclaimed task 4 returns
				// Activity_ShopLevel.
				int needLevel = self.GetCondition2(no);
				var lastTask = self.FirstUnBonusTask(-1);
				int nextLevel = lastTask;
				if (lastTask == -1)
					nextLevel = self.GetTaskCategory().MaxId + 1;  // No new tasks available
				if (needLevel > nextLevel)
					return "Activity_ShopLevel";
				return null;
			}
			else if (self is ThemeWelcomeBackBase themeWelcomeBack)
			{
				if (!themeWelcomeBack.IsInStartupState())
					return "Activity_Expired";
				return null;
			}
			return null;
		}

		/// <summary>
		/// Sell-once shops count as sold out once the entry's bonus flag is set; others compare the
		/// purchase count with the limit.
		/// </summary>
		public static bool IsSellout(this Theme self, int no)
		{
			if (self.IsSellOnce())
				return Theme.BonusFlag.Check(self, no);
			int limit = self.GetShopLimit(no);
			if (limit == -1)
				return false;
			return self.ProgFragValue.Get(self, no) >= limit;
		}

		public static bool IsSellOnce(this Theme self)
		{
			return self is IShopSaleOnce;
		}

		/// <summary>
		/// Also reports sold out when the player already owns any dress in the entry's rewards,
		/// which blocks buying it again.
		/// </summary>
		public static bool IsSelloutWithBonus(this Theme self, int no)
		{
			if (self.IsSellout(no))
				return true;
			var bonusArray = self.GetBonusInfos(no);
			foreach (var bonus in bonusArray)
			{
				var dressConfig = UnitDressConfigCategory.Instance.Get(bonus.ClassId);
				if (dressConfig == null)
					continue;
				if (self.Domain.Profile.GetHaveDress(dressConfig.SaveKey))
					return true;
			}
			return false;
		}

		/// <summary>
		/// A player joined if any bonus flag up to the max entry is set, or, for mixed themes, if
		/// any purchase count is recorded.
		/// </summary>
		public static bool DidNotJoin(this Theme self)
		{
			int maxNo = self.GetMaxNo();
			if (Theme.BonusFlag.TotalTrue(self, maxNo) > 0)
				return false;
			if (self is ThemeMixed themeMixed)
				return themeMixed.ProgFragValue.IsEmpty(themeMixed, maxNo);
			return true;
		}

		public static bool IsBonused(this Theme self, int no)
		{
			return Theme.BonusFlag.Check(self, no);
		}

		/// <summary>
		/// True when the number of claimed flags among entries up to GetMaxNo reaches that count.
		/// </summary>
		public static bool IsAllBonused(this Theme self)
		{
			int maxNo = self.GetMaxNo();
			int num = Theme.BonusFlag.TotalTrue(self, maxNo);
			return num >= maxNo;
		}

		/// <summary>
		/// Favor-pass and hero-grade themes store the loop type in ProgValue2. Others cycle Loops
		/// through MaxLoops: Loops 5 with MaxLoops 3 gives 2, and Loops 3 gives 0, the same as
		/// never looping.
		/// </summary>
		public static int GetLoopsType(this Theme self)
		{
			if (self is ThemeFavorPass || self is ThemeHeroGrade)
				return self.ProgValue2;
			int loops = self.Loops;
			if (loops == 0)
				return 0;
			return loops % self.GetCategory().MaxLoops;
		}

		public static long GetStepTime(this Theme self)
		{
			var config = self.GetConfig();
			return config.GetStepTime(self);
		}

		public static long GetNextStepTime(this Theme self)
		{
			var config = self.GetConfig();
			return config.GetNextStepTime(self);
		}

		public static string GetUnfinishError(this Theme self, int no)
		{
			return "Activity_NotFinish";
		}

		public static string GetRepeatChargeError(this Theme self)
		{
			return "Activity_Sellout";
		}

		public static void SetFreeBonused(this Theme self, int no, bool flag = true)
		{
			Theme.FreeBonusFlag.Set(self, no, flag);
		}

		public static bool IsFreeBonused(this Theme self, int no)
		{
			return Theme.FreeBonusFlag.Check(self, no);
		}
	}
}
