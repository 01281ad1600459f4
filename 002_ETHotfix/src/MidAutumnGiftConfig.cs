/*
 * Defines the gift table read from Theme/MidAutumnGiftConfig and the row type for it. The category
 * records the row type and file path, and exposes itself through a static Instance after EndInit.
 * Each row holds loop, ordering, name, price and icon values, a Custom int array and three bonus
 * id/count pairs. All of them are filled lazily: the first property read calls Initialize, which
 * copies every column through the Query helpers and then calls the base Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class MidAutumnGiftConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until this category's EndInit has completed.
		/// </summary>
		public static MidAutumnGiftConfigCategory Instance;

		public override Type ConfigType => typeof(MidAutumnGiftConfig);

		public override string ConfigFile => @"Theme/MidAutumnGiftConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MidAutumnGiftConfig: ETModel.ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		/// <summary>
		/// Custom comes from QueryIntArrayS, and the getter returns the stored array itself, so a
		/// caller that changes its elements changes the row.
		/// </summary>
		protected int[] m_Custom;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		
		public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
		public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
		public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		public override int[] Custom { get { Initialize(); return m_Custom; } protected set { m_Custom = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		
		/// <summary>
		/// The constructor reads no columns; loading waits until the first property access.
		/// </summary>
		public MidAutumnGiftConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// A row already marked initialized returns false and keeps its current values.
			if (m_Initialized)
			{
				return false;
			}
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			// Name, Product and Icon are strings read through QueryString; the other scalar
			// columns here are ints.
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.Custom = this.QueryIntArrayS("Custom");
			// The bonus pairs are declared on this type rather than overridden, and are written
			// straight to their fields.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}
			
		
	}
}
