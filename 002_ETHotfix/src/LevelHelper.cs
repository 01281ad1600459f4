/*
 * Level lookups held as a single LevelHelper component with an empty awake hook; each getter reads
 * one field from the level config for the given ID.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class LevelHelperAwakeSystem : AwakeSystem<LevelHelper>
	{
		public override void Awake(LevelHelper self)
		{
			self.Awake();
		}
	}
	
	[HideInHierarchy]
	public partial class LevelHelper: SingleComponent<LevelHelper>
	{
		public void Awake()
		{
		}
		public string GetLoadName(int levelId)
		{
			return LevelConfigCategory.Instance.Get(levelId).LoadName;
		}

		public string GetLevelName(int levelId)
		{
			return LevelConfigCategory.Instance.Get(levelId).Name;
		}
	}
}
