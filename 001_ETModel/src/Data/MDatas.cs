using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A list of records (the battle fields name MDatas&lt;DData&gt; as DDatas).
    /// </summary>
    public class MDatas<T> : List<T>
    {
    }
}
