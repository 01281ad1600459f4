/*
 * Checks DData as a key-value document: typed reads out of JSON with conversions on query,
 * defaults for absent keys, nested documents and lists, and that the binary form and a second JSON
 * parse both reproduce the same JSON. The second test covers the alternating key-value
 * constructor, counters, created lists and URL query output.
 */
using System.Collections.Generic;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class DDataTests
    {
        [Fact]
        public void JsonAndBinaryFormsKeepValuesAndQueriesConvert()
        {
            // 9000000000 is too large for an int, so it is read with QueryLong.
            DData data = DData.RestoreJson("{\"id\":7,\"big\":9000000000,\"name\":\"a\",\"ok\":true,\"ids\":[1,2],\"sub\":{\"x\":1.5},\"rows\":[{\"k\":1}]}");
            Assert.Equal(7, data.QueryInt("id"));
            Assert.Equal(9000000000L, data.QueryLong("big"));
            Assert.Equal(3, data.QueryInt("missing", 3));
            Assert.True(data.QueryBoolean("ok"));
            Assert.Equal(new[] { 1, 2 }, data.QueryIntArray("ids"));
            Assert.Equal(1.5, data.QueryData("sub").QueryDouble("x"));
            Assert.Equal(1, data.QueryDataList("rows")[0].QueryInt("k"));
            // An absent key gives null for a list query.
            Assert.Null(data.QueryIntList("none"));

            // QueryIntList returns the stored list itself, not a copy: adding 3 to it shows up
            // when the array is queried.
            List<int> list = data.QueryIntList("ids");
            list.Add(3);
            Assert.Equal(new[] { 1, 2, 3 }, data.QueryIntArray("ids"));

            DData copy = DData.FromBytes(data.ToBytes());
            // The binary round trip and a second JSON parse both give identical JSON.
            Assert.Equal(data.ToJson(), copy.ToJson());
            Assert.Equal(data.ToJson(), DData.RestoreJson(data.ToJson()).ToJson());
        }

        [Fact]
        public void PairConstructorAddAndHttpParams()
        {
            // Arguments alternate key and value.
            DData data = new DData("dist", 1, "name", "a b");
            Assert.Equal(5, data.AddInt("dist", 4));
            // Parameters keep insertion order and a space is encoded as %20.
            Assert.Equal("dist=5&name=a%20b", data.ToHttpParam());
            // Passing true creates and stores a list for an absent key.
            Assert.True(data.QueryIntList("new", true) != null && data.ContainsKey("new"));
        }
    }
}
