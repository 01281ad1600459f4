/*
 * Loads a player attribute's definition lazily from its underlying record. Initialize returns
 * false once m_Initialized is set. Otherwise it reads the key, tip, name and display strings, the
 * IsValue and IsTime flags and the integer Kind, then defers to the base Initialize. The category
 * class indexes configs by the Key read here.
 */
using ETModel;
using System.Runtime.CompilerServices;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
    public partial class PlayerAttrConfig : IConfig
    {
        protected string m_Key;
        protected string m_Tip;
        protected bool m_IsValue;
        protected bool m_IsTime;
        protected string m_Name;
        protected string m_ShowValue;
        protected int m_Kind;

        public PlayerAttrConfig()
        {
            this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }

            this.InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            m_Key = QueryString("Key");
            m_Tip = QueryString("Tip");
            // IsValue is the flag that AssertInt checks to decide whether an attribute is an
            // integer attribute.
            m_IsValue = QueryBoolean("IsValue");
            m_IsTime = QueryBoolean("IsTime");
            m_Name = QueryString("Name");
            m_ShowValue = QueryString("ShowValue");
            m_Kind = QueryInt("Kind");
        }
    }
}
