/*
 * Loads Theme/IceSnowPuzzleConfig as IceSnowPuzzleConfig rows, each holding No and a single bonus
 * id and count pair read as integers. Getters call Initialize before returning, and the category
 * publishes itself as Instance after base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowPuzzleConfigCategory : ThemeConfigCategory
    {
		/// <summary>
		/// Null until EndInit has completed.
		/// </summary>
		public static IceSnowPuzzleConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowPuzzleConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowPuzzleConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Has only the No override and one bonus pair.
	/// </summary>
	public class IceSnowPuzzleConfig : ThemeConfig
    {
		protected int m_No;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}


		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}


		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}


		public IceSnowPuzzleConfig() { m_HasBonus = true; }

		/// <summary>
		/// Returns false once m_Initialized is set. Otherwise it fills three fields and then defers
		/// to the base.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
