/*
 * Defines typed row classes for several hero-themed carnival tables, plus the category classes
 * that register those tables. Each row class extends ThemeConfig and holds one protected field per
 * column. Each field is exposed through a property whose getter first calls Initialize, so the
 * columns are filled lazily on first read by the row's own QueryInt, QueryString, QueryBoolean,
 * QueryFloat and QueryIntArrayS lookups. Each category class extends ThemeConfigCategory, names
 * its row type and data path, and publishes itself through a static Instance once its EndInit has
 * run. The row classes differ only in that 3100 and 3200 add two float columns, DScale and MScale.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// One row of the 3080 hero table: eleven general columns followed by five bonus id/count
	/// pairs, all loaded together on the first property read.
	/// </summary>
	public class CarnivalHeroConfig_3080 : ThemeConfig
	{
		/// <summary>
		/// The backing fields stay at their defaults (0, null, false) until Initialize runs
		/// InitializeGeneratedFields. That is why every public getter goes through Initialize
		/// instead of reading a field directly.
		/// </summary>
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected string m_Title;
		protected int m_Reset;
		protected int m_Cond;
		protected bool m_FlipY;
		/// <summary>
		/// Holds the array returned by QueryIntArrayS. The Offset getter hands out this same array,
		/// so a caller that writes into it changes the value every later reader of this row sees.
		/// </summary>
		protected int[] m_Offset;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		/// <summary>
		/// Five numbered slots: BonusIdN pairs with BonusNumN for the same N, and the pairs are
		/// read in order 1 to 5.
		/// </summary>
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
		/// This property overrides the base member, so base code that reads Loops also triggers the
		/// lazy load. The protected setter only stores the value and does not call Initialize,
		/// which lets InitializeGeneratedFields assign through it safely.
		/// </summary>
		public override int Loops
		{
			get
			{

				// Runs the one-time load. Once m_Initialized is true this returns at once, so
				// repeated reads cost only the flag test.
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}

		public override int No
		{
			get
			{

				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override string Name
		{
			get
			{

				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		/// <summary>
		/// Title is not an override. Title, FlipY, Offset and the bonus properties exist only on
		/// this row type, so code holding a ThemeConfig must cast to reach them.
		/// </summary>
		public string Title
		{
			get
			{

				this.Initialize();
				return this.m_Title;
			}
			protected set
			{
				this.m_Title = value;
			}
		}

		public override int Reset
		{
			get
			{

				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}

		public override int Cond
		{
			get
			{

				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		/// <summary>
		/// Holds the value read by QueryBoolean. It is false both when the column says false and
		/// before the row has been loaded.
		/// </summary>
		public bool FlipY
		{
			get
			{

				this.Initialize();
				return this.m_FlipY;
			}
			protected set
			{
				this.m_FlipY = value;
			}
		}

		/// <summary>
		/// Returns the stored array reference itself, not a copy.
		/// </summary>
		public int[] Offset
		{
			get
			{

				this.Initialize();
				return this.m_Offset;
			}
			protected set
			{
				this.m_Offset = value;
			}
		}

		/// <summary>
		/// Product, Price and Icon override base members, so shared ThemeConfig code reads them
		/// through the same lazy getter.
		/// </summary>
		public override string Product
		{
			get
			{

				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}

		public override int Price
		{
			get
			{

				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}

		public override string Icon
		{
			get
			{

				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		/// <summary>
		/// Reading any single bonus property loads the whole row, not just this pair.
		/// </summary>
		public int BonusId1
		{
			get
			{

				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{

				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{

				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{

				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{

				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Only sets the inherited m_HasBonus flag. No columns are read here, so a freshly
		/// constructed row holds default values until its first property read.
		/// </summary>
		public CarnivalHeroConfig_3080()
		{
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Loads the columns once. On the first call m_Initialized is false, so all 21 fields are
		/// filled and base.Initialize's result is returned. This class never sets m_Initialized
		/// itself, so stopping later reloads depends on the base class setting it.
		/// </summary>
		public override bool Initialize()
		{

			if (this.m_Initialized)
			{
				// False here means this call did no loading because the row was already
				// initialized.
				return false;
			}

			// The fields are filled first and the base step runs last, so the returned value is
			// the base step's result.
			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Tells the runtime neither to optimize nor to inline this method, so it always runs as
		/// its own unoptimized call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Some columns are assigned through property setters and others straight into fields;
			// both paths end in the same field write. No getter is read here. A getter would call
			// Initialize while m_Initialized is still false and re-enter this method without end.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.m_Title = this.QueryString("Title");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.m_FlipY = this.QueryBoolean("FlipY");
			// Offset is parsed as an int array. Its length comes from the table data, so readers
			// should check Length before indexing.
			this.m_Offset = this.QueryIntArrayS("Offset");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			// Each key string must match a column name in the table data exactly. Here every key
			// equals its property name.
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}

	}

	/// <summary>
	/// Every category class in this file carries this same ConfigAttribute argument.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class CarnivalHeroConfig_3100Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes on a CarnivalHeroConfig_3100Category object. If several
		/// such objects run EndInit, the last one to finish is the one kept.
		/// </summary>
		public static CarnivalHeroConfig_3100Category Instance;

		/// <summary>
		/// Tells the base category which row class to create for each entry of the 3100 table.
		/// </summary>
		public override Type ConfigType { get { return typeof( CarnivalHeroConfig_3100 ); } }

		/// <summary>
		/// The data path the base category uses for this table. Every category here uses a path
		/// under Theme/.
		/// </summary>
		public override string ConfigFile { get { return "Theme/CarnivalHeroConfig_3100"; } }

		public override void EndInit()
		{
			// The base EndInit runs first, so Instance is set only after the base step has
			// finished. If the base step throws, Instance keeps its earlier value.
			base.EndInit();
			CarnivalHeroConfig_3100Category.Instance = this;
		}
	}

	/// <summary>
	/// Same layout as the 3080 row, plus two float columns, DScale and MScale, read between Offset
	/// and Product.
	/// </summary>
	public class CarnivalHeroConfig_3100 : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected string m_Title;
		protected int m_Reset;
		protected int m_Cond;
		protected bool m_FlipY;
		protected int[] m_Offset;
		/// <summary>
		/// Float columns read with QueryFloat. Only the 3100 and 3200 rows have them.
		/// </summary>
		protected float m_DScale;
		protected float m_MScale;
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
		/// Same lazy pattern as the 3080 row: the getter loads the row, and the setter only stores.
		/// </summary>
		public override int Loops
		{
			get
			{

				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}

		public override int No
		{
			get
			{

				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override string Name
		{
			get
			{

				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		public string Title
		{
			get
			{

				this.Initialize();
				return this.m_Title;
			}
			protected set
			{
				this.m_Title = value;
			}
		}

		public override int Reset
		{
			get
			{

				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}

		public override int Cond
		{
			get
			{

				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public bool FlipY
		{
			get
			{

				this.Initialize();
				return this.m_FlipY;
			}
			protected set
			{
				this.m_FlipY = value;
			}
		}

		/// <summary>
		/// Like the 3080 Offset, this returns the shared stored array.
		/// </summary>
		public int[] Offset
		{
			get
			{

				this.Initialize();
				return this.m_Offset;
			}
			protected set
			{
				this.m_Offset = value;
			}
		}

		/// <summary>
		/// Like the other getters, it loads the row on first access, so reading DScale alone is
		/// enough to fill every column.
		/// </summary>
		public float DScale
		{
			get
			{

				this.Initialize();
				return this.m_DScale;
			}
			protected set
			{
				this.m_DScale = value;
			}
		}

		/// <summary>
		/// Stays 0 until the row has been loaded, the same as any unread numeric column.
		/// </summary>
		public float MScale
		{
			get
			{

				this.Initialize();
				return this.m_MScale;
			}
			protected set
			{
				this.m_MScale = value;
			}
		}

		public override string Product
		{
			get
			{

				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}

		public override int Price
		{
			get
			{

				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}

		public override string Icon
		{
			get
			{

				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public int BonusId1
		{
			get
			{

				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{

				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{

				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{

				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{

				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Marks the row as bonus-bearing before any column is read.
		/// </summary>
		public CarnivalHeroConfig_3100()
		{
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Same one-shot guard as the 3080 row, but the first call here fills 23 fields.
		/// </summary>
		public override bool Initialize()
		{

			if (this.m_Initialized)
			{
				return false;
			}

			// Runs before base.Initialize, so every column, the two floats included, is set by the
			// time the base step starts.
			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// No optimization or inlining for this method, as in the other row classes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.m_Title = this.QueryString("Title");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.m_FlipY = this.QueryBoolean("FlipY");
			this.m_Offset = this.QueryIntArrayS("Offset");
			// The float columns are read in the same position as their declarations, right after
			// Offset. Every Query call here reads one named column, so the order of these lines
			// only changes which lookup runs first.
			this.m_DScale = this.QueryFloat("DScale");
			this.m_MScale = this.QueryFloat("MScale");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}

	}

	/// <summary>
	/// Registers the 3120 table under the shared ConfigAttribute argument.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class CarnivalHeroConfig_3120Category : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until this category's EndInit has run.
		/// </summary>
		public static CarnivalHeroConfig_3120Category Instance;

		/// <summary>
		/// Row type created for each 3120 entry.
		/// </summary>
		public override Type ConfigType { get { return typeof( CarnivalHeroConfig_3120 ); } }

		public override string ConfigFile { get { return "Theme/CarnivalHeroConfig_3120"; } }

		/// <summary>
		/// Publishes this object as Instance only after the base step has finished.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			CarnivalHeroConfig_3120Category.Instance = this;
		}
	}

	/// <summary>
	/// Same column set as CarnivalHeroConfig_3080: no DScale or MScale.
	/// </summary>
	public class CarnivalHeroConfig_3120 : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected string m_Title;
		protected int m_Reset;
		protected int m_Cond;
		protected bool m_FlipY;
		protected int[] m_Offset;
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
		/// Overridden getter with the lazy load: the first read of any property fills all 21
		/// columns.
		/// </summary>
		public override int Loops
		{
			get
			{

				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}

		public override int No
		{
			get
			{

				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override string Name
		{
			get
			{

				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		public string Title
		{
			get
			{

				this.Initialize();
				return this.m_Title;
			}
			protected set
			{
				this.m_Title = value;
			}
		}

		public override int Reset
		{
			get
			{

				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}

		public override int Cond
		{
			get
			{

				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public bool FlipY
		{
			get
			{

				this.Initialize();
				return this.m_FlipY;
			}
			protected set
			{
				this.m_FlipY = value;
			}
		}

		public int[] Offset
		{
			get
			{

				this.Initialize();
				return this.m_Offset;
			}
			protected set
			{
				this.m_Offset = value;
			}
		}

		public override string Product
		{
			get
			{

				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}

		public override int Price
		{
			get
			{

				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}

		public override string Icon
		{
			get
			{

				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public int BonusId1
		{
			get
			{

				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{

				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{

				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{

				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{

				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Sets the inherited bonus flag. Column values come later, from Initialize.
		/// </summary>
		public CarnivalHeroConfig_3120()
		{
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Loads once while m_Initialized is false, then returns false on later calls without
		/// reading the table again.
		/// </summary>
		public override bool Initialize()
		{

			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Writes to setters and fields only and never reads a getter, so the load cannot
			// re-enter Initialize.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.m_Title = this.QueryString("Title");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.m_FlipY = this.QueryBoolean("FlipY");
			// Produces the same kind of array as the other rows' Offset, with its length set by
			// the data.
			this.m_Offset = this.QueryIntArrayS("Offset");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}

	}

	/// <summary>
	/// Category for the 3160 table. Same ConfigAttribute argument as the others.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class CarnivalHeroConfig_3160Category : ThemeConfigCategory
	{
		/// <summary>
		/// Static handle to the loaded 3160 category. It is null before EndInit has run.
		/// </summary>
		public static CarnivalHeroConfig_3160Category Instance;

		public override Type ConfigType { get { return typeof( CarnivalHeroConfig_3160 ); } }

		/// <summary>
		/// Data path read by the base category for the 3160 rows.
		/// </summary>
		public override string ConfigFile { get { return "Theme/CarnivalHeroConfig_3160"; } }

		public override void EndInit()
		{
			// The base step runs before the static handle is published.
			base.EndInit();
			CarnivalHeroConfig_3160Category.Instance = this;
		}
	}

	/// <summary>
	/// Same column set as the 3080 and 3120 rows.
	/// </summary>
	public class CarnivalHeroConfig_3160 : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected string m_Title;
		protected int m_Reset;
		protected int m_Cond;
		protected bool m_FlipY;
		protected int[] m_Offset;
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
		/// Each getter calls Initialize before returning its field, so no caller sees unloaded
		/// defaults once the load has succeeded.
		/// </summary>
		public override int Loops
		{
			get
			{

				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}

		public override int No
		{
			get
			{

				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override string Name
		{
			get
			{

				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		public string Title
		{
			get
			{

				this.Initialize();
				return this.m_Title;
			}
			protected set
			{
				this.m_Title = value;
			}
		}

		public override int Reset
		{
			get
			{

				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}

		public override int Cond
		{
			get
			{

				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public bool FlipY
		{
			get
			{

				this.Initialize();
				return this.m_FlipY;
			}
			protected set
			{
				this.m_FlipY = value;
			}
		}

		public int[] Offset
		{
			get
			{

				this.Initialize();
				return this.m_Offset;
			}
			protected set
			{
				this.m_Offset = value;
			}
		}

		public override string Product
		{
			get
			{

				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}

		public override int Price
		{
			get
			{

				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}

		public override string Icon
		{
			get
			{

				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public int BonusId1
		{
			get
			{

				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{

				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{

				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{

				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{

				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Only sets m_HasBonus. No column is touched until a property is read.
		/// </summary>
		public CarnivalHeroConfig_3160()
		{
			this.m_HasBonus = true;
		}

		/// <summary>
		/// The first call fills 21 fields and returns the base result. Later calls return false.
		/// </summary>
		public override bool Initialize()
		{

			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Each line reads one column by name and stores it. Because no getter is read, the
			// load cannot re-enter Initialize.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.m_Title = this.QueryString("Title");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.m_FlipY = this.QueryBoolean("FlipY");
			this.m_Offset = this.QueryIntArrayS("Offset");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}

	}

	/// <summary>
	/// Category for the 3200 table, with the shared ConfigAttribute argument.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class CarnivalHeroConfig_3200Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes. A later EndInit on another object replaces it.
		/// </summary>
		public static CarnivalHeroConfig_3200Category Instance;

		/// <summary>
		/// Row class created for each 3200 entry. It is the second row type with float columns.
		/// </summary>
		public override Type ConfigType { get { return typeof( CarnivalHeroConfig_3200 ); } }

		public override string ConfigFile { get { return "Theme/CarnivalHeroConfig_3200"; } }

		/// <summary>
		/// Calls the base EndInit first, then exposes this object through Instance.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			CarnivalHeroConfig_3200Category.Instance = this;
		}
	}

	/// <summary>
	/// Same layout as the 3100 row, including DScale and MScale.
	/// </summary>
	public class CarnivalHeroConfig_3200 : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected string m_Title;
		protected int m_Reset;
		protected int m_Cond;
		protected bool m_FlipY;
		protected int[] m_Offset;
		protected float m_DScale;
		protected float m_MScale;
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

		public override int Loops
		{
			get
			{

				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}

		public override int No
		{
			get
			{

				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override string Name
		{
			get
			{

				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		public string Title
		{
			get
			{

				this.Initialize();
				return this.m_Title;
			}
			protected set
			{
				this.m_Title = value;
			}
		}

		public override int Reset
		{
			get
			{

				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}

		public override int Cond
		{
			get
			{

				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public bool FlipY
		{
			get
			{

				this.Initialize();
				return this.m_FlipY;
			}
			protected set
			{
				this.m_FlipY = value;
			}
		}

		public int[] Offset
		{
			get
			{

				this.Initialize();
				return this.m_Offset;
			}
			protected set
			{
				this.m_Offset = value;
			}
		}

		/// <summary>
		/// Shares the row-wide lazy load: the first read of DScale fills every column.
		/// </summary>
		public float DScale
		{
			get
			{

				this.Initialize();
				return this.m_DScale;
			}
			protected set
			{
				this.m_DScale = value;
			}
		}

		public float MScale
		{
			get
			{

				this.Initialize();
				return this.m_MScale;
			}
			protected set
			{
				this.m_MScale = value;
			}
		}

		public override string Product
		{
			get
			{

				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}

		public override int Price
		{
			get
			{

				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}

		public override string Icon
		{
			get
			{

				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public int BonusId1
		{
			get
			{

				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{

				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{

				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{

				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{

				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{

				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Sets m_HasBonus before any column is read.
		/// </summary>
		public CarnivalHeroConfig_3200()
		{
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Loads 23 fields on the first call while m_Initialized is false, and returns the base
		/// step's result.
		/// </summary>
		public override bool Initialize()
		{

			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Reads the same column keys as the 3100 row and never reads a getter, so the load
			// cannot re-enter Initialize.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.m_Title = this.QueryString("Title");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.m_FlipY = this.QueryBoolean("FlipY");
			this.m_Offset = this.QueryIntArrayS("Offset");
			// Reads the two float columns, which appear only in the 3100 and 3200 rows.
			this.m_DScale = this.QueryFloat("DScale");
			this.m_MScale = this.QueryFloat("MScale");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}

	}

	/// <summary>
	/// Uses the same pattern as the hero categories, but its row type is CarnivalPassConfig rather
	/// than one of the CarnivalHeroConfig classes.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class CarnivalPassConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit has completed on a CarnivalPassConfigCategory object.
		/// </summary>
		public static CarnivalPassConfigCategory Instance;

		public override Type ConfigType { get { return typeof( CarnivalPassConfig ); } }

		public override string ConfigFile { get { return "Theme/CarnivalPassConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Code that reads CarnivalPassConfigCategory.Instance before this assignment has run
			// gets null.
			CarnivalPassConfigCategory.Instance = this;
		}
	}
}
