/*
 * Configs implementing this interface return their attributes as Fix64 values keyed by string.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// 多属性配置标记接口
    /// </summary>
    public interface IMultiAttrConfig
    {
        IReadOnlyDictionary<string, Fix64> GetAttrs();
    }
}
