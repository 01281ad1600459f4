/*
 * Builds the InformationComponent's list of helper child components when it awakes, and rebuilds
 * the list on load. Load clears the list and then reuses Awake. Awake creates each helper as a
 * child in a fixed order. It adds battle components only in Cacher processes and a behaviour
 * component only in Watcher processes, then initializes battle data.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class InformationLoadSystem : LoadSystem<InformationComponent>
    {
        public override void Load(InformationComponent self)
        {
            // Awake only appends, so without this clear every load would add a second set of
            // entries. The list may still be null if Load comes first, which Awake handles.
            if (self.CompList != null)
            {
                self.CompList.Clear();
            }
            self.Awake();
        }
    }

    [ObjectSystem]
    public class InformationAwakeSystem : AwakeSystem<InformationComponent>
    {
        public override void Awake(InformationComponent self)
        {
            self.Awake();
        }
    }

    public static class InformationComponentHelper
    {
        public static void Awake(this InformationComponent self)
        {
            if (self.CompList == null)
            {
                self.CompList = new List<Component>();
            }

            // Each helper is created and parented in the order listed.
            self.CompList.Add(fsc<CollectionUtil>(self));
            self.CompList.Add(fsc<AssetHelper>(self));
            self.CompList.Add(fsc<CommonExHelper>(self));
            self.CompList.Add(fsc<ZodiacHelper>(self));
            self.CompList.Add(fsc<UnitHelper>(self));
            self.CompList.Add(fsc<CollageHelper>(self));
            self.CompList.Add(fsc<ThroneHelper>(self));
            self.CompList.Add(fsc<ItemHelper>(self));
            self.CompList.Add(fsc<BuffHelper>(self));
            self.CompList.Add(fsc<CastleHelper>(self));
            self.CompList.Add(fsc<LevelHelper>(self));
            self.CompList.Add(fsc<SlotHelper>(self));
            self.CompList.Add(fsc<UnlockHelper>(self));
            self.CompList.Add(fsc<DrawHelper>(self));
            self.CompList.Add(fsc<PlayerHelper>(self));
            self.CompList.Add(fsc<ShopHelper>(self));
            self.CompList.Add(fsc<SkillHelper>(self));
            self.CompList.Add(fsc<GlobalAttrHelper>(self));
            self.CompList.Add(fsc<PowerHelper>(self));
            self.CompList.Add(fsc<LadderHelper>(self));
            self.CompList.Add(fsc<SecretMapHelper>(self));
            self.CompList.Add(fsc<TutorialMgr>(self));
            self.CompList.Add(fsc<DiceMapHelper>(self));
            self.CompList.Add(fsc<DroneHelper>(self));
            // Cacher is tested first, so a process passing both checks gets only the battle
            // components.
            if (App.AppType.Is(AppType.Cacher))
            {
                self.CompList.Add(fsc<BattleMgr>(self));
                self.CompList.Add(fsc<BattleServerComponent>(self));
            }
            else if (App.AppType.Is(AppType.Watcher))
            {
                self.CompList.Add(fsc<BehaviourComponent>(self));
            }
            // BattleDataSystem.Init runs after the children are created, on every awake and every
            // load.
            BattleDataSystem.Init();
        }

        /// <summary>
        /// Creates a T with p as its parent and returns it as a plain Component, so it fits the
        /// list.
        /// </summary>
        internal static Component fsc<T>(Component p) where T : Component => ComponentFactory.CreateWithParent<T>(p);
    }
}
