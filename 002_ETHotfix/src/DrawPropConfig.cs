/*
 * Holds one row that ties a DrawType and a DrawPropType, both parsed from enum columns, to an int
 * array of Props. The row loads all three columns on the first getter call and declares no bonus
 * data.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
    public  class DrawPropConfig: IConfig
	{
		protected DrawType m_Type;
		protected DrawPropType m_PropType;
		protected int[] m_Props;
		public  DrawType Type
		{
			get{Initialize();return m_Type;}
			protected set{m_Type = value;}
		}
		public  DrawPropType PropType
		{
			get{Initialize();return m_PropType;}
			protected set{m_PropType = value;}
		}
		public  int[] Props
		{
			get{Initialize();return m_Props;}
			protected set{m_Props = value;}
		}
		public DrawPropConfig() : base()
		{
            m_HasBonus = false;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
		}
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Both enum columns go through QueryEnum. Props is read as an array, and the getter
			// returns that same array on every read.
			m_Type = QueryEnum<DrawType>("Type");
			m_PropType = QueryEnum<DrawPropType>("PropType");
			m_Props = QueryIntArrayS("Props");
		}
	}
}
