using ETModel;
namespace ETHotfix
{
	public class ShapeFetterConfig: IConfig
	{
		protected int[] m_Shapes;
		/// <summary>
		/// Returns the stored array itself, not a copy, so writing into it changes the row for
		/// every reader.
		/// </summary>
		public int[] Shapes { get { Initialize(); return m_Shapes;} protected set{ m_Shapes = value;} }
		/// <summary>
		/// False because this row carries no bonus columns.
		/// </summary>
		public ShapeFetterConfig() { m_HasBonus = false; }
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
			m_Shapes = QueryIntArrayS("Shapes");
		}
	}
}
