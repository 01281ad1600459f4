/*
 * Loads SpringAppointmentConfig rows from Theme/SpringAppointmentConfig as a ThemeConfigCategory.
 * It publishes itself through Instance after base.EndInit completes.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SpringAppointmentConfigCategory : ThemeConfigCategory
	{
		public static SpringAppointmentConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SpringAppointmentConfig); } }
		public override string ConfigFile { get{ return "Theme/SpringAppointmentConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
