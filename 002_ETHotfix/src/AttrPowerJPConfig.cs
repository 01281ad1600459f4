/*
 * Holds rows with an Attr string and a Fix64 Power, filled lazily: either getter calls Initialize,
 * which reads both columns while m_Initialized is false and then calls the base Initialize.
 */
namespace ETHotfix
{
	public class AttrPowerJPConfig: ETModel.IConfig
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Attr = QueryString("Attr");
			m_Power = QueryFix64("Power");
		}
		
		protected string m_Attr;
		public string Attr
		{
			get
			{
				Initialize();
				return m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}
		
		protected Fix64 m_Power;
		public Fix64 Power
		{
			get
			{
				Initialize();
				return m_Power;
			}
			protected set
			{
				m_Power = value;
			}
		}
		
		public AttrPowerJPConfig()
		{
			// Rows of this table carry no bonus data.
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();
			return base.Initialize();
		}
	};
}
