/*
 * Singleton component that keeps hotfix task proxies by name and disposes each one when the
 * component itself is disposed. The attribute tags task classes with the server role that runs
 * them.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 定时任务组件：Tasks 按名字保存热更层的定时任务（ATimeTask）。
    /// </summary>
    public class TimeTaskComponent : SingleComponent<TimeTaskComponent>
    {
        public readonly Dictionary<string, IHotfixProxy> Tasks = new Dictionary<string, IHotfixProxy>();

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // Each proxy is disposed before the map is cleared and the base dispose runs; the
            // IsDisposed check above stops a second call from disposing them twice.
            foreach (IHotfixProxy task in Tasks.Values)
            {
                task.Dispose();
            }
            Tasks.Clear();
            base.Dispose();
        }
    }

    /// <summary>
    /// 标记定时任务类，AppType 为运行它的服务器角色。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TimeTaskAttribute : BaseAttribute
    {
        public AppType AppType { get; }

        public TimeTaskAttribute(AppType appType)
        {
            AppType = appType;
        }
    }
}
