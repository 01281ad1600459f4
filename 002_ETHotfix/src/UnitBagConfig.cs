/*
 * Holds one bag row with a capacity limit and a diamond cost for expansion, both read as ints on
 * the first getter call through Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class UnitBagConfig : IConfig
	{
		#region generated fields
		protected int m_Upper;
		protected int m_Diamond;

		/// <summary>
		/// 容量上限
		/// </summary>
		public int Upper { get { Initialize(); return m_Upper; } protected set { m_Upper = value;} }

		/// <summary>
		/// 扩容消耗钻石
		/// </summary>
		public int Diamond { get { Initialize(); return m_Diamond; } protected set { m_Diamond = value;} }
		#endregion

		public UnitBagConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without re-reading once m_Initialized is true; otherwise it fills both
		/// fields and then returns the base Initialize result.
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
			m_Upper = QueryInt("Upper");
			m_Diamond = QueryInt("Diamond");
		}
	}
}
