/*
 * Holds one puzzle row: a number and a single bonus id/count pair. They are read as integers on
 * first access through Initialize, which loads all three columns once and then calls the base.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingPuzzleConfig: ThemeConfig
	{
		protected int m_No;
		
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		public override int No 
		{
			get
			{
				// Every getter loads the row first; only the first call does any reading.
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		
		public  int BonusId1 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		public  int BonusNum1 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		public SpringOutingPuzzleConfig()
		{
			// Sets the base bonus flag for puzzle rows.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// No goes through its setter; the bonus pair is written to its fields directly.
			this.No = this.QueryInt("No");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
		}
	}
}
