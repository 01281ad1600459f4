/*
 * Holds one strategy row describing recommended setups: three team descriptions with three team id
 * arrays, eight emblem id and value pairs, four throne id and value pairs and an equipment id
 * array. Every getter calls Initialize, which on the first call reads all thirty-one columns into
 * fields; strings come from QueryString, arrays from QueryIntArrayS and the rest from QueryInt.
 * The numbered fields line up by index, so TeamDesc2 describes Team2 and EmblemValue5 belongs to
 * Emblem5. Array getters return the stored array itself, so a caller that writes into it changes
 * the cached row for everyone.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 攻略
	/// </summary>
	public class UnitStrategyConfig : IConfig
	{
		#region generated fields
		/// <summary>
		/// TeamDescN is the text for TeamN, with N running from 1 to 3.
		/// </summary>
		protected string m_TeamDesc1;
		protected string m_TeamDesc2;
		protected string m_TeamDesc3;
		/// <summary>
		/// Team arrays are returned by reference from their getters; copy them before editing.
		/// </summary>
		protected int[] m_Team1;
		protected int[] m_Team2;
		protected int[] m_Team3;
		/// <summary>
		/// Emblems come in eight pairs: EmblemN is the id and EmblemValueN its value, e.g. the
		/// fourth emblem is read as Emblem4 with EmblemValue4.
		/// </summary>
		protected int m_Emblem1;
		protected int m_EmblemValue1;
		protected int m_Emblem2;
		protected int m_EmblemValue2;
		protected int m_Emblem3;
		protected int m_EmblemValue3;
		protected int m_Emblem4;
		protected int m_EmblemValue4;
		protected int m_Emblem5;
		protected int m_EmblemValue5;
		protected int m_Emblem6;
		protected int m_EmblemValue6;
		protected int m_Emblem7;
		protected int m_EmblemValue7;
		protected int m_Emblem8;
		protected int m_EmblemValue8;
		/// <summary>
		/// Thrones come in four pairs on the same pattern as emblems: ThroneN holds the id and
		/// ThroneValueN its value.
		/// </summary>
		protected int m_Throne1;
		protected int m_ThroneValue1;
		protected int m_Throne2;
		protected int m_ThroneValue2;
		protected int m_Throne3;
		protected int m_ThroneValue3;
		protected int m_Throne4;
		protected int m_ThroneValue4;
		/// <summary>
		/// An int array like the team arrays, returned by reference from Equips.
		/// </summary>
		protected int[] m_Equips;

		/// <summary>
		/// 队伍描述1
		/// </summary>
		public string TeamDesc1 { get { Initialize(); return m_TeamDesc1; } protected set { m_TeamDesc1 = value;} }

		/// <summary>
		/// 队伍描述2
		/// </summary>
		public string TeamDesc2 { get { Initialize(); return m_TeamDesc2; } protected set { m_TeamDesc2 = value;} }

		/// <summary>
		/// 队伍描述3
		/// </summary>
		public string TeamDesc3 { get { Initialize(); return m_TeamDesc3; } protected set { m_TeamDesc3 = value;} }

		/// <summary>
		/// 队伍1
		/// </summary>
		public int[] Team1 { get { Initialize(); return m_Team1; } protected set { m_Team1 = value;} }

		/// <summary>
		/// 队伍2
		/// </summary>
		public int[] Team2 { get { Initialize(); return m_Team2; } protected set { m_Team2 = value;} }

		/// <summary>
		/// 队伍3
		/// </summary>
		public int[] Team3 { get { Initialize(); return m_Team3; } protected set { m_Team3 = value;} }

		/// <summary>
		/// 纹章1
		/// </summary>
		public int Emblem1 { get { Initialize(); return m_Emblem1; } protected set { m_Emblem1 = value;} }

		/// <summary>
		/// 纹章值1
		/// </summary>
		public int EmblemValue1 { get { Initialize(); return m_EmblemValue1; } protected set { m_EmblemValue1 = value;} }

		/// <summary>
		/// 纹章2
		/// </summary>
		public int Emblem2 { get { Initialize(); return m_Emblem2; } protected set { m_Emblem2 = value;} }

		/// <summary>
		/// 纹章值2
		/// </summary>
		public int EmblemValue2 { get { Initialize(); return m_EmblemValue2; } protected set { m_EmblemValue2 = value;} }

		/// <summary>
		/// 纹章3
		/// </summary>
		public int Emblem3 { get { Initialize(); return m_Emblem3; } protected set { m_Emblem3 = value;} }

		/// <summary>
		/// 纹章值3
		/// </summary>
		public int EmblemValue3 { get { Initialize(); return m_EmblemValue3; } protected set { m_EmblemValue3 = value;} }

		/// <summary>
		/// 纹章4
		/// </summary>
		public int Emblem4 { get { Initialize(); return m_Emblem4; } protected set { m_Emblem4 = value;} }

		/// <summary>
		/// 纹章值4
		/// </summary>
		public int EmblemValue4 { get { Initialize(); return m_EmblemValue4; } protected set { m_EmblemValue4 = value;} }

		/// <summary>
		/// 纹章5
		/// </summary>
		public int Emblem5 { get { Initialize(); return m_Emblem5; } protected set { m_Emblem5 = value;} }

		/// <summary>
		/// 纹章值5
		/// </summary>
		public int EmblemValue5 { get { Initialize(); return m_EmblemValue5; } protected set { m_EmblemValue5 = value;} }

		/// <summary>
		/// 纹章6
		/// </summary>
		public int Emblem6 { get { Initialize(); return m_Emblem6; } protected set { m_Emblem6 = value;} }

		/// <summary>
		/// 纹章值6
		/// </summary>
		public int EmblemValue6 { get { Initialize(); return m_EmblemValue6; } protected set { m_EmblemValue6 = value;} }

		/// <summary>
		/// 纹章7
		/// </summary>
		public int Emblem7 { get { Initialize(); return m_Emblem7; } protected set { m_Emblem7 = value;} }

		/// <summary>
		/// 纹章值7
		/// </summary>
		public int EmblemValue7 { get { Initialize(); return m_EmblemValue7; } protected set { m_EmblemValue7 = value;} }

		/// <summary>
		/// 纹章8
		/// </summary>
		public int Emblem8 { get { Initialize(); return m_Emblem8; } protected set { m_Emblem8 = value;} }

		/// <summary>
		/// 纹章值8
		/// </summary>
		public int EmblemValue8 { get { Initialize(); return m_EmblemValue8; } protected set { m_EmblemValue8 = value;} }

		/// <summary>
		/// 王座1
		/// </summary>
		public int Throne1 { get { Initialize(); return m_Throne1; } protected set { m_Throne1 = value;} }

		/// <summary>
		/// 王座值1
		/// </summary>
		public int ThroneValue1 { get { Initialize(); return m_ThroneValue1; } protected set { m_ThroneValue1 = value;} }

		/// <summary>
		/// 王座2
		/// </summary>
		public int Throne2 { get { Initialize(); return m_Throne2; } protected set { m_Throne2 = value;} }

		/// <summary>
		/// 王座值2
		/// </summary>
		public int ThroneValue2 { get { Initialize(); return m_ThroneValue2; } protected set { m_ThroneValue2 = value;} }

		/// <summary>
		/// 王座3
		/// </summary>
		public int Throne3 { get { Initialize(); return m_Throne3; } protected set { m_Throne3 = value;} }

		/// <summary>
		/// 王座值3
		/// </summary>
		public int ThroneValue3 { get { Initialize(); return m_ThroneValue3; } protected set { m_ThroneValue3 = value;} }

		/// <summary>
		/// 王座4
		/// </summary>
		public int Throne4 { get { Initialize(); return m_Throne4; } protected set { m_Throne4 = value;} }

		/// <summary>
		/// 王座值4
		/// </summary>
		public int ThroneValue4 { get { Initialize(); return m_ThroneValue4; } protected set { m_ThroneValue4 = value;} }

		/// <summary>
		/// 唤神影
		/// </summary>
		public int[] Equips { get { Initialize(); return m_Equips; } protected set { m_Equips = value;} }
		#endregion

		/// <summary>
		/// Sets m_HasBonus to false; none of the fields are read here, they wait for the first
		/// getter call.
		/// </summary>
		public UnitStrategyConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// When m_Initialized is already true this returns false without touching the thirty-one
		/// fields; otherwise it reads them all and then returns the base Initialize result.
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
		/// <summary>
		/// Marked so the runtime neither inlines nor optimizes this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Reads run in declaration order: descriptions, team arrays, emblem pairs, throne
			// pairs, then equipment.
			m_TeamDesc1 = QueryString("TeamDesc1");
			m_TeamDesc2 = QueryString("TeamDesc2");
			m_TeamDesc3 = QueryString("TeamDesc3");
			// QueryIntArrayS turns each team column into an int array rather than a single number.
			m_Team1 = QueryIntArrayS("Team1");
			m_Team2 = QueryIntArrayS("Team2");
			m_Team3 = QueryIntArrayS("Team3");
			// Each emblem id is read just before its value, keeping the eight pairs adjacent.
			m_Emblem1 = QueryInt("Emblem1");
			m_EmblemValue1 = QueryInt("EmblemValue1");
			m_Emblem2 = QueryInt("Emblem2");
			m_EmblemValue2 = QueryInt("EmblemValue2");
			m_Emblem3 = QueryInt("Emblem3");
			m_EmblemValue3 = QueryInt("EmblemValue3");
			m_Emblem4 = QueryInt("Emblem4");
			m_EmblemValue4 = QueryInt("EmblemValue4");
			m_Emblem5 = QueryInt("Emblem5");
			m_EmblemValue5 = QueryInt("EmblemValue5");
			m_Emblem6 = QueryInt("Emblem6");
			m_EmblemValue6 = QueryInt("EmblemValue6");
			m_Emblem7 = QueryInt("Emblem7");
			m_EmblemValue7 = QueryInt("EmblemValue7");
			m_Emblem8 = QueryInt("Emblem8");
			m_EmblemValue8 = QueryInt("EmblemValue8");
			// Throne ids and values are read in the same id-then-value order as the emblems.
			m_Throne1 = QueryInt("Throne1");
			m_ThroneValue1 = QueryInt("ThroneValue1");
			m_Throne2 = QueryInt("Throne2");
			m_ThroneValue2 = QueryInt("ThroneValue2");
			m_Throne3 = QueryInt("Throne3");
			m_ThroneValue3 = QueryInt("ThroneValue3");
			m_Throne4 = QueryInt("Throne4");
			m_ThroneValue4 = QueryInt("ThroneValue4");
			// The equipment column is the last read and the third use of QueryIntArrayS.
			m_Equips = QueryIntArrayS("Equips");
		}
	}
}
