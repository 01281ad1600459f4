/*
 * Holds one star row of a shape group. BaseValue holds multipliers for the shape's base
 * attributes, and ExtAttr with ExtValue holds extra attributes. ShapesStarConfigCategory lists the
 * rows per Group, ShapesConfig.GetAttrs multiplies with BaseValue, and GetExtAttrs adds the extra
 * values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ShapesStarConfig : ETModel.IConfig
	{
		#region Function
		/// <summary>
		/// A null dictionary does nothing and a null ExtAttr loops zero times. ExtValue must be at
		/// least as long as ExtAttr.
		/// </summary>
		public void GetExtAttrs(Dictionary<string, Fix64> eqAttrs)
		{
			if (eqAttrs != null) {
				for (int i = 0, len = ExtAttr?.Length ?? 0; i < len; i++) {
					// Extra values are added as they are, with none of the percentage scaling
					// GetAttrs applies to base values.
					eqAttrs.AddValue(ExtAttr[i], (Fix64) ExtValue[i]);
				}
			}
		}
		#endregion
		#region Field
		protected int      m_Group;

		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		protected int      m_Star;

		public int Star
		{
			get
			{
				Initialize();
				return m_Star;
			}
			protected set { m_Star = value; }
		}

		protected string[] m_BaseAttr;
		public string[] BaseAttr
		{
			get
			{
				Initialize();
				return m_BaseAttr;
			}
			protected set { m_BaseAttr = value; }
		}

		/// <summary>
		/// ShapesConfig.GetAttrs matches these to the shape's own BaseAttr by index, not by this
		/// row's BaseAttr names.
		/// </summary>
		protected float[]  m_BaseValue;
		public float[] BaseValue
		{
			get
			{
				Initialize();
				return m_BaseValue;
			}
			protected set { m_BaseValue = value; }
		}

		protected string[] m_ExtAttr;
		public string[] ExtAttr
		{
			get
			{
				Initialize();
				return m_ExtAttr;
			}
			protected set { m_ExtAttr = value; }
		}

		protected float[]  m_ExtValue;

		public float[] ExtValue
		{
			get
			{
				Initialize();
				return m_ExtValue;
			}
			protected set { m_ExtValue = value; }
		}

		#endregion

		public ShapesStarConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_Star = QueryInt("Star");
			m_BaseAttr = QueryStringArrayS("BaseAttr");
			m_BaseValue = QueryFloatArrayS("BaseValue");
			m_ExtAttr = QueryStringArrayS("ExtAttr");
			m_ExtValue = QueryFloatArrayS("ExtValue");
		}
	}
}
