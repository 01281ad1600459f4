/*
 * Castle layouts whose node positions are stored as flat integer lists. Init must run after
 * loading to rebuild the JSON-ignored Nodes dictionary.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[System.Serializable]
	public class CastleData
	{
		public Dictionary<string, CastleNode> Nodes;
	}

	[System.Serializable]
	public class CastleNode
	{
		public string Type;
		public List<int> Keys;
		public List<int> Values;
		public List<int> Armys;
		public List<int> Turrets;

		[JsonIgnore]
		public Dictionary<int, UnityEngine.Vector3> Nodes;

		public void Init()
		{
			Nodes = new Dictionary<int, UnityEngine.Vector3>();
			// Each key needs three values (x, y, z). On any mismatch, an error is logged and Nodes
			// stays empty.
			if (Keys == null || Values == null || Keys.Count * 3 != Values.Count)
			{
				Log.Error($"存在不正确的堡垒数据: {Type}");
				return;
			}
			for (int i = 0; i < Keys.Count; i++)
			{
				var j = i * 3;
				// Values are scaled by 10000, so Keys [5] with Values [15000, 0, -2500] gives
				// Nodes[5] = (1.5, 0, -0.25). A repeated key keeps its last position.
				Nodes[Keys[i]] = new UnityEngine.Vector3(Values[j] / 10000f, Values[j + 1] / 10000f, Values[j + 2] / 10000f);
			}
		}
	}
}
