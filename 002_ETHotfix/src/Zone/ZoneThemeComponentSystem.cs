/*
 * Builds and holds one cross-server handler per theme config entry, keyed by theme id.
 * LoadHandlers, run by Init, first disposes any handlers already held. It then matches each
 * config's handler type name, prefixed with "Z", against the non-abstract subclasses of
 * AZoneThemeHandler that the event system reports. For each match it creates an instance and
 * awaits its Initialize with that config. GetHandler hands one out by id and type, and Unload
 * disposes them all.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneThemeComponent : SingleComponent<ZoneThemeComponent>
    {
        /// <summary>
        /// 活动编号 → 跨服活动调度器。
        /// </summary>
        public readonly Dictionary<int, AZoneThemeHandler> Handlers = new Dictionary<int, AZoneThemeHandler>();
    }

    public static partial class ZoneThemeComponentSystem
    {
        public static async ETTask Init(this ZoneThemeComponent self)
        {
            Log.Info("ZoneThemeComponent Init");
            await self.LoadHandlers();
        }

        public static void Ready(this ZoneThemeComponent self)
        {
            Log.Info("ZoneThemeComponent Ready");
        }

        public static async ETTask Unload(this ZoneThemeComponent self)
        {
            Log.Info("ZoneThemeComponent Unload");
            self.Clear();
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// 每个有跨服调度器（"Z" + 活动处理器名）的活动建一个调度器，读入记录后开始计时；幸运回馈活动先读入它们的记录。
        /// </summary>
        public static async ETTask LoadHandlers(this ZoneThemeComponent self)
        {
            // Clearing first lets LoadHandlers run again without the Add below throwing on an id
            // it already holds, and the old handlers are disposed rather than dropped.
            self.Clear();
            await self.LoadLuckyCodes();
            Dictionary<string, Type> map = new Dictionary<string, Type>();
            foreach (Type type in Game.EventSystem.GetSubclass(typeof(AZoneThemeHandler)))
            {
                if (!type.IsAbstract)
                    map[type.Name] = type;
            }
            foreach (ThemesConfig config in ThemesConfigCategory.Instance.Values)
            {
                string name = config.GetHandlerType();
                // For example, a config whose handler type is "Foo" gets a handler only if a class
                // named "ZFoo" exists; a null or unmatched name is skipped.
                if (name == null || !map.TryGetValue("Z" + name, out Type handlerType))
                    continue;
                AZoneThemeHandler handler = (AZoneThemeHandler)Activator.CreateInstance(handlerType);
                self.Handlers.Add(config.Id, handler);
                await handler.Initialize(config);
            }
            Log.Info($"ZoneThemeComponent handlers: {string.Join(",", self.Handlers.Keys)}");
        }

        public static T GetHandler<T>(this ZoneThemeComponent self, int id) where T : AZoneThemeHandler
        {
            self.Handlers.TryGetValue(id, out AZoneThemeHandler handler);
            // Null both when the id has no handler and when its handler is not a T.
            return handler as T;
        }

        private static void Clear(this ZoneThemeComponent self)
        {
            foreach (AZoneThemeHandler handler in self.Handlers.Values)
                handler.Dispose();
            self.Handlers.Clear();
        }
    }
}
