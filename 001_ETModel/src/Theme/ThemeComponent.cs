/*
 * Holds the server-wide theme state in registries that other code fills. Clear releases the
 * handlers and optionally the modules, and Dispose runs Clear(true) once before the base disposal.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ETModel
{
    /// <summary>
    /// 主题活动组件：全服一份。Handlers 是每个 ThemesConfig 行的调度器，Opening 是当前开启的调度器，
    /// Modules 是每类活动的全服数据，Constructors 是实体类名到构造函数的表，TaskReceivers 接收活动任务进度。
    /// Creator 由热更层设置，ThemeContainer 用它按配置构造活动实体。
    /// </summary>
    public class ThemeComponent : SingleComponent<ThemeComponent>
    {
        public readonly Dictionary<int, IThemeHandler> Handlers = new Dictionary<int, IThemeHandler>();

        public readonly Dictionary<int, IThemeHandler> Opening = new Dictionary<int, IThemeHandler>();

        public readonly Dictionary<string, ThemeModule> Modules = new Dictionary<string, ThemeModule>();

        public readonly Dictionary<string, ConstructorInfo> Constructors = new Dictionary<string, ConstructorInfo>();

        public Action<Role, int, int, int> TaskReceivers;

        public Func<DContainer, string, DData, Theme> Creator;

        /// <summary>
        /// 释放全部调度器；withModules 时一并丢弃活动模块。
        /// </summary>
        public void Clear(bool withModules)
        {
            // Only Handlers values are disposed; Opening is just emptied, and Constructors and
            // Creator survive both Clear and Dispose.
            foreach (IThemeHandler handler in Handlers.Values)
            {
                handler.Dispose();
            }
            Handlers.Clear();
            Opening.Clear();
            TaskReceivers = null;
            // Clear(false) leaves Modules and any unsaved module data in memory.
            if (withModules)
            {
                Modules.Clear();
            }
        }

        public override void Dispose()
        {
            // This guard makes a second Dispose a no-op instead of disposing the handlers again.
            if (IsDisposed)
            {
                return;
            }
            Clear(true);
            base.Dispose();
        }
    }
}
