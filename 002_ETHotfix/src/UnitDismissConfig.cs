/*
 * Holds one dismiss row giving the coin, dust and experience amounts a dismissed character yields.
 * The three int columns are copied into fields the first time any getter calls Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class UnitDismissConfig : IConfig
	{
		#region generated fields
		protected int m_DismissCoin;
		protected int m_HeroDust;
		protected int m_UnitExp;

		/// <summary>
		/// 角色分解获得勇士币
		/// </summary>
		public int DismissCoin { get { Initialize(); return m_DismissCoin; } protected set { m_DismissCoin = value;} }

		/// <summary>
		/// 角色分解获得角色开发粉
		/// </summary>
		public int HeroDust { get { Initialize(); return m_HeroDust; } protected set { m_HeroDust = value;} }

		/// <summary>
		/// 角色分解获得角色经验
		/// </summary>
		public int UnitExp { get { Initialize(); return m_UnitExp; } protected set { m_UnitExp = value;} }
		#endregion

		public UnitDismissConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Skips the column reads when m_Initialized is already true and returns false; otherwise
		/// the fields are read first and the base result is returned.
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
			m_DismissCoin = QueryInt("DismissCoin");
			m_HeroDust = QueryInt("HeroDust");
			m_UnitExp = QueryInt("UnitExp");
		}
	}
}
