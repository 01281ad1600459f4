using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>GodFallStreakConfig</para>
	/// </summary>
	public class GodFallStreakConfig: IConfig
	{
		public const int BaseStreak = 3;
		/// <summary>
		/// <para>WinStreak</para>
		/// <para>List of win weights according to current win streak</para>
		/// </summary>
		protected int[] m_Win;
		/// <summary>
		/// <para>WinStreak</para>
		/// <para>List of win weights according to current win streak</para>
		/// </summary>
		public int[] Win
		{
			get
			{
				// Triggers the one-time parse. The stored array itself is returned, so a caller
				// changing it changes it for every later caller.
				Initialize();
				return m_Win;
			}
			protected set
			{
				m_Win = value;
			}
		}
		/// <summary>
		/// <para>LoseStreak</para>
		/// <para>List of win weights according to current lose streak</para>
		/// </summary>
		protected int[] m_Lose;
		/// <summary>
		/// <para>LoseStreak</para>
		/// <para>List of win weights according to current lose streak</para>
		/// </summary>
		public int[] Lose
		{
			get
			{
				Initialize();
				return m_Lose;
			}
			protected set
			{
				m_Lose = value;
			}
		}
		public GodFallStreakConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Returns false on repeat calls, so each row's weight arrays are parsed only once.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// This row's Id is the streak threshold that GodFallStreakConfigCategory matches
			// against when choosing these arrays.
			m_Win = QueryIntArrayS("Win");
			m_Lose = QueryIntArrayS("Lose");
		}
	}
}
