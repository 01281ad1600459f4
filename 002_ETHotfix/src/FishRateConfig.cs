/*
 * Picks a fish quality and makes a junk roll for a fishing level from the rate table, which has
 * one row per level. Each row holds one rate per quality plus a junk value, all read lazily as
 * fixed-point numbers.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(((int)(ConfigSystemId.CompleteGame2)))]
	public class FishRateConfigCategory : ACategory<FishRateConfig>
	{
		public static FishRateConfigCategory Instance;
		/// <summary>
		/// The order matters: GetRandomQuality weighs these entries in this order, and the first
		/// entry is its fallback.
		/// </summary>
		public static int[] Qualities = new int[] {(int)Quality.Blue, (int)Quality.Purple, (int)Quality.Orange, (int)Quality.Red};

		public int GetRandomQuality(int level)
		{
			// The level is used directly as the row id.
			var cfg = base.Get(level) as FishRateConfig;
			if (cfg == null)
			{
				return Qualities[0];
			}

			// Each rate is scaled by 1000 and truncated to a weight, so 0.125 becomes 125. A
			// missing level row falls back to the first quality.
			return RandomX.I.Select(Qualities, (v) => (cfg.QueryFix64($"{(Quality)v}") * 1000).int_value);
		}

		public bool RollJunk(int level)
		{
			var cfg = base.Get(level);
			if (cfg == null)
			{
				return false;
			}

			// Junk is divided by 100 before the roll, so a value of 25 is passed as 0.25; a level
			// with no row never rolls junk.
			return RandomX.I.True((cfg as FishRateConfig).Junk / 100);
		}

		public override Type ConfigType
		{
			get { return typeof (FishRateConfig); }
		}

		public override string ConfigFile
		{
			get { return @"Fish/FishRateConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FishRateConfig : IConfig
	{
		#region Field
		protected Fix64 m_Blue;
		protected Fix64 m_Purple;
		protected Fix64 m_Orange;
		protected Fix64 m_Red;
		protected Fix64 m_Junk;

		public Fix64 Blue
		{
			get
			{
				Initialize();
				return m_Blue;
			}
			protected set { m_Blue = value; }
		}

		public Fix64 Purple
		{
			get
			{
				Initialize();
				return m_Purple;
			}
			protected set { m_Purple = value; }
		}

		public Fix64 Orange
		{
			get
			{
				Initialize();
				return m_Orange;
			}
			protected set { m_Orange = value; }
		}

		public Fix64 Red
		{
			get
			{
				Initialize();
				return m_Red;
			}
			protected set { m_Red = value; }
		}

		public Fix64 Junk
		{
			get
			{
				Initialize();
				return m_Junk;
			}
			protected set { m_Junk = value; }
		}
		#endregion Field

		#region Ctor
		public FishRateConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if(m_Initialized) return false;
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Blue = QueryFix64("Blue");
			m_Purple = QueryFix64("Purple");
			m_Orange = QueryFix64("Orange");
			m_Red = QueryFix64("Red");
			m_Junk = QueryFix64("Junk");
		}
		#endregion
	}
}
