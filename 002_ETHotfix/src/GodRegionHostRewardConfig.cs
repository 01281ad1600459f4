/*
 * Defines a client-side table whose rows carry a single integer column, GlodNum. Its category
 * points at the data file and sets the static Instance after base.EndInit. The column is read on
 * the first property access, through Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodRegionHostRewardConfigCategory : ACategory<GodRegionHostRewardConfig> 
	{
		public static GodRegionHostRewardConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodRegionHostRewardConfig); }}
		public override string ConfigFile { get { return "GodRegionHostRewardConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class GodRegionHostRewardConfig : IConfig
	{
		/// <summary>
		/// The property name and the column key string in InitializeGeneratedFields share the
		/// spelling GlodNum; changing one does not change the other.
		/// </summary>
		protected int m_GlodNum;
		public int GlodNum
		{
			get
			{
				Initialize();
				return this.m_GlodNum;
			}

			protected set
			{
				this.m_GlodNum = value;
			}
		}

		public GodRegionHostRewardConfig()
		{
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if(this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.GlodNum = this.QueryInt("GlodNum");
		}
	}
}
