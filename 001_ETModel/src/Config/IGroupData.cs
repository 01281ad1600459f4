using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A group of table data under one Id (draw pools, rate groups).
    /// </summary>
    public interface IGroupData<T>
    {
        int Id { get; }

        List<T> Datas { get; }
    }
}
