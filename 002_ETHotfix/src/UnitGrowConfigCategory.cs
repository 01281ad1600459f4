/*
 * Registers the daily growth table and maps a stat name to its growth value.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 英雄每日养成配置表
	/// </summary>
	[Config(OptionAttribute.Constant | OptionAttribute.Client)]
	public class UnitGrowConfigCategory: ACategory<UnitGrowConfig>
	{
		public static UnitGrowConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(UnitGrowConfig); }
		}

		public override string ConfigFile
		{
			get { return "Unit/UnitGrowConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class UnitGrowConfig
	{
		/// <summary>
		/// Names match case-sensitively against seven stat names; any other name, or null, returns
		/// Fix64.zero. Example: "Atn" returns Atn, while "atn" returns zero.
		/// </summary>
		public Fix64 GetValue(string type)
		{
			Fix64 value = Fix64.zero;
			switch (type)
			{
				case "Hp":
					value = Hp;
					break;
				case "Atn":
					value = Atn;
					break;
				case "Int":
					value = Int;
					break;
				case "Def":
					value = Def;
					break;
				case "Res":
					value = Res;
					break;
				case "HitValue":
					value = HitValue;
					break;
				case "DodgeValue":
					value = DodgeValue;
					break;
			}

			return value;
		}
	}
}
