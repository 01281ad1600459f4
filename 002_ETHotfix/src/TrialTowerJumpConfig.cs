/*
 * Holds one trial-tower jump row with IsSingle, Power and Storey, read lazily: the first getter
 * call runs Initialize, which copies each column into its field through the base query helpers.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class TrialTowerJumpConfig : IConfig
	{
		#region generated fields
		protected bool m_IsSingle;
		/// <summary>
		/// Read with QueryLong rather than QueryInt, so power values beyond the int range fit.
		/// </summary>
		protected long m_Power;
		protected int m_Storey;

		public bool IsSingle { get { Initialize(); return m_IsSingle; } protected set { m_IsSingle = value;} }

		/// <summary>
		/// 跳层所需战力
		/// </summary>
		public long Power { get { Initialize(); return m_Power; } protected set { m_Power = value;} }

		/// <summary>
		/// 连续跳到的层数
		/// </summary>
		public int Storey { get { Initialize(); return m_Storey; } protected set { m_Storey = value;} }
		#endregion

		public TrialTowerJumpConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Once m_Initialized is true this returns false and leaves the fields as they are;
		/// otherwise the fields are filled before the base Initialize runs, and its result is
		/// returned.
		/// </summary>
		public override bool Initialize()
		{
			if( m_Initialized )
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_IsSingle = QueryBoolean("IsSingle");
			m_Power = QueryLong("Power");
			m_Storey = QueryInt("Storey");
		}
	}
}
