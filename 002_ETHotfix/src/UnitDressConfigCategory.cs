/*
 * Indexes dress rows by unit ID and by SaveKey once the table loads, then answers lookups by unit,
 * slot index, Id string or SaveKey, and builds a filtered, sorted shop list. OnInitialized fills
 * both maps from dict, so the lookups depend on it having run, and Instance is set only in
 * EndInit. Each UnitDressConfig row turns its four wear and four have name/value pairs into
 * read-only maps that callers merge into Fix64 attribute totals.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 皮肤配置表
	/// </summary>
	[Config(OptionAttribute.Constant | OptionAttribute.Client)]
	public class UnitDressConfigCategory: ACategory<UnitDressConfig>
	{
		/// <summary>
		/// Maps a unit ID to every dress row for that unit, in the order dict.Foreach visits them;
		/// a unit with no rows has no key.
		/// </summary>
		private Dictionary<int, List<UnitDressConfig>> m_Dictionary;
		//皮肤类型配置
		private Dictionary<int, UnitDressConfig> m_Configs;
		/// <summary>
		/// Holds the largest SaveKey seen while loading, and stays 0 if every SaveKey is 0 or
		/// negative.
		/// </summary>
		private int m_MaxSaveKey;
		public static UnitDressConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Dictionary = new Dictionary<int, List<UnitDressConfig>>();
			m_Configs = new Dictionary<int, UnitDressConfig>();
			dict.Foreach((key, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.UnitID))
				{
					m_Dictionary.Add(value.UnitID, new List<UnitDressConfig>());
				}
				m_Dictionary[value.UnitID].Add(value);

				if (value.SaveKey > m_MaxSaveKey)
				{
					m_MaxSaveKey = value.SaveKey;
				}

				// When two rows share a SaveKey, the clash is logged and the later row overwrites
				// the earlier one; for example, rows A and B both with SaveKey 5 leave only B in
				// m_Configs.
				if (m_Configs.ContainsKey(value.SaveKey))
				{
					Log.Error($"皮肤配置表[{value.Id}]存在相同的key请检查: {value.SaveKey}");
				}
				m_Configs[value.SaveKey] = value;
			});
		}

		/// <summary>
		/// Returns the stored list itself, so a caller's changes alter later lookups; returns null
		/// when the unit has no rows.
		/// </summary>
		public List<UnitDressConfig> GetUnitDress(int unitid)
		{
			if (m_Dictionary.ContainsKey(unitid))
			{
				return m_Dictionary[unitid];
			}

			return null;
		}

		public UnitDressConfig GetUnitDress(int unitid, int index)
		{
			if (m_Dictionary.ContainsKey(unitid))
			{
				foreach (UnitDressConfig unit in m_Dictionary[unitid])
				{
					if (unit.Index == index)
					{
						return unit;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Matches on Id rendered as a decimal string, which is the same form GetDressModel
		/// returns.
		/// </summary>
		public UnitDressConfig GetUnitDress(int unitid, string model)
		{
			if (m_Dictionary.ContainsKey(unitid))
			{
				foreach (UnitDressConfig unit in m_Dictionary[unitid])
				{
					if (unit.Id.ToString() == model)
					{
						return unit;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Index 0 keeps oldDress. Otherwise a row with that Index gives its Id as text: unit 7,
		/// index 2 matching a row with Id 3002 returns "3002". No match falls back to oldDress.
		/// </summary>
		public string GetDressModel(int unitid, int index, string oldDress)
		{
			if (index == 0)
			{
				return oldDress;
			}

			UnitDressConfig config = GetUnitDress(unitid, index);
			return config?.Id.ToString() ?? oldDress;
		}

		/// <summary>
		/// 判断是否有足够的皮肤可以穿着
		/// </summary>
		/// <param name="unitid"></param>
		/// <returns></returns>
		public bool IsHaveDress(int unitid)
		{
			if (!m_Dictionary.ContainsKey(unitid)) return false;

			int num = 0;
			// Counts rows that pass ItemOpenConfigCategory.IsEnable; a single enabled row is
			// enough to return true.
			foreach (UnitDressConfig unit in m_Dictionary[unitid])
			{
				if (ItemOpenConfigCategory.Instance.IsEnable(unit.Id, ItemOpenSwitch.IgnoreOpenTimeForUnit(unit.UnitID)))
				{
					num++;
				}
			}

			return num > 0;
		}

		public Dictionary<int, List<UnitDressConfig>> GetDressDic()
		{
			return m_Dictionary;
		}

		public int GetMaxSaveKey()
		{
			return m_MaxSaveKey;
		}

		public UnitDressConfig GetConfig(int index)
		{
			return m_Configs.ContainsKey(index) ? m_Configs[index] : null;
		}

		public List<UnitDressConfig> GetShopConfig(int race)
		{
			var list = new List<UnitDressConfig>();
			// Walks the SaveKey-unique rows and skips unpriced rows, disabled rows and, when race
			// is nonzero, rows of another Race; race 0 keeps every race.
			foreach (UnitDressConfig config in m_Configs.Values)
			{
				if (config.Price <= 0) continue;
				if (!ItemOpenConfigCategory.Instance.IsEnable(config.Id, ItemOpenSwitch.IgnoreOpenTimeForUnit(config.UnitID))) continue;
				if (race != 0 && config.Race != race) continue;
				
				list.Add(config);
			}
			// Quality and UiSort are packed into one ulong key through SetSortValueBits, and SortQ
			// orders the list by that key.
			SortHelper.SortQ(list, c =>
			{
				ulong sortValue = 0ul;
				sortValue.SetSortValueBits(0, 20, c.Quality, true);
				sortValue.SetSortValueBits(20, 31, c.UiSort);
				return sortValue;
			}, true);
			return list;
		}

		public override Type ConfigType
		{
			get { return typeof(UnitDressConfig); }
		}

		public override string ConfigFile
		{
			get { return "Unit/UnitDressConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class UnitDressConfig
	{
		private IReadOnlyDictionary<string, float> m_WearAdds;
		private IReadOnlyDictionary<string, float> m_HaveAdds;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Each map is built from that row's four name/value pairs of its kind.
			m_WearAdds = BuildAdds(WearAttr1, WearAttrValue1, WearAttr2, WearAttrValue2, WearAttr3, WearAttrValue3, WearAttr4, WearAttrValue4);
			m_HaveAdds = BuildAdds(GetAttr1, GetAttrValue1, GetAttr2, GetAttrValue2, GetAttr3, GetAttrValue3, GetAttr4, GetAttrValue4);
		}

		public IReadOnlyDictionary<string, float> GetWearAdd()
		{
			Initialize();
			return m_WearAdds;
		}
		
		public IReadOnlyDictionary<string, float> GetHaveAdd()
		{
			Initialize();
			return m_HaveAdds;
		}
		
		public void AppendWearAdd(Dictionary<string, Fix64> attrs)
		{
			foreach (var pair in GetWearAdd())
			{
				// Each pair is converted to Fix64 and passed to AddValue on the caller's
				// dictionary.
				attrs.AddValue(pair.Key, (Fix64)pair.Value);
			}
		}
		
		public void AppendHaveAdd(Dictionary<string, Fix64> attrs)
		{
			foreach (var pair in GetHaveAdd())
			{
				attrs.AddValue(pair.Key, (Fix64)pair.Value);
			}
		}

		private static IReadOnlyDictionary<string, float> BuildAdds(string attr1, float value1, string attr2, float value2,
			string attr3, float value3, string attr4, float value4)
		{
			Dictionary<string, float> attrs = null;
			AppendAdd(ref attrs, attr1, value1);
			AppendAdd(ref attrs, attr2, value2);
			AppendAdd(ref attrs, attr3, value3);
			AppendAdd(ref attrs, attr4, value4);
			// A row whose four names are all null gets MultiAttrConfigHelper's empty map instead
			// of a new dictionary.
			return attrs ?? MultiAttrConfigHelper.GetEmptyAttrs<float>();
		}

		private static void AppendAdd(ref Dictionary<string, float> attrs, string attr, float value)
		{
			// A null name skips its slot, and the same name in two slots makes Dictionary.Add
			// throw ArgumentException. Example: "Hp" with 10 in slot one and a null second slot
			// give {Hp: 10}.
			if (attr == null) return;
			if (attrs == null) attrs = new Dictionary<string, float>(4);
			attrs.Add(attr, value);
		}
	}
}
