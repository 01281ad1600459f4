/*
 * Indexes synthesis recipes by Type and by UnitId after loading, and simulates chained synthesis
 * against a player's stock. The simulations walk GetConfigs(unitId) in list order; each step turns
 * NeedPart parts of one quality into parts of NewQulaty, and its output joins the pool later steps
 * read. Costs are paid from gold for item 1001, diamond for 1002, or inventory otherwise.
 * GetMaxSynthesCount, CheckResult and GetSyntgesisMaterial share one greedy rule: take as many
 * batches as parts allow, then lower the count until the item balance covers it.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)AppType.Client | (int)AppType.Server | (int)AppType.Robot)]
	public class PartSyntgesisConfigCategory : ACategory<PartSyntgesisConfig>
	{
		/// <summary>
		/// Type to the distinct UnitIds that have recipes of that Type, in first-seen order.
		/// </summary>
		private Dictionary<int, List<int>> m_AllDic;
		/// <summary>
		/// UnitId to all its recipes in dict enumeration order; the simulations depend on this
		/// order.
		/// </summary>
		private Dictionary<int, List<PartSyntgesisConfig>> m_UnitDic;
		/// <summary>
		/// Type to the Id of the first IsShow recipe met for it; later IsShow rows of the same Type
		/// are ignored.
		/// </summary>
		private Dictionary<int, int> m_ShowDic;

		public static PartSyntgesisConfigCategory Instance;

		protected override void OnInitialized()
		{
			m_AllDic = new Dictionary<int, List<int>>();
			m_UnitDic = new Dictionary<int, List<PartSyntgesisConfig>>();
			m_ShowDic = new Dictionary<int, int>();
			dict.Foreach((key, value) =>
			{
				if (!m_AllDic.ContainsKey(value.Type))
				{
					m_AllDic.Add(value.Type, new List<int>());
				}
				if (!m_AllDic[value.Type].Contains(value.UnitId))
				{
					m_AllDic[value.Type].Add(value.UnitId);
				}
				if (!m_UnitDic.ContainsKey(value.UnitId))
				{
					m_UnitDic.Add(value.UnitId, new List<PartSyntgesisConfig>());
				}
				m_UnitDic[value.UnitId].Add(value);
				if (!m_ShowDic.ContainsKey(value.Type) && value.IsShow)
				{
					m_ShowDic.Add(value.Type, value.Id);
				}
			});
		}

		/// <summary>
		/// Both overloads return the stored list itself, so a caller that modifies it changes the
		/// index; an unknown type gets a fresh empty list.
		/// </summary>
		public List<int> GetPartSynthesisCellUnits(UIPartOpenType type)
		{
			if (m_AllDic.ContainsKey((int)type))
			{
				return m_AllDic[(int)type];
			}
			return new List<int>();
		}
		
		public List<int> GetPartSynthesisCellUnits(int type)
		{
			if (m_AllDic.ContainsKey(type))
			{
				return m_AllDic[type];
			}
			return new List<int>();
		}

		public List<PartSyntgesisConfig> GetConfigs(int unitId)
		{
			if (m_UnitDic.ContainsKey(unitId))
			{
				return m_UnitDic[unitId];
			}
			return new List<PartSyntgesisConfig>();
		}

		/// <summary>
		/// Scales a recipe by selectValue batches: e.g. NeedPart 3 and NeedItemValue 100 with
		/// selectValue 2 give (6, NeedItem, 200).
		/// </summary>
		public (int, int, int) CheckSynthesis(PartSyntgesisConfig config, int selectValue)
		{
			int part = config.NeedPart * selectValue;
			int item = config.NeedItem;
			int itemValue = config.NeedItemValue * selectValue;
			return (part, item, itemValue);
		}
		
		/// <summary>
		/// Returns how many batches the part instance partsIId can run, or 0 when partsIId is 0,
		/// the unit is not found or its quality differs from NeedQulaty.
		/// </summary>
		public int GetMaxSynthesCount(PartSyntgesisConfig config, long partsIId, Player player)
		{
			if (partsIId != 0)
			{
				int partNum = 0;
				var unit = player.GetUnit(partsIId);
				if (unit != null && unit.Quality == config.NeedQulaty)
				{
					partNum = unit.Num;
				}
				if (partNum == 0)
				{
					return partNum;
				}
				int count = partNum / config.NeedPart;
				if (count == 0)
				{
					return count;
				}
				long needItem = count * config.NeedItemValue;
				if (needItem == 0)
				{
					return count;
				}
				long curItem = 0;
				switch (config.NeedItem)
				{
					case 1001:
						curItem = player.Profile.Gold;
						break;
					case 1002:
						curItem = player.Profile.Diamond;
						break;
					default:
						curItem = player.GetItemNum(config.NeedItem);
						break;
				}
				// Example: 10 parts at NeedPart 3 give 3 batches; at 100 per batch and a balance
				// of 250 the loop drops to 2 and returns it.
				while (count > 0)
				{
					if (curItem < needItem)
					{
						count--;
						needItem = count * config.NeedItemValue;
					}
					else
					{
						return count;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns one bool per recipe of unitId, in GetConfigs order, telling whether that step
		/// can run at least one batch after earlier steps have used parts and items and added their
		/// output.
		/// </summary>
		public List<bool> CheckResult(int unitId, Player player)
		{
			var results = new List<bool>();
			var itemDic = new Dictionary<int, long>();
			var qualityDic = new Dictionary<Quality, long>();
			List<PartSyntgesisConfig> configs = GetConfigs(unitId);
			// The first pass reads each needed item balance once and a part count for each quality
			// the recipes name; qualities with no matching unit start at 0.
			for (int i = 0; i < configs.Count; i++)
			{
				if (configs[i].NeedItem != 0 && !itemDic.ContainsKey(configs[i].NeedItem))
				{
					switch (configs[i].NeedItem)
					{
						case 1001:
							itemDic.Add(configs[i].NeedItem, player.Profile.Gold);
							break;
						case 1002:
							itemDic.Add(configs[i].NeedItem, player.Profile.Diamond);
							break;
						default:
							itemDic.Add(configs[i].NeedItem, player.GetItemNum(configs[i].NeedItem));
							break;
					}
				}
				List<long> units= player.UnitContainer.GetUnitList(configs[i].UnitId);
				if (!qualityDic.ContainsKey((Quality)configs[i].NeedQulaty))
				{
					qualityDic.Add((Quality)configs[i].NeedQulaty, 0);
				}

				if (!qualityDic.ContainsKey((Quality)configs[i].NewQulaty))
				{
					qualityDic.Add((Quality)configs[i].NewQulaty, 0);
				}
				if (units != null && units.Count > 0)
				{
					foreach (var unitIId in units)
					{
						var unit = player.GetUnit(unitIId);
						if (unit != null && unit.Quality == configs[i].NeedQulaty)
						{
							// Assigns rather than adds, so when several unit instances match the
							// quality the last one's Num is used.
							qualityDic[(Quality)configs[i].NeedQulaty] = unit.Num;
						}
					}
				}
			}
			foreach (var config in configs)
			{
				if (qualityDic[(Quality)config.NeedQulaty] <= 0)
				{
					results.Add(false);
					continue;
				}
				long count = qualityDic[(Quality)config.NeedQulaty] / config.NeedPart;
				if (count == 0)
				{
					results.Add(false);
					continue;
				}
				// A recipe without item cost succeeds with all its batches and feeds their output
				// into NewQulaty for later steps.
				var needItem = count * config.NeedItemValue;
				if (needItem == 0)
				{
					results.Add(true);
					qualityDic[(Quality)config.NeedQulaty] -= config.NeedPart * count;
					qualityDic[(Quality)config.NewQulaty] += count;
					continue;
				}
				// cur is not reduced inside the loop; only needItem shrinks with count until it
				// fits.
				var cur = itemDic[config.NeedItem];
				while (count > 0)
				{
					if (cur < needItem)
					{
						count--;
						needItem = count * config.NeedItemValue;
					}
					else
					{
						results.Add(true);
						qualityDic[(Quality)config.NeedQulaty] -= config.NeedPart * count;
						qualityDic[(Quality)config.NewQulaty] += count;
						itemDic[config.NeedItem] -= needItem;
						break;
					}
				}
				// Reached only when the loop lowered count to zero, so every recipe adds exactly
				// one entry.
				if (count == 0)
				{
					results.Add(false);
					continue;
				}
			}
			return results;
		}
		
		/// <summary>
		/// Runs every recipe of unitId once on the player's part stock and returns, per quality in
		/// GlobalConstant.PartQuality, the count to show, plus the summed NeedItemValue cost.
		/// </summary>
		public (Dictionary<int,int>,int) GetSyntgesisDatas(int unitId, Player player)
		{
			var numDic = new Dictionary<int, int>();
			var goldNum = 0;
			List<PartSyntgesisConfig> configs = GetConfigs(unitId);
			Dictionary<Quality, int> lastDic = new Dictionary<Quality, int>();
			Dictionary<Quality, int> curDic = new Dictionary<Quality, int>();
			Dictionary<Quality, int> resultDic = new Dictionary<Quality, int>();
			// Each quality starts with the player's stock from GetPart; lastDic keeps the start,
			// curDic is consumed and refilled, resultDic counts output only.
			foreach (var quality in GlobalConstant.PartQuality)
			{
				if (!lastDic.ContainsKey((Quality)quality))
				{
					lastDic.Add((Quality)quality, 0);
				}
				if (!curDic.ContainsKey((Quality)quality))
				{
					curDic.Add((Quality)quality, 0);
				}
				if (!resultDic.ContainsKey((Quality)quality))
				{
					resultDic.Add((Quality)quality, 0);
				}
				if (!numDic.ContainsKey(quality))
				{
					numDic.Add(quality, 0);
				}
				var unit=player.UnitContainer.GetPart(unitId, quality);
				if (unit != null)
				{
					lastDic[(Quality)quality] = unit.Num;
					curDic[(Quality)quality] = unit.Num;
				}
			}
			// Item balances are not checked here: every recipe takes all full batches, e.g. 10
			// parts at NeedPart 3 run 3 batches, leave 1 and add 3 to NewQulaty.
			foreach (var config in configs)
			{
				var count = curDic[(Quality)config.NeedQulaty] / config.NeedPart;
				goldNum += count * config.NeedItemValue;
				curDic[(Quality)config.NeedQulaty] -= config.NeedPart * count;
				curDic[(Quality)config.NewQulaty] += count;
				resultDic[(Quality)config.NewQulaty] += count;
			}
			// A quality that ends above its start reports the gain; one ending at or below its
			// start reports its final count only when that is nonzero and it received output.
			foreach (var quality in curDic)
			{
				if (quality.Value > lastDic[quality.Key])
				{
					numDic[(int)quality.Key] = quality.Value - lastDic[quality.Key];
				}
				else if (quality.Value <= lastDic[quality.Key] && quality.Value != 0 && resultDic[quality.Key] != 0)
				{
					numDic[(int)quality.Key] = quality.Value;
				}
			}
			return (numDic, goldNum);
		}

		/// <summary>
		/// Simulates recipes of target.UnitId up to and including target.Id and returns what they
		/// consume: keys are NeedQulaty values with parts used, and NeedItem ids with item spent.
		/// num gets the batch count of the last simulated step whose NewQulaty equals the target's.
		/// </summary>
		public Dictionary<int, long> GetSyntgesisMaterial(PartSyntgesisConfig target, Player player, out long num)
		{
			num = 0;
			Dictionary<int, long> itemDic = new Dictionary<int, long>();
			Dictionary<Quality, long> qualityDic = new Dictionary<Quality, long>();
			List<PartSyntgesisConfig> configs = GetConfigs(target.UnitId);
			for (int i = 0; i < configs.Count; i++)
			{
				// Stops at the first Id above target.Id + 1, so it assumes recipes are in
				// ascending Id order; balances are also read for one recipe past the target.
				if (configs[i].Id > target.Id+1)
				{
					break;
				}
				if (configs[i].NeedItem != 0 && !itemDic.ContainsKey(configs[i].NeedItem))
				{
					switch (configs[i].NeedItem)
					{
						case 1001:
							itemDic.Add(configs[i].NeedItem, player.Profile.Gold);
							break;
						case 1002:
							itemDic.Add(configs[i].NeedItem, player.Profile.Diamond);
							break;
						default:
							itemDic.Add(configs[i].NeedItem, player.GetItemNum(configs[i].NeedItem));
							break;
					}
				}
				List<long> units = player.UnitContainer.GetUnitList(configs[i].UnitId);
				if (!qualityDic.ContainsKey((Quality)configs[i].NeedQulaty))
				{
					qualityDic.Add((Quality)configs[i].NeedQulaty, 0);
				}

				if (!qualityDic.ContainsKey((Quality)configs[i].NewQulaty))
				{
					qualityDic.Add((Quality)configs[i].NewQulaty, 0);
				}
				if (units != null && units.Count > 0)
				{
					foreach (var unitIId in units)
					{
						var unit = player.GetUnit(unitIId);
						if (unit != null && unit.Quality == configs[i].NeedQulaty)
						{
							qualityDic[(Quality)configs[i].NeedQulaty] = unit.Num;
						}
					}
				}
			}
			Dictionary<int, long> resultDic = new Dictionary<int, long>();
			foreach (var config in configs)
			{
				// This pass stops after target.Id, so only the target and the steps before it
				// consume stock.
				if (config.Id > target.Id)
				{
					break;
				}
				if (qualityDic[(Quality)config.NeedQulaty] < 0)
				{
					continue;
				}
				long count = qualityDic[(Quality)config.NeedQulaty] / config.NeedPart;
				if (count == 0)
				{
					continue;
				}
				var needItem = count * config.NeedItemValue;
				if (needItem == 0)
				{
					if (!resultDic.ContainsKey(config.NeedQulaty))
					{
						resultDic.Add(config.NeedQulaty, 0);
					}
					resultDic[config.NeedQulaty] += config.NeedPart * count;
					if (target.NewQulaty == config.NewQulaty)
					{
						num = count;
					}
					qualityDic[(Quality)config.NeedQulaty] -= config.NeedPart * count;
					qualityDic[(Quality)config.NewQulaty] += count;
					continue;
				}
				var cur = itemDic[config.NeedItem];
				while (count > 0)
				{
					if (cur < needItem)
					{
						count--;
						needItem = count * config.NeedItemValue;
					}
					else
					{
						if (!resultDic.ContainsKey(config.NeedQulaty))
						{
							resultDic.Add(config.NeedQulaty, 0);
						}
						resultDic[config.NeedQulaty] += config.NeedPart * count;
						if (!resultDic.ContainsKey(config.NeedItem))
						{
							resultDic.Add(config.NeedItem, 0);
						}
						resultDic[config.NeedItem] += needItem;
						if (target.NewQulaty == config.NewQulaty)
						{
							num = count;
						}
						qualityDic[(Quality)config.NeedQulaty] -= config.NeedPart * count;
						qualityDic[(Quality)config.NewQulaty] += count;
						itemDic[config.NeedItem] -= needItem;
						break;
					}
				}
			}
			return resultDic;
		}
		
		/// <summary>
		/// Returns 0 when no recipe of that type has IsShow set.
		/// </summary>
		public int GetShowConfigId(int type)
		{
			if (m_ShowDic.ContainsKey(type))
			{
				return m_ShowDic[type];
			}
			return 0;
		}

		public override System.Type ConfigType => typeof(PartSyntgesisConfig);
		public override string ConfigFile => "PartSyntgesisConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
