/*
 * Holds one behaviour entry's serialized data: its Content, its resource and unit references, and
 * a cached answer to whether its behaviour tree summons. HasActualSummon computes that answer once
 * through ContainsSummon. ExportSkill turns Content into a skill DData, but only when Type is 1.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[System.Serializable]
	public class BehaveInfo
	{
		public string Content;
		public int Type = 1;
		public List<string> ExtBehaveIds = new List<string>();
		public List<string> ExtBehaveIdExs = new List<string>();

		public List<string> RefResource = new List<string>();
		public Dictionary<string, List<string>> RefSkinResource = new Dictionary<string, List<string>>();

		public List<int> RefUnit = new List<int>();
		public Dictionary<int, Dictionary<string, string>> RefSkinUnit = new Dictionary<int, Dictionary<string, string>>();


		/// <summary>
		/// Holds one of the three constants below. It starts at ActualSummonUnknown (0), which
		/// means the answer is not computed yet.
		/// </summary>
		public int ActualSummon;
		public const int ActualSummonUnknown = 0;
		public const int ActualSummonYes = 1;
		public const int ActualSummonNo = 2;

		bool IsSkill => Type == 1;

		/// <summary>
		/// After the first call, the cached result is returned and behaveData is ignored, so later
		/// calls with different data still get the first answer.
		/// </summary>
		public bool HasActualSummon(NPBehave.NPBehaveData behaveData)
		{
			if (ActualSummon == ActualSummonUnknown)
			{
				ActualSummon = (ContainsSummon(behaveData)) ? ActualSummonYes : ActualSummonNo;
			}
			return ActualSummon == ActualSummonYes;
		}

		public static bool ContainsSummon(NPBehave.NPBehaveData behaveData)
		{
			if (behaveData?.allNode == null)
			{
				return false;
			}

			foreach (var pair in behaveData.allNode)
			{
				// Nodes that are not action nodes yield null here and fail both type checks.
				var actionData = (pair.Value as NPBehave.NPActionNodeData)?.actionData;
				if (actionData is NPSummon || actionData is NPSplit)
				{
					return true;
				}
			}

			return false;
		}

		public DData ExportSkill(string behaveId)
		{
			if (!IsSkill)
			{
				return null;
			}
			DData skill = new DData(Content);
			skill.SetString("BehaviorId", behaveId);
			var mainId = skill.QueryInt("MainId", 0);
			// For example, MainId 1001 with Icon reading 0 gives Icon 1001, while MainId 0 leaves
			// Icon as it is.
			if (mainId > 0 && skill.QueryInt("Icon", 0) == 0)
			{
				// 如果没有主技能图标，指定为主技能ID
				skill.SetInt("Icon", mainId);
			}
			return skill;
		}
	}
}
