using ETModel;
using System;
namespace ETHotfix
{
	/// <summary>
	/// <para>图鉴类实体</para>
	/// </summary>
	public class HandBookRewordInfo : Pool<HandBookRewordInfo>
	{
        /// <summary>
        /// 奖励类型
        /// </summary>
        public int Type;
        /// <summary>
        /// 描述属性
        /// </summary>
		public string Path;
        /// <summary>
        /// 对应HandBookDataConfig表id
        /// </summary>
		public int ConfigId;
        /// <summary>
        /// 描述属性
        /// </summary>
		public int Value1;
        /// <summary>
        /// 描述属性
        /// </summary>
		public int Value2;

		/// <summary>
		/// Instances come from a pool and every field is overwritten, so nothing from an earlier
		/// use carries over. config is stored as ConfigId, the HandBookDataConfig row id.
		/// </summary>
		public static HandBookRewordInfo Create(int type, string path, int config, int value1,int value2)
		{
			var instance = Pool<HandBookRewordInfo>.Take(true);
			instance.Type = type;
			instance.Path = path;
			instance.ConfigId = config;
			instance.Value1 = value1;
			instance.Value2 = value2;
			return instance;
		}

	}
}
