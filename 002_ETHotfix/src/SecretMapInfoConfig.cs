/*
 * Holds two image names from one config row. Each getter calls Initialize first, so the fields are
 * filled from the row on the first read rather than at construction, and later reads return the
 * stored values.
 */
using ETModel;
namespace ETHotfix
{
	public class SecretMapInfoConfig: IConfig
	{
		protected string m_MapImage;
		public string MapImage { get { Initialize(); return m_MapImage;} protected set{ m_MapImage = value;} }
		protected string m_InfoImage;
		public string InfoImage { get { Initialize(); return m_InfoImage;} protected set{ m_InfoImage = value;} }
		public SecretMapInfoConfig() { m_HasBonus = false; }
		/// <summary>
		/// Returns false and re-reads nothing once m_Initialized is set. Otherwise it copies the
		/// row values in and then returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			m_MapImage = QueryString("MapImage");
			m_InfoImage = QueryString("InfoImage");
		}
	}
}
