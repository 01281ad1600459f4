/*
 * Loads shape rows and builds reverse indexes that skip disabled rows: item to shape id, model to
 * shape id, skill to shape id, and per-quality lists of items and models. Lookups return 0 or null
 * on a miss. It also works out skill level caps and star requirements. The second skill of a
 * gold-or-better shape, whose id is the first skill id plus one, uses the fixed table
 * GoldShapeSkill2Stars instead of the one-star-per-level rule.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	[ETModel.Config(unchecked((int) 0xC0000100))]
	public class ShapesConfigCategory : ETModel.ACategory<ShapesConfig>
	{
		private Dictionary<int, int> m_Item2Shape;
		private Dictionary<int, List<int>> m_Quality2Shapes;
		private Dictionary<int, List<int>> m_Quality2ShapeModels;
		private Dictionary<int, int> m_Model2Shape;
		private Dictionary<int, int> m_Skill2Shape;

		public static ShapesConfigCategory Instance;

		public ICollection<int> Skills => m_Skill2Shape.Keys;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Item2Shape = new Dictionary<int, int>();
			m_Skill2Shape = new Dictionary<int, int>();
			m_Quality2Shapes = new Dictionary<int, List<int>>();
			m_Quality2ShapeModels = new Dictionary<int, List<int>>();
			m_Model2Shape = new Dictionary<int, int>();
			dict.Foreach(key => {
				// Only the raw Disable flag is checked here; item open state is applied later, in
				// GetShapesByQuality.
				if (dict[key].Disable) {
					return false;
				}
				var item = dict[key].Item;
				// A later row with the same item or skill overwrites the earlier entry, while the
				// model index uses Add, so two enabled rows with the same model throw. Model must
				// parse as an int.
				m_Item2Shape[item] = dict[key].Id;

				var quality = dict[key].Quality;
				if (m_Quality2Shapes.ContainsKey(quality) == false) {
					m_Quality2Shapes.Add(quality, new List<int>());
				}

				// m_Quality2Shapes holds item ids, not shape ids; GetShapesByQuality depends on
				// that.
				m_Quality2Shapes[quality].Add(item);

				if (m_Quality2ShapeModels.ContainsKey(quality) == false) {
					m_Quality2ShapeModels.Add(quality, new List<int>());
				}

				m_Quality2ShapeModels[quality].Add(int.Parse(dict[key].Model));
				m_Model2Shape.Add(int.Parse(dict[key].Model), dict[key].Id);

				if (dict[key].Skill > 0) {
					m_Skill2Shape[dict[key].Skill] = dict[key].Id;
				}
				return false;
			});
		}

		/// <summary>
		/// Returns 0 when the item has no shape.
		/// </summary>
		public int GetShape(int item)
		{
			m_Item2Shape.TryGetValue(item, out var keyId);
			return keyId;
		}

		public int GetShapeByModel(int model)
		{
			m_Model2Shape.TryGetValue(model, out var keyId);
			return keyId;
		}

		public int GetShapeBySkill(int skillId)
		{
			m_Skill2Shape.TryGetValue(skillId, out var keyId);
			return keyId;
		}
		
		/// <summary>
		/// An unknown skill leads to Get(0).
		/// </summary>
		public ShapesConfig GetShapeConfigBySkill(int skillId)
		{
			m_Skill2Shape.TryGetValue(skillId, out var keyId);
			return Get(keyId);
		}

		public int GetShapeSkillMaxLevel(int skillId)
		{
			int keyId = GetShapeBySkill(skillId);
			// When the id is not a first skill, it tries skillId - 1. If that shape is gold or
			// better and its first skill is skillId - 1, the cap comes from the gold table.
			// Otherwise the code falls through using whatever shape skillId - 1 found.
			if (keyId <= 0) {
				// 可能是金形态二技能
				var skillId1 = skillId - 1;
				keyId = GetShapeBySkill(skillId1);
				if (IsGoldShapeSkill2(keyId, skillId)) {
					return GetGoldShapeSkill2MaxLevel();
				}
			}

			var shape = Get(keyId);
			if (shape == null) {
				return 0;
			}

			// Example: a max star of 5 gives a skill cap of 6.
			var max = shape.GetMaxStar();
			// 本配置中1,2,3升级方式相同，统一1星升1级
			// 故1~(star+1)即为可升级的最大值
			return (max + 1);
		}

		// 金形态二技能各级所需星级
		private static readonly int[] GoldShapeSkill2Stars = new int[3] { 1, 3, 5 };
		
		/// <summary>
		/// Each entry of GoldShapeSkill2Stars is one level, so the cap is 3.
		/// </summary>
		public int GetGoldShapeSkill2MaxLevel()
		{
			return GoldShapeSkill2Stars.Length;
		}

		/// <summary>
		/// Example: star 4 fails 5 and then meets 3 at i = 1, so it returns level 2. Star 0 meets
		/// nothing and returns 0.
		/// </summary>
		public int GetGoldShapeSkill2LevelByStar(int star)
		{
			// 从高到低找
			for (int i = GoldShapeSkill2Stars.Length - 1; i >= 0; i--) {
				//  第i级所需星，故返回i+1
				if (star >= GoldShapeSkill2Stars[i]) {
					return i + 1;
				}
			}
			
			return 0;
		}
		
		/// <summary>
		/// Levels above the table are clamped to its last entry: level 5 gives index 2 and needs 5
		/// stars, and level 1 needs 1 star.
		/// </summary>
		public int GetGoldShapeSkill2RequiredStar(int level)
		{
			if (level <= 0) {
				return 0;
			}

			int idx = Math.Min(level, GoldShapeSkill2Stars.Length) - 1;
			return GoldShapeSkill2Stars[idx];
		}
		
		/// <summary>
		/// Requires a known shape whose quality is at least gold by IsQualityGreaterOrEqual and
		/// which has a positive first skill.
		/// </summary>
		public bool IsGoldShapeSkill2(int shapeId, int skillId)
		{
			if (!dict.TryGetValue(shapeId, out var cfg)) {
				return false;
			}
			
			return cfg.Quality.IsQualityGreaterOrEqual(Quality.Gold)
			       && cfg.Skill > 0 && (cfg.Skill + 1) == skillId; // 金形态二技能ID是 一技能ID + 1
		}

		public int GetShapeSkillRequiredStar(int skillId, int level, int shapeId = 0)
		{
			if (level <= 0) {
				return 0;
			}

			// Callers can pass shapeId directly, because a gold second-skill id is not in
			// m_Skill2Shape and its own lookup returns 0.
			int keyId = shapeId > 0 ? shapeId : GetShapeBySkill(skillId);
			if (IsGoldShapeSkill2(keyId, skillId)) {
				return GetGoldShapeSkill2RequiredStar(level);
			}

			// Outside the gold second skill, level 1 needs 0 stars and level 3 needs 2.
			return Math.Max(0, level - 1);
		}

		public ShapesConfig GetConfig(int item)
		{
			if (m_Item2Shape.TryGetValue(item, out var keyId)) {
				return Get(keyId);
			}

			return null;
		}

		public int GetShapeItem(int shape)
		{
			if (dict.TryGetValue(shape, out var cfg)) {
				return cfg.Item;
			}

			return 0;
		}

		/// <summary>
		/// Returns the stored list itself, so changing it changes the index. The result is null for
		/// an unknown quality.
		/// </summary>
		public List<int> GetShapeModelsByQuality(int quality)
		{
			return m_Quality2ShapeModels.ContainsKey(quality) ? m_Quality2ShapeModels[quality] : null;
		}

		/// <summary>
		/// Returns a new list of item ids that drops shapes which are disabled, closed, or whose
		/// IsLimit differs from isLimit. The default of false therefore leaves out limited shapes.
		/// </summary>
		public List<int> GetShapesByQuality(int quality, bool isLimit = false)
		{
			if (m_Quality2Shapes.TryGetValue(quality, out var models)) {
				var result = new List<int>();
				result.AddRange(models);
				// The loop goes backwards so that RemoveAt does not shift the entries still to be
				// checked.
				for (int i = result.Count - 1; i >= 0; i--) {
					var cfg = Instance.GetConfig(result[i]);
					if (cfg == null || cfg.IsDisable() || isLimit != cfg.IsLimit) {
						result.RemoveAt(i);
					}
				}

				return result;
			}

			return null;
		}

		public override Type ConfigType => typeof(ShapesConfig);

		public override string ConfigFile => "Shape/ShapesConfig";

		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}
}
