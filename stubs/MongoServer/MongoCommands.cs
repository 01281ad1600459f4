// Stands in for a MongoDB server: the commands the driver sends for the project's Mongo wrapper,
// over documents kept in memory per database and collection.
using System;
using System.Collections.Generic;
using MongoDB.Bson;

namespace MongoServerStub
{
    public sealed class MongoCommands
    {
        // "db.collection" → its documents in insertion order
        private readonly Dictionary<string, List<BsonDocument>> m_Collections = new Dictionary<string, List<BsonDocument>>();

        public BsonDocument Run(string db, BsonDocument command, int connectionId)
        {
            string name = command.GetElement(0).Name;
            lock (m_Collections)
            {
                switch (name)
                {
                    case "hello":
                    case "isMaster":
                    case "ismaster":
                        return Hello(connectionId);
                    case "find":
                        return Find(db, command);
                    case "update":
                        return Update(db, command);
                    default:
                        // Only hello/isMaster, find and update are answered; insert, delete,
                        // getMore, aggregate and the rest get CommandNotFound here, where a real
                        // server would run them.
                        return Error(59, "CommandNotFound", $"no such command: '{name}'");
                }
            }
        }

        public static BsonDocument Error(int code, string codeName, string message)
        {
            return new BsonDocument { { "ok", 0.0 }, { "errmsg", message }, { "code", code }, { "codeName", codeName } };
        }

        /// <summary>
        /// A standalone server without sessions or streaming heartbeats.
        /// </summary>
        private static BsonDocument Hello(int connectionId)
        {
            return new BsonDocument
            {
                { "helloOk", true },
                { "ismaster", true },
                { "isWritablePrimary", true },
                { "maxBsonObjectSize", 16 * 1024 * 1024 },
                { "maxMessageSizeBytes", 48000000 },
                { "maxWriteBatchSize", 100000 },
                { "localTime", DateTime.UtcNow },
                { "minWireVersion", 0 },
                { "maxWireVersion", 21 },
                { "readOnly", false },
                { "connectionId", connectionId },
                { "ok", 1.0 },
            };
        }

        private List<BsonDocument> Collection(string db, string name)
        {
            string key = db + "." + name;
            if (!m_Collections.TryGetValue(key, out List<BsonDocument> documents))
                m_Collections[key] = documents = new List<BsonDocument>();
            return documents;
        }

        /// <summary>
        /// Every match in one batch (cursor id 0), so no getMore follows.
        /// </summary>
        private BsonDocument Find(string db, BsonDocument command)
        {
            string name = command["find"].AsString;
            // Only the filter is read: projection, sort, skip and limit in the command are
            // ignored, unlike a real server, so every match comes back in insertion order.
            BsonDocument filter = command.GetValue("filter", new BsonDocument()).AsBsonDocument;
            BsonArray batch = new BsonArray();
            foreach (BsonDocument document in Collection(db, name))
            {
                if (Matches(document, filter))
                    batch.Add(document.DeepClone());
            }
            BsonDocument cursor = new BsonDocument { { "firstBatch", batch }, { "id", 0L }, { "ns", db + "." + name } };
            return new BsonDocument { { "cursor", cursor }, { "ok", 1.0 } };
        }

        /// <summary>
        /// Replacement updates (the wrapper's ReplaceAsync), with upsert; update operators are not served.
        /// </summary>
        private BsonDocument Update(string db, BsonDocument command)
        {
            List<BsonDocument> documents = Collection(db, command["update"].AsString);
            int matched = 0, modified = 0;
            BsonArray upserted = new BsonArray();
            BsonArray errors = new BsonArray();
            BsonArray updates = command["updates"].AsBsonArray;
            for (int index = 0; index < updates.Count; index++)
            {
                BsonDocument update = updates[index].AsBsonDocument;
                BsonDocument filter = update["q"].AsBsonDocument;
                BsonDocument replacement = update["u"].AsBsonDocument;
                if (replacement.ElementCount > 0 && replacement.GetElement(0).Name.StartsWith("$"))
                {
                    errors.Add(new BsonDocument { { "index", index }, { "code", 9 }, { "errmsg", "update operators are not served by this stand-in" } });
                    break;
                }

                int found = documents.FindIndex(d => Matches(d, filter));
                if (found >= 0)
                {
                    BsonDocument old = documents[found];
                    BsonDocument document = WithId(replacement, old["_id"]);
                    matched++;
                    if (!document.Equals(old))
                        modified++;
                    documents[found] = document;
                }
                else if (update.GetValue("upsert", false).ToBoolean())
                {
                    BsonValue id = replacement.GetValue("_id", null) ?? filter.GetValue("_id", null) ?? ObjectId.GenerateNewId();
                    documents.Add(WithId(replacement, id));
                    upserted.Add(new BsonDocument { { "index", index }, { "_id", id } });
                }
            }

            BsonDocument result = new BsonDocument { { "n", matched + upserted.Count }, { "nModified", modified } };
            if (upserted.Count > 0)
                result["upserted"] = upserted;
            if (errors.Count > 0)
                result["writeErrors"] = errors;
            result["ok"] = 1.0;
            return result;
        }

        /// <summary>
        /// The document with _id first, as the server stores it.
        /// </summary>
        private static BsonDocument WithId(BsonDocument document, BsonValue id)
        {
            BsonDocument result = new BsonDocument("_id", id);
            foreach (BsonElement element in document)
            {
                if (element.Name != "_id")
                    result.Add(element.Name, element.Value.DeepClone());
            }
            return result;
        }

        /// <summary>
        /// Every field of the filter must equal the document's (a missing field equals null);
        /// {field: {$eq: v}} is the same as {field: v}. Numbers compare by value.
        /// </summary>
        public static bool Matches(BsonDocument document, BsonDocument filter)
        {
            foreach (BsonElement element in filter)
            {
                BsonValue expected = element.Value;
                if (expected is BsonDocument op && op.ElementCount == 1 && op.GetElement(0).Name == "$eq")
                    expected = op[0];
                BsonValue actual = document.GetValue(element.Name, BsonNull.Value);
                // Only equality is tested. An operator other than a lone $eq, such as $gt or $in,
                // is compared as a literal subdocument where a real server would evaluate it. An
                // array field must equal the expected value as a whole, whereas a real server also
                // matches an array that contains it.
                if (actual.CompareTo(expected) != 0)
                    return false;
            }
            return true;
        }
    }
}
