/*
 * Declares the category for Theme/CarnivalHeroConfig_3080. ConfigType and ConfigFile report the
 * row type and data path, and EndInit publishes this object as the static Instance only after
 * base.EndInit returns, replacing any earlier instance.
 */
using System;
//CarnivalHeroConfig_3080
namespace ETHotfix
{
	/// <summary>
	/// <para>主题：嘉年华、装备转盘、转盘寻宝、吉祥物、奇迹之塔、猜拳</para>
	/// <para>配置：Theme/CarnivalHeroConfig_3080</para>
	/// <para>引用：CarnivalHeroConfigCategory</para>
	/// </summary>
    [ETModel.Config ( -1073741568 ) ]
    public class CarnivalHeroConfig_3080Category : ThemeConfigCategory
    {
		public static CarnivalHeroConfig_3080Category Instance;
		override public Type ConfigType
		{
			get
			{
				return typeof ( CarnivalHeroConfig_3080 );
			}
		}
		override public string ConfigFile
		{
			get
			{
				return "Theme/CarnivalHeroConfig_3080";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
    }
}
