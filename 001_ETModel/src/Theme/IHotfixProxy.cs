using System;

namespace ETModel
{
    /// <summary>
    /// 热更层对象：热更重载时由持有者释放并重建。
    /// </summary>
    public interface IHotfixProxy : IDisposable
    {
    }
}
