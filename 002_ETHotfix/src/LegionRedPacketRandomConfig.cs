/*
 * Publishes the red packet category as Instance on EndInit and adds two readers for a row's
 * numbered R_ columns.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(LoadType.File)]
	public partial class LegionRedPacketRandomConfigCategory : ACategory<LegionRedPacketRandomConfig>
	{
		public static LegionRedPacketRandomConfigCategory Instance;
		
		public override Type ConfigType { get { return (typeof(LegionRedPacketRandomConfig)); } }
		public override string ConfigFile { get { return "Legion/LegionRedPacketRandomConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public partial class LegionRedPacketRandomConfig
	{
		/// <summary>
		/// Reads R_1, R_2 and onward until the first value that is not above zero. That value is
		/// left out, along with every column after it. R_1=5, R_2=3, R_3=0 gives [5, 3].
		/// </summary>
		public List<int> GetRandomList()
		{
			var result = new List<int>();
			var index = 0;
			while (true)
			{
				index++;
				var key = $"R_{index}";
				var num = this.QueryInt(key);
				if (num <= 0)
					break;

				result.Add(num);
			}
			return result;
		}
		public int GetCount(int index)
		{
			// index is zero-based, so GetCount(0) reads R_1.
			var key = $"R_{index + 1}";
			return this.QueryInt(key);
		}
	}
}
