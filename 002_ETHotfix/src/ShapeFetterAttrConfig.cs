/*
 * Holds one row of the fetter-attribute table: Group, Level, a Star threshold and up to four
 * attribute/value pairs. Each pair is read from the row the first time a property is read.
 * GetAttrs turns the row's numbered "AttrN"/"ValueN" keys into a cached list of AttrInfo.
 * ShapeFetterAttrConfigCategory groups these rows by Group, orders them by Level and compares Star
 * against a player's shapes to pick the unlocked level.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class ShapeFetterAttrConfig : ETModel.IConfig
	{
		private List<AttrInfo> m_AttrInfos;
		/// <summary>
		/// The first call builds the list and every later call returns that same list instance, so
		/// a caller that changes it changes what later callers see.
		/// </summary>
		public List<AttrInfo> GetAttrs()
		{
			if (m_AttrInfos == null) {
				BuildMulti();
			}

			return m_AttrInfos;
		}
		
		/// <summary>
		/// Rebuilds the cache from scratch on each call, then scans Attr1, Attr2 and so on until
		/// the first missing key. A gap ends the scan: with Attr1, Attr2 and Attr4 present, only
		/// the first two are read.
		/// </summary>
		public void BuildMulti()
		{
			m_AttrInfos = new List<AttrInfo>();
			var baseName = "Attr";
			var valueName = "Value";
			var index = 0;
			while (true) {
				index++;
				
				var attrName = baseName + index.ToString();
				if (DB.ContainsKey(attrName) == false) {
					return;
				}

				string attr = DB.QueryString(attrName, null);
	            Fix64 value = DB.QueryFix64(valueName + index.ToString());
	            // A pair whose value is zero or negative is dropped, but the scan still goes on to
	            // the next index.
	            if (value > 0) {
		            AttrInfo info = AttrInfo.New(attr, value, 0);
		            m_AttrInfos.Add(info);
	            }
			}
		}
		
		#region Field
		protected int    m_Group;
		/// <summary>
		/// Every getter calls Initialize before it returns its field. A value set through a
		/// protected setter before the first read is therefore overwritten when
		/// InitializeGeneratedFields runs.
		/// </summary>
		public int Group
		{
			get
			{
				Initialize();
		        return m_Group;
			}
	        protected set { m_Group = value; }
		}

		protected int    m_Level;
		public int Level
		{
			get
			{
				Initialize();
		        return m_Level;
			}
	        protected set { m_Level = value; }
		}

		protected int    m_Star;
		public int Star
		{
			get
			{
				Initialize();
		        return m_Star;
			}
	        protected set { m_Star = value; }
		}

		protected string m_Attr1;
		public string Attr1
		{
			get
			{
				Initialize();
		        return m_Attr1;
			}
	        protected set { m_Attr1 = value; }
		}

		protected Fix64  m_Value1;
		public Fix64 Value1
		{
			get
			{
				Initialize();
		        return m_Value1;
			}
	        protected set { m_Value1 = value; }
		}

		protected string m_Attr2;
		public string Attr2
		{
			get
			{
				Initialize();
		        return m_Attr2;
			}
	        protected set { m_Attr2 = value; }
		}

		protected Fix64  m_Value2;
		public Fix64 Value2
		{
			get
			{
				Initialize();
		        return m_Value2;
			}
	        protected set { m_Value2 = value; }
		}

		protected string m_Attr3;
		public string Attr3
		{
			get
			{
				Initialize();
		        return m_Attr3;
			}
	        protected set { m_Attr3 = value; }
		}

		protected Fix64  m_Value3;
		public Fix64 Value3
		{
			get
			{
				Initialize();
		        return m_Value3;
			}
	        protected set { m_Value3 = value; }
		}

		protected string m_Attr4;
		public string Attr4
		{
			get
			{
				Initialize();
		        return m_Attr4;
			}
	        protected set { m_Attr4 = value; }
		}

		protected Fix64  m_Value4;
		public Fix64 Value4
		{
			get
			{
				Initialize();
		        return m_Value4;
			}
	        protected set { m_Value4 = value; }
		}

		#endregion

		public ShapeFetterAttrConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false straight away once m_Initialized is set. Otherwise it loads every field
		/// and then returns the base result; this class never sets the flag itself.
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

		/// <summary>
		/// These options keep the runtime from inlining or optimizing the field loader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_Level = QueryInt("Level");
			m_Star = QueryInt("Star");
			m_Attr1 = QueryString("Attr1");
			m_Value1 = QueryFix64("Value1");
			m_Attr2 = QueryString("Attr2");
			m_Value2 = QueryFix64("Value2");
			m_Attr3 = QueryString("Attr3");
			m_Value3 = QueryFix64("Value3");
			m_Attr4 = QueryString("Attr4");
			m_Value4 = QueryFix64("Value4");
		}
	}
}
