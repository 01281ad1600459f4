/*
 * Loads "Legion/LegionRedPacketTaskConfig" rows that combine two flags, IsDaily and IsTask, with
 * int Record, Args and Times columns. The row class also defines the constants DailyTask and
 * DailyActive. Values are read lazily: the first getter call runs Initialize, which fills every
 * column before deferring to the base.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionRedPacketTaskConfigCategory : ETModel.ACategory<LegionRedPacketTaskConfig>
	{
		public static LegionRedPacketTaskConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionRedPacketTaskConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionRedPacketTaskConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit returns.
			Instance = this;
		}
	}
	public class LegionRedPacketTaskConfig: ETModel.IConfig
	{
		/// <summary>
		/// Constants 1 and 2, not loaded from the table.
		/// </summary>
		public const int DailyTask = 1;
		public const int DailyActive = 2;
		protected bool m_IsDaily;
		public bool IsDaily
		{
			get  { Initialize(); return m_IsDaily; }
			protected set { m_IsDaily = value; }
		}
		protected bool m_IsTask;
		public bool IsTask
		{
			get  { Initialize(); return m_IsTask; }
			protected set { m_IsTask = value; }
		}
		protected int m_Record;
		public int Record
		{
			get  { Initialize(); return m_Record; }
			protected set { m_Record = value; }
		}
		protected int m_Args;
		public int Args
		{
			get  { Initialize(); return m_Args; }
			protected set { m_Args = value; }
		}
		protected int m_Times;
		public int Times
		{
			get  { Initialize(); return m_Times; }
			protected set { m_Times = value; }
		}
		/// <summary>
		/// m_HasBonus is false for these rows.
		/// </summary>
		public LegionRedPacketTaskConfig() { m_HasBonus = false; }
		public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The two flags are read with QueryBoolean; the remaining three columns use QueryInt.
			m_IsDaily = QueryBoolean("IsDaily");
			m_IsTask = QueryBoolean("IsTask");
			m_Record = QueryInt("Record");
			m_Args = QueryInt("Args");
			m_Times = QueryInt("Times");
		}
	}
}
