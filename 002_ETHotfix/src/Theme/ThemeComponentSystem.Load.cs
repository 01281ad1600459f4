/*
 * Prepares ThemeComponent for use. The awake system forwards to Awake, Load registers the
 * constructors used to build theme entities, and CreateModule picks the module class for a theme
 * type.
 */
using System;
using System.Reflection;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ThemeComponentAwakeSystem : AwakeSystem<ThemeComponent>
    {
        public override void Awake(ThemeComponent self)
        {
            self.Awake();
        }
    }

    public static partial class ThemeComponentSystem
    {
        /// <summary>
        /// 收集活动实体类的构造函数（按类名），并交给玩家的活动容器构造实体；reload 时（热更、开服时间变化）
        /// 按新的配置重建调度器。
        /// </summary>
        public static void Load(this ThemeComponent self, bool reload)
        {
            self.Constructors.Clear();
            // Only Theme subclasses that have exactly this (DContainer, string, DData) constructor
            // are kept; other subclasses are skipped.
            Type[] parameters = { typeof(DContainer), typeof(string), typeof(DData) };
            foreach (Type type in Game.EventSystem.GetSubclass(typeof(Theme)))
            {
                ConstructorInfo constructor = type.GetConstructor(parameters);
                if (constructor != null)
                {
                    // Constructors are keyed by simple class name, so a later type with the same
                    // Name replaces an earlier one.
                    self.Constructors[type.Name] = constructor;
                }
            }
            // The container is cast to ThemeContainer, so any other container type throws
            // InvalidCastException when the creator runs.
            self.Creator = (container, index, db) => self.Construct((ThemeContainer)container, index, db);

            if (reload)
            {
                self.LoadHandlers(true);
            }
        }

        public static T GetModule<T>(this ThemeComponent self, string type) where T : ThemeModule
        {
            // The as cast yields null when the module is missing or is of another type.
            return self.GetModule(type) as T;
        }

        /// <summary>
        /// 活动类型的模块：冲榜和拉力赛竞猜有自己的全服数据，其余用通用模块。
        /// </summary>
        private static ThemeModule CreateModule(ThemeComponent self, string type)
        {
            // Matches exact, case-sensitive type names; any other name gets a plain ThemeModule.
            switch (type)
            {
                case "ThemeRush":
                    return new ThemeRushModule(type);
                case "RallyRush":
                    return new RallyRushModule(type);
                default:
                    return new ThemeModule(type);
            }
        }
    }
}
