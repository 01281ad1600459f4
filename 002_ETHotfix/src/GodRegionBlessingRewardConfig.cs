/*
 * Defines a table of blessing reward rows that is loaded on both client and server. Its category
 * points at the data file and sets the static Instance after base.EndInit. Each row holds three
 * Fix64 columns and one integer column, Prayer, and all four are filled lazily on the first
 * property read.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The attribute combines CLIENT and SERVER with a bitwise OR, so this one category is flagged
	/// for both sides, unlike the client-only categories nearby.
	/// </summary>
	[ConfigAttribute(AConfigComponet.CLIENT|AConfigComponet.SERVER)]
	public class GodRegionBlessingRewardConfigCategory : ACategory<GodRegionBlessingRewardConfig> 
	{
		public static GodRegionBlessingRewardConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodRegionBlessingRewardConfig); }}
		public override string ConfigFile { get { return "GodRegionBlessingRewardConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class GodRegionBlessingRewardConfig : IConfig
	{
		/// <summary>
		/// The High and Low item values are Fix64 rather than int, so InitializeGeneratedFields
		/// parses them with QueryFix64.
		/// </summary>
		protected Fix64 m_HighItem1;
		public Fix64 HighItem1
		{
			get
			{
				Initialize();
				return this.m_HighItem1;
			}

			protected set
			{
				this.m_HighItem1 = value;
			}
		}
		protected Fix64 m_HighItem2;
		public Fix64 HighItem2
		{
			get
			{
				Initialize();
				return this.m_HighItem2;
			}

			protected set
			{
				this.m_HighItem2 = value;
			}
		}
		protected Fix64 m_LowItem1;
		public Fix64 LowItem1
		{
			get
			{
				Initialize();
				return this.m_LowItem1;
			}

			protected set
			{
				this.m_LowItem1 = value;
			}
		}
		protected int m_Prayer;
		public int Prayer
		{
			get
			{
				Initialize();
				return this.m_Prayer;
			}

			protected set
			{
				this.m_Prayer = value;
			}
		}

		public GodRegionBlessingRewardConfig()
		{
			// No BonusId/BonusNum columns exist in this row, so m_HasBonus is false.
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
			this.HighItem1 = this.QueryFix64("HighItem1");
			this.HighItem2 = this.QueryFix64("HighItem2");
			this.LowItem1 = this.QueryFix64("LowItem1");
			this.Prayer = this.QueryInt("Prayer");
		}
	}
}
