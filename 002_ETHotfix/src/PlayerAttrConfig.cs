/*
 * Wraps the loaded attribute fields in properties, and each getter triggers Initialize first. It
 * also adds static helpers. IsExploreAttrib classifies an attribute name by its prefix. The four
 * DEBUG-only assertions log an error when a lookup produced no config, and the AssertInt pair also
 * logs one when the config is not marked IsValue. Both the name and the id overloads exist, so
 * callers can check the result of either kind of lookup.
 */
using System;
using System.Diagnostics;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
    public partial class PlayerAttrConfig	
	{
		public string Key
		{
			get
			{
				Initialize();
				return m_Key;
			}
			protected set
			{
				m_Key = value;
			}
		}



		public string Tip
		{
			get
			{
				Initialize();
				return m_Tip;
			}
			protected set
			{
				m_Tip = value;
			}
		}



		public bool IsValue
		{
			get
			{
				Initialize();
				return m_IsValue;
			}
			protected set
			{
				m_IsValue = value;
			}
		}



		public bool IsTime
		{
			get
			{
				Initialize();
				return m_IsTime;
			}
			protected set
			{
				m_IsTime = value;
			}
		}



		public string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}



		public string ShowValue
		{
			get
			{
				Initialize();
				return m_ShowValue;
			}
			protected set
			{
				m_ShowValue = value;
			}
		}



		public int Kind
		{
			get
			{
				Initialize();
				return m_Kind;
			}
			protected set
			{
				m_Kind = value;
			}
		}

        /// <summary>
        /// Uses an ordinal, case-sensitive prefix test. For example, "ExploreSpeed" gives true and
        /// "exploreSpeed" gives false. A null attr throws.
        /// </summary>
        public static bool IsExploreAttrib(string attr)
        {
            return attr.StartsWith("Explore", StringComparison.Ordinal);
        }

        /// <summary>
        /// With Conditional("DEBUG"), calls to this method, argument evaluation included, are
        /// removed from builds that do not define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        public static void AssertNotNull(PlayerAttrConfig config, string attr)
        {
            if (config == null)
            {
                Log.Error($"不存在属性：{attr},请检查配置{nameof(PlayerAttrConfig)}，如不需要请删除对应属性代码！！！");
            }
        }

        [Conditional("DEBUG")]
        public static void AssertInt(PlayerAttrConfig config, string attr)
        {
            if (config == null)
            {
                Log.Error($"不存在属性：{attr}，请检查配置{nameof(PlayerAttrConfig)}，如不需要请删除对应属性代码！！！");
                // Returning here keeps the null config from being dereferenced by the IsValue
                // check below.
                return;
            }
            // Reading IsValue calls Initialize on the config, so an unloaded config is loaded
            // here.
            if (!config.IsValue)
            {
                Log.Error($"属性{attr}不是Int类型,请检查配置PlayerAttrConfig");
            }
        }

        /// <summary>
        /// Overload for lookups by numeric attribute id rather than by name.
        /// </summary>
        [Conditional("DEBUG")]
        public static void AssertNotNull(PlayerAttrConfig config, int attr)
        {
            if (config == null)
            {
                Log.Error($"不存在属性ID：{attr},请检查配置{nameof(PlayerAttrConfig)}，如不需要请删除对应属性代码！！！");
            }
        }

        [Conditional("DEBUG")]
        public static void AssertInt(PlayerAttrConfig config, int attr)
        {
            if (config == null)
            {
                Log.Error($"不存在属性ID：{attr}，请检查配置{nameof(PlayerAttrConfig)}，如不需要请删除对应属性代码！！！");
                return;
            }
            if (!config.IsValue)
            {
                Log.Error($"属性ID{attr}不是Int类型,请检查配置{nameof(PlayerAttrConfig)}");
            }
        }
	}
}
