/*
 * Declares only a category for hero spirit shop data. It reports HeroSpiritShopConfig as its item
 * type, uses the name Shop/HeroSpiritShopConfig, and stores itself in Instance after base.EndInit.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ConfigAttribute(-1073741568)]
	public class HeroSpiritShopConfigCategory : PlayShopConfigCategory
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroSpiritShopConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroSpiritShopConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			get { return "Shop/HeroSpiritShopConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Instance is null until base.EndInit has returned.
			Instance = this;
		}
	}
}
