using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ETHotfix
{
    /// <summary>
    /// Marks a member the battle's JSON leaves out (a battle input's field).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class JsonIgnoreAttribute : Attribute
    {
    }

    /// <summary>
    /// The JSON of battle inputs: public fields and properties (also those with a non-public
    /// setter), without the members marked JsonIgnore.
    /// </summary>
    public static class BattleJsonHelper
    {
        private class Resolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                if (member.GetCustomAttribute<JsonIgnoreAttribute>() != null)
                {
                    property.Ignored = true;
                }
                else if (member is PropertyInfo info && info.GetSetMethod(true) != null)
                {
                    property.Writable = true;
                }
                return property;
            }
        }

        private static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings { ContractResolver = new Resolver() };

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, s_Settings);
        }

        public static object FromJson(Type type, string json)
        {
            return JsonConvert.DeserializeObject(json, type, s_Settings);
        }
    }
}
