/*
 * Declares the client-side category for HalfAnniversaryQuestionTaskConfig rows. It derives from
 * ThemeTaskConfigCategory, names its data file under Theme, and sets the static Instance after
 * base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class HalfAnniversaryQuestionTaskConfigCategory : ThemeTaskConfigCategory 
	{
		public static HalfAnniversaryQuestionTaskConfigCategory Instance;
		public override Type ConfigType { get { return typeof(HalfAnniversaryQuestionTaskConfig); }}
		public override string ConfigFile { get { return "Theme/HalfAnniversaryQuestionTaskConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
