/*
 * Loads DiceMap/DiceMapEditorConfig rows as DiceMapEditorConfig, a row of forty int columns X_1 to
 * X_40. Each column is backed by a protected field and a public getter with a protected setter.
 * Any getter triggers Initialize, which on first use reads all forty columns with QueryInt into
 * the fields and then calls base.Initialize. The category registers the row type and file path and
 * publishes itself through Instance after base.EndInit, so callers reach the rows through
 * DiceMapEditorConfigCategory.Instance.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741824)]
	public class DiceMapEditorConfigCategory : ETModel.ACategory<DiceMapEditorConfig>
	{
		/// <summary>
		/// Static and shared by all callers; it is written only in EndInit below, so it points at
		/// the category that most recently finished EndInit.
		/// </summary>
		public static DiceMapEditorConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(DiceMapEditorConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				// The path is relative and has no extension; it sits under the same DiceMap folder
				// as the event table.
				return "DiceMap/DiceMapEditorConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Each X_n property maps one-to-one to the column named X_n; there is no indexer, so code that
	/// walks the columns must name each property.
	/// </summary>
	public class DiceMapEditorConfig: ETModel.IConfig
	{
		/// <summary>
		/// The fields have no initializer, so they hold 0 until Initialize copies the column values
		/// in.
		/// </summary>
		protected int m_X_1;
		public int X_1
		{
			get
			{
				// Reading X_1 first on a fresh row runs Initialize, which loads all forty fields,
				// not just this one.
				Initialize();
				return m_X_1;
			}
			// Setters are protected and only assign; they do not call Initialize. A subclass that
			// sets a value before the first read will have it overwritten by the lazy load.
			protected set
			{
				m_X_1 = value;
			}
		}
		protected int m_X_2;
		public int X_2
		{
			get
			{
				Initialize();
				return m_X_2;
			}
			protected set
			{
				m_X_2 = value;
			}
		}
		protected int m_X_3;
		public int X_3
		{
			get
			{
				Initialize();
				return m_X_3;
			}
			protected set
			{
				m_X_3 = value;
			}
		}
		protected int m_X_4;
		public int X_4
		{
			get
			{
				Initialize();
				return m_X_4;
			}
			protected set
			{
				m_X_4 = value;
			}
		}
		protected int m_X_5;
		public int X_5
		{
			get
			{
				Initialize();
				return m_X_5;
			}
			protected set
			{
				m_X_5 = value;
			}
		}
		protected int m_X_6;
		public int X_6
		{
			get
			{
				Initialize();
				return m_X_6;
			}
			protected set
			{
				m_X_6 = value;
			}
		}
		protected int m_X_7;
		public int X_7
		{
			get
			{
				Initialize();
				return m_X_7;
			}
			protected set
			{
				m_X_7 = value;
			}
		}
		protected int m_X_8;
		public int X_8
		{
			get
			{
				Initialize();
				return m_X_8;
			}
			protected set
			{
				m_X_8 = value;
			}
		}
		protected int m_X_9;
		public int X_9
		{
			get
			{
				Initialize();
				return m_X_9;
			}
			protected set
			{
				m_X_9 = value;
			}
		}
		protected int m_X_10;
		public int X_10
		{
			get
			{
				Initialize();
				return m_X_10;
			}
			protected set
			{
				m_X_10 = value;
			}
		}
		protected int m_X_11;
		public int X_11
		{
			get
			{
				Initialize();
				return m_X_11;
			}
			protected set
			{
				m_X_11 = value;
			}
		}
		protected int m_X_12;
		public int X_12
		{
			get
			{
				Initialize();
				return m_X_12;
			}
			protected set
			{
				m_X_12 = value;
			}
		}
		protected int m_X_13;
		public int X_13
		{
			get
			{
				Initialize();
				return m_X_13;
			}
			protected set
			{
				m_X_13 = value;
			}
		}
		protected int m_X_14;
		public int X_14
		{
			get
			{
				Initialize();
				return m_X_14;
			}
			protected set
			{
				m_X_14 = value;
			}
		}
		protected int m_X_15;
		public int X_15
		{
			get
			{
				Initialize();
				return m_X_15;
			}
			protected set
			{
				m_X_15 = value;
			}
		}
		protected int m_X_16;
		public int X_16
		{
			get
			{
				Initialize();
				return m_X_16;
			}
			protected set
			{
				m_X_16 = value;
			}
		}
		protected int m_X_17;
		public int X_17
		{
			get
			{
				Initialize();
				return m_X_17;
			}
			protected set
			{
				m_X_17 = value;
			}
		}
		protected int m_X_18;
		public int X_18
		{
			get
			{
				Initialize();
				return m_X_18;
			}
			protected set
			{
				m_X_18 = value;
			}
		}
		protected int m_X_19;
		public int X_19
		{
			get
			{
				Initialize();
				return m_X_19;
			}
			protected set
			{
				m_X_19 = value;
			}
		}
		protected int m_X_20;
		public int X_20
		{
			get
			{
				// Example: a first read of X_20 calls Initialize, which runs forty QueryInt calls.
				// Once m_Initialized is set, later reads such as X_1 return the stored value after
				// that check alone.
				Initialize();
				return m_X_20;
			}
			protected set
			{
				m_X_20 = value;
			}
		}
		protected int m_X_21;
		public int X_21
		{
			get
			{
				Initialize();
				return m_X_21;
			}
			protected set
			{
				m_X_21 = value;
			}
		}
		protected int m_X_22;
		public int X_22
		{
			get
			{
				Initialize();
				return m_X_22;
			}
			protected set
			{
				m_X_22 = value;
			}
		}
		protected int m_X_23;
		public int X_23
		{
			get
			{
				Initialize();
				return m_X_23;
			}
			protected set
			{
				m_X_23 = value;
			}
		}
		protected int m_X_24;
		public int X_24
		{
			get
			{
				Initialize();
				return m_X_24;
			}
			protected set
			{
				m_X_24 = value;
			}
		}
		protected int m_X_25;
		public int X_25
		{
			get
			{
				Initialize();
				return m_X_25;
			}
			protected set
			{
				m_X_25 = value;
			}
		}
		protected int m_X_26;
		public int X_26
		{
			get
			{
				Initialize();
				return m_X_26;
			}
			protected set
			{
				m_X_26 = value;
			}
		}
		protected int m_X_27;
		public int X_27
		{
			get
			{
				Initialize();
				return m_X_27;
			}
			protected set
			{
				m_X_27 = value;
			}
		}
		protected int m_X_28;
		public int X_28
		{
			get
			{
				Initialize();
				return m_X_28;
			}
			protected set
			{
				m_X_28 = value;
			}
		}
		protected int m_X_29;
		public int X_29
		{
			get
			{
				Initialize();
				return m_X_29;
			}
			protected set
			{
				m_X_29 = value;
			}
		}
		protected int m_X_30;
		public int X_30
		{
			get
			{
				Initialize();
				return m_X_30;
			}
			protected set
			{
				m_X_30 = value;
			}
		}
		protected int m_X_31;
		public int X_31
		{
			get
			{
				Initialize();
				return m_X_31;
			}
			protected set
			{
				m_X_31 = value;
			}
		}
		protected int m_X_32;
		public int X_32
		{
			get
			{
				Initialize();
				return m_X_32;
			}
			protected set
			{
				m_X_32 = value;
			}
		}
		protected int m_X_33;
		public int X_33
		{
			get
			{
				Initialize();
				return m_X_33;
			}
			protected set
			{
				m_X_33 = value;
			}
		}
		protected int m_X_34;
		public int X_34
		{
			get
			{
				Initialize();
				return m_X_34;
			}
			protected set
			{
				m_X_34 = value;
			}
		}
		protected int m_X_35;
		public int X_35
		{
			get
			{
				Initialize();
				return m_X_35;
			}
			protected set
			{
				m_X_35 = value;
			}
		}
		protected int m_X_36;
		public int X_36
		{
			get
			{
				Initialize();
				return m_X_36;
			}
			protected set
			{
				m_X_36 = value;
			}
		}
		protected int m_X_37;
		public int X_37
		{
			get
			{
				Initialize();
				return m_X_37;
			}
			protected set
			{
				m_X_37 = value;
			}
		}
		protected int m_X_38;
		public int X_38
		{
			get
			{
				Initialize();
				return m_X_38;
			}
			protected set
			{
				m_X_38 = value;
			}
		}
		protected int m_X_39;
		public int X_39
		{
			get
			{
				Initialize();
				return m_X_39;
			}
			protected set
			{
				m_X_39 = value;
			}
		}
		protected int m_X_40;
		public int X_40
		{
			get
			{
				Initialize();
				// X_40 is the last column; adding an X_41 needs a field, a property and a QueryInt
				// line in InitializeGeneratedFields.
				return m_X_40;
			}
			protected set
			{
				m_X_40 = value;
			}
		}
		/// <summary>
		/// Returns false on every call after m_Initialized is set; otherwise its result is
		/// base.Initialize's.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			// Fields are loaded before base.Initialize, so by the time the base runs all forty
			// values are in place.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute stops the JIT from inlining or optimizing this long block of forty reads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each literal must match a column name in the table exactly; the queries run in order
			// from X_1 to X_40.
			m_X_1 = base.QueryInt("X_1");
			m_X_2 = base.QueryInt("X_2");
			m_X_3 = base.QueryInt("X_3");
			m_X_4 = base.QueryInt("X_4");
			m_X_5 = base.QueryInt("X_5");
			m_X_6 = base.QueryInt("X_6");
			m_X_7 = base.QueryInt("X_7");
			m_X_8 = base.QueryInt("X_8");
			m_X_9 = base.QueryInt("X_9");
			m_X_10 = base.QueryInt("X_10");
			m_X_11 = base.QueryInt("X_11");
			m_X_12 = base.QueryInt("X_12");
			m_X_13 = base.QueryInt("X_13");
			m_X_14 = base.QueryInt("X_14");
			m_X_15 = base.QueryInt("X_15");
			m_X_16 = base.QueryInt("X_16");
			m_X_17 = base.QueryInt("X_17");
			m_X_18 = base.QueryInt("X_18");
			m_X_19 = base.QueryInt("X_19");
			m_X_20 = base.QueryInt("X_20");
			m_X_21 = base.QueryInt("X_21");
			m_X_22 = base.QueryInt("X_22");
			m_X_23 = base.QueryInt("X_23");
			m_X_24 = base.QueryInt("X_24");
			m_X_25 = base.QueryInt("X_25");
			m_X_26 = base.QueryInt("X_26");
			m_X_27 = base.QueryInt("X_27");
			m_X_28 = base.QueryInt("X_28");
			m_X_29 = base.QueryInt("X_29");
			m_X_30 = base.QueryInt("X_30");
			m_X_31 = base.QueryInt("X_31");
			m_X_32 = base.QueryInt("X_32");
			m_X_33 = base.QueryInt("X_33");
			m_X_34 = base.QueryInt("X_34");
			m_X_35 = base.QueryInt("X_35");
			m_X_36 = base.QueryInt("X_36");
			m_X_37 = base.QueryInt("X_37");
			m_X_38 = base.QueryInt("X_38");
			m_X_39 = base.QueryInt("X_39");
			// If any query throws, the remaining fields keep their previous values and
			// base.Initialize is not reached.
			m_X_40 = base.QueryInt("X_40");
		}
		public DiceMapEditorConfig()
		{
			// m_HasBonus is a base field, set to false for this row type.
			m_HasBonus = false;
		}
	}
}
