/*
 * Holds one picture-sort row with two int sort keys, copied from the row's columns the first time
 * a getter calls Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class UnitPictureSortConfig : IConfig
	{
		#region generated fields
		protected int m_Sort1;
		protected int m_Sort2;

		/// <summary>
		/// 排序一
		/// </summary>
		public int Sort1 { get { Initialize(); return m_Sort1; } protected set { m_Sort1 = value;} }

		/// <summary>
		/// 排序二
		/// </summary>
		public int Sort2 { get { Initialize(); return m_Sort2; } protected set { m_Sort2 = value;} }
		#endregion

		public UnitPictureSortConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Repeat calls return false once m_Initialized is true; the sort keys are read before the
		/// base Initialize runs.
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
			m_Sort1 = QueryInt("Sort1");
			m_Sort2 = QueryInt("Sort2");
		}
	}
}
