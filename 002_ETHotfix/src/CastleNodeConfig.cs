/*
 * Describes castle layout nodes. Each row gives a Place name, a Fix3 Offset, Floor, Column and
 * Order values, and a Fix64 Scale. Offset and Scale are read with QueryFix3 and QueryFix64 into
 * fixed-point fields rather than floats. Getters trigger Initialize, which fills all six fields on
 * an uninitialized row, and the category registers itself as Instance once EndInit completes.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastleNodeConfigCategory : ACategory<CastleNodeConfig>
    {
        public override System.Type ConfigType => typeof(CastleNodeConfig);

        public static CastleNodeConfigCategory Instance;

        public override string ConfigFile => "CastleNodeConfig";

        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}

	public class CastleNodeConfig: IConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Place = QueryString("Place");
			m_Offset = QueryFix3("Offset");
			m_Floor = QueryInt("Floor");
			m_Column = QueryInt("Column");
			m_Order = QueryInt("Order");
			m_Scale = QueryFix64("Scale");
		}

		protected string m_Place;

		public string Place
		{
			get
			{
				Initialize();
				return m_Place;
			}
			protected set
			{
				m_Place = value;
			}
		}
		protected global::Fix3 m_Offset;

		public global::Fix3 Offset
		{
			get
			{
				Initialize();
				return m_Offset;
			}
			protected set
			{
				m_Offset = value;
			}
		}
		protected int m_Floor;

		public int Floor
		{
			get
			{
				Initialize();
				return m_Floor;
			}
			protected set
			{
				m_Floor = value;
			}
		}
		protected int m_Column;

		public int Column
		{
			get
			{
				Initialize();
				return m_Column;
			}
			protected set
			{
				m_Column = value;
			}
		}
		protected int m_Order;

		public int Order
		{
			get
			{
				Initialize();
				return m_Order;
			}
			protected set
			{
				m_Order = value;
			}
		}
		protected global::Fix64 m_Scale;

		public global::Fix64 Scale
		{
			get
			{
				Initialize();
				return m_Scale;
			}
			protected set
			{
				m_Scale = value;
			}
		}

		public CastleNodeConfig()
		{
			// False: node rows carry no bonus columns.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// An already-initialized row returns false here and keeps its stored values.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
