/*
 * Holds one chain-gift row for the type that ChainGiftConfig_740Category names as its ConfigType.
 * Data arrives lazily: each getter calls Initialize, whose first run reads all nineteen columns
 * with QueryInt or QueryString and then calls base.Initialize. The nine override properties stand
 * in for ChainGiftConfig members, while bonus pairs 1 to 5 exist only on this class.
 */
using System.Runtime.CompilerServices;

// ReSharper disable EmptyConstructor
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming
// ReSharper disable ConvertToAutoPropertyWhenPossible
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantOverridenMember
// ReSharper disable RedundantUsingDirective
namespace ETHotfix
{
	public class ChainGiftConfig_740: ChainGiftConfig
	{
		
		protected int m_Group;
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Cond;
		protected int m_UnlockType;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;
		
		
		/// <summary>
		/// Any getter triggers a full load of every field, so the order in which properties are
		/// first read does not matter.
		/// </summary>
		public override int Group
		{
			get { Initialize(); return m_Group; }
			protected set { m_Group= value; }
		}

		public override int Loops
		{
			get { Initialize(); return m_Loops; }
			protected set { m_Loops= value; }
		}

		public override int No
		{
			get { Initialize(); return m_No; }
			protected set { m_No= value; }
		}

		public override string Name
		{
			get { Initialize(); return m_Name; }
			protected set { m_Name= value; }
		}

		public override int Cond
		{
			get { Initialize(); return m_Cond; }
			protected set { m_Cond= value; }
		}

		public override int UnlockType
		{
			get { Initialize(); return m_UnlockType; }
			protected set { m_UnlockType= value; }
		}

		public override string Product
		{
			get { Initialize(); return m_Product; }
			protected set { m_Product= value; }
		}

		public override int Price
		{
			get { Initialize(); return m_Price; }
			protected set { m_Price= value; }
		}

		public override string Icon
		{
			get { Initialize(); return m_Icon; }
			protected set { m_Icon= value; }
		}

		/// <summary>
		/// Without override, these five pairs add new members rather than replacing virtual ones of
		/// ChainGiftConfig, so reading them takes a ChainGiftConfig_740 reference.
		/// </summary>
		public int BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1= value; }
		}

		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1= value; }
		}

		public int BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2= value; }
		}

		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2= value; }
		}

		public int BonusId3
		{
			get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3= value; }
		}

		public int BonusNum3
		{
			get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3= value; }
		}

		public int BonusId4
		{
			get { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4= value; }
		}

		public int BonusNum4
		{
			get { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4= value; }
		}

		public int BonusId5
		{
			get { Initialize(); return m_BonusId5; }
			protected set { m_BonusId5= value; }
		}

		public int BonusNum5
		{
			get { Initialize(); return m_BonusNum5; }
			protected set { m_BonusNum5= value; }
		}

		public ChainGiftConfig_740()
		{
			// The inherited m_HasBonus is set true here, matching the bonus id/count columns this
			// row declares.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// After the flag is set, Initialize returns false at once, so repeated getter calls
			// cost only this test.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			// This runs after InitializeGeneratedFields has filled every field, and its result
			// becomes the return value.
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			// Assigning through the protected setters cannot recurse, because only the getters
			// call Initialize.
			this.Group= QueryInt("Group");
			this.Loops= QueryInt("Loops");
			this.No= QueryInt("No");
			this.Name= QueryString("Name");
			this.Cond= QueryInt("Cond");
			this.UnlockType= QueryInt("UnlockType");
			this.Product= QueryString("Product");
			this.Price= QueryInt("Price");
			this.Icon= QueryString("Icon");
			// From here on the fields are assigned directly, bypassing setters that would only
			// store the same value.
			this.m_BonusId1= QueryInt("BonusId1");
			this.m_BonusNum1= QueryInt("BonusNum1");
			this.m_BonusId2= QueryInt("BonusId2");
			this.m_BonusNum2= QueryInt("BonusNum2");
			this.m_BonusId3= QueryInt("BonusId3");
			this.m_BonusNum3= QueryInt("BonusNum3");
			this.m_BonusId4= QueryInt("BonusId4");
			this.m_BonusNum4= QueryInt("BonusNum4");
			this.m_BonusId5= QueryInt("BonusId5");
			this.m_BonusNum5= QueryInt("BonusNum5");
		}
	}
}
