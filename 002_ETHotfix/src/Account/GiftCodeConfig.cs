using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// Row of the share codes (GiftCodeConfigCategory): its Code column, loaded on the first
	/// property read.
	/// </summary>
	public class GiftCodeConfig: ETModel.IConfig
	{
		protected string m_Code;

		public string Code
		{
			get { Initialize(); return m_Code; }
			protected set { m_Code= value; }
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			this.m_Code= QueryString("Code");
		}
	}
}
