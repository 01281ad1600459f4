/*
 * Holds one label row with a name, a description and a color. The two strings come from
 * QueryString and the color from QueryInt, all filled on the first getter call through Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 角色标签（角色上阵一定人数后给予Buff）
	/// </summary>
	public class UnitLabelConfig : IConfig
	{
		#region generated fields
		protected string m_Name;
		protected string m_Desc;
		protected int m_Color;

		/// <summary>
		/// 标签名称
		/// </summary>
		public string Name { get { Initialize(); return m_Name; } protected set { m_Name = value;} }

		/// <summary>
		/// 标签内容
		/// </summary>
		public string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value;} }

		/// <summary>
		/// 颜色
		/// </summary>
		public int Color { get { Initialize(); return m_Color; } protected set { m_Color = value;} }
		#endregion

		public UnitLabelConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Guarded by m_Initialized, so later getter calls return the cached strings without
		/// querying again; first-time reads happen before the base Initialize.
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
			m_Name = QueryString("Name");
			m_Desc = QueryString("Desc");
			m_Color = QueryInt("Color");
		}
	}
}
