/*
 * Registers the drone table: the category points at Drone/DroneConfig, builds DroneConfig rows,
 * and publishes itself as Instance once base.EndInit completes. It is declared partial, so more
 * members can be added in other declarations of the same class.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public partial class DroneConfigCategory : ACategory<DroneConfig>
	{
		/// <inheritdoc cref="Instance"/>
		public static DroneConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DroneConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "Drone/DroneConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after the base setup, so Instance stays null until that setup has run.
			Instance = this;
		}
	}
}
