/*
 * Loads SpringAppointmentTaskConfig rows from Theme/SpringAppointmentTaskConfig as a
 * ThemeTaskConfigCategory. It sets the static Instance once base.EndInit has returned.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SpringAppointmentTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static SpringAppointmentTaskConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SpringAppointmentTaskConfig); } }
		public override string ConfigFile { get{ return "Theme/SpringAppointmentTaskConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
