/*
 * Holds one star row whose single string column is read into m_StarStr when a getter first calls
 * Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 无限之星
	/// </summary>
	public class UnlimitedStarConfig : IConfig
	{
		#region generated fields
		protected string m_StarStr;

		/// <summary>
		/// 星星描述
		/// </summary>
		public string StarStr { get { Initialize(); return m_StarStr; } protected set { m_StarStr = value;} }
		#endregion

		public UnlimitedStarConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false once m_Initialized is true; otherwise it reads the string before returning
		/// the base Initialize result.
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
			m_StarStr = QueryString("StarStr");
		}
	}
}
