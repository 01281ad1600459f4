/*
 * Ties the maze table to its row class: ConfigType names ActivityMazeConfig as the type built from
 * "Activity/ActivityMazeConfig", and EndInit publishes the category through the static Instance
 * once base.EndInit has finished.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 迷宫寻径
	///</summary>
	[Config(-1073741568)]
	public class ActivityMazeConfigCategory : ActivityConfigCategory
	{
		public static ActivityMazeConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityMazeConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityMazeConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
