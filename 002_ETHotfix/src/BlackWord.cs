using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
    /// <summary>
    /// 屏蔽词文本（Mongo.Admin 的 BlackWord 集合）：每种类型（BanWords、RegexWords…）一条，以类型为 _id，
    /// Content 为以 | 分隔的词或正则
    /// </summary>
    public class BlackWord
    {
        [BsonId]
        public string Type { get; set; }

        public string Content { get; set; }
    }
}
