/*
 * Holds one theme config row with Loops, No and Name, loaded lazily: the first read of any of
 * these properties calls Initialize, which reads all three through QueryInt and QueryString and
 * then runs the ThemeConfig base step.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ThemeRedPacketConfig_3160: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}			
		}
		protected int m_No;
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}			
		}
		protected string m_Name;
		public override string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}			
		}

		public ThemeRedPacketConfig_3160()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false at once when m_Initialized is already set, so repeated getter calls do no
		/// work; otherwise the three fields are filled before the base result is returned.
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

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
		}
	}
}
