/*
 * Base for player battle inputs that carry a frame number, turn into compact JSON text and rebuild
 * from it. Serialize writes the runtime type name into InputType before converting. Deserialize
 * reads that field back to pick the concrete subclass, so both sides must resolve the same type
 * name. Subclasses override Execute to apply the input to BattleField, which is skipped by JSON
 * and must be assigned after Deserialize.
 */
using System;
using System.Text.RegularExpressions;
using ETHotfix;
using ETModel;
using LitJson;

namespace ETHotfix
{
    /// <summary> 战斗输入抽象基类 </summary>
    [Serializable]
    public abstract class ABattleInput
    {
        /// <summary> 战斗帧号 </summary>
        public int Frame { get; protected set; }
        /// <summary> 输入类型 </summary>
        public string InputType { get; protected set; }

        /// <summary> 战斗场景 </summary>
        [JsonIgnore] public BaseBattleField BattleField;
        
        /// <summary>
        /// Used to strip every whitespace character from the produced JSON, including any inside
        /// string values.
        /// </summary>
        private static readonly Regex s_Regex = new Regex(@"\s+|\t|\r|\n");

        public void SetFrame(int frame)
        {
            Frame = frame;
        }
        

        /// <summary> 执行输入, 此函数中, 真正实现输入逻辑 </summary>
        public virtual bool Execute()
        {
            return false;
        }

        /// <summary> 序列化成文本 </summary>
        public virtual string Serialize()
        {
            InputType = GetType().ToString();
            string data = BattleJsonHelper.ToJson(this);
            data = s_Regex.Replace(data, string.Empty);
            return data;
        }

        /// <summary> 反序列化为战斗输入 </summary>
        public static ABattleInput Deserialize(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            var dData = new DData(data);
            var inputType = dData.QueryString("InputType", null);
            if (string.IsNullOrEmpty(inputType))
            {
                return null;
            }

            // Type.GetType with a namespace-qualified name only finds types in the calling
            // assembly or the core library. If nothing resolves, or the type is abstract or not an
            // ABattleInput, the method returns null.
            var t = Type.GetType(inputType);
            if (null != t && !t.IsAbstract && typeof(ABattleInput).IsAssignableFrom(t))
            {
                return BattleJsonHelper.FromJson(t, data) as ABattleInput;
            }

            return null;
        }
    }
}
