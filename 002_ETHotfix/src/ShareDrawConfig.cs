/*
 * Holds one weighted draw entry with Weight, Item and Amount, each read from the row on first
 * access. ShareDrawConfigCategory sums the weights to pick entries.
 */
using ETModel;

namespace ETHotfix
{
	public class ShareDrawConfig : IConfig
	{
		#region Field
		protected int m_Weight;
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set { m_Weight = value; }
		}

		protected int m_Item;
		public int Item
		{
			get
			{
				Initialize();
				return m_Item;
			}
			protected set { m_Item = value; }
		}

		protected int m_Amount;
		public int Amount
		{
			get
			{
				Initialize();
				return m_Amount;
			}
			protected set { m_Amount = value; }
		}

		#endregion
		public ShareDrawConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// The fields are loaded once, on the first property read.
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

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Weight = QueryInt("Weight");
			m_Item = QueryInt("Item");
			m_Amount = QueryInt("Amount");
		}
	}
}
