/*
 * Holds one spine effect row. ModelId and Type are the two keys the category groups by. The
 * remaining columns give effect names, path, animation, scale, offset and layering. Like the other
 * rows, each getter loads every column on its first call.
 */
using ETModel;

namespace ETHotfix
{
	public class SpineEffectConfig: IConfig
	{
		//模型ID
		protected global::System.String m_ModelId;

		/// <summary>
		/// First-level key in SpineEffectConfigCategory. Rows sharing a ModelId share an outer
		/// entry.
		/// </summary>
		public global::System.String ModelId
		{
			get
			{
				Initialize();
				return m_ModelId;
			}
			protected set
			{
				m_ModelId = value;
			}
		}

		//受击特效加在free_follow 缚身在canvasband 脚底band_feet
		protected global::System.String m_Effect;

		/// <summary>
		/// When IsCommon is false and this value is not empty, the category adds it to its spine
		/// effect name set.
		/// </summary>
		public global::System.String Effect
		{
			get
			{
				Initialize();
				return m_Effect;
			}
			protected set
			{
				m_Effect = value;
			}
		}

		//受击特效加在free_follow 缚身在canvasband 脚底band_feet
		protected global::System.String m_UIEffect;

		/// <summary>
		/// Collected into the same name set as Effect, under the same IsCommon and non-empty rules.
		/// </summary>
		public global::System.String UIEffect
		{
			get
			{
				Initialize();
				return m_UIEffect;
			}
			protected set
			{
				m_UIEffect = value;
			}
		}

		//特效路径
		protected global::System.String m_Path;

		public global::System.String Path
		{
			get
			{
				Initialize();
				return m_Path;
			}
			protected set
			{
				m_Path = value;
			}
		}

		//0:缚身 1:普攻 2:技能 3:受击
		protected global::System.Int32 m_Type;

		/// <summary>
		/// Second-level key in the category. The values match SpineEffectType, which also defines 4
		/// (ShootStart) and 9 (Anim) in addition to those listed in the comment above.
		/// </summary>
		public global::System.Int32 Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}

		//spine接口动作名称为空表明持续存在
		protected global::System.String m_Anim;

		public global::System.String Anim
		{
			get
			{
				Initialize();
				return m_Anim;
			}
			protected set
			{
				m_Anim = value;
			}
		}

		//spine带入的特效只播一次 全屏技能特效不能将主角一直挡住
		protected global::System.Boolean m_isOnce;

		/// <summary>
		/// The lower-case property name matches the "isOnce" column queried in
		/// InitializeGeneratedFields.
		/// </summary>
		public global::System.Boolean isOnce
		{
			get
			{
				Initialize();
				return m_isOnce;
			}
			protected set
			{
				m_isOnce = value;
			}
		}

		//多端-缩放比例
		protected global::System.Single m_Scale;

		public global::System.Single Scale
		{
			get
			{
				Initialize();
				return m_Scale;
			}
			protected set
			{
				m_Scale = value;
			}
		}

		//spine上挂载特效添加偏移量
		protected global::System.Single[] m_Offset;

		/// <summary>
		/// Read with QueryFloatArrayS. Its length is not checked here, so callers must cope with
		/// any number of elements.
		/// </summary>
		public global::System.Single[] Offset
		{
			get
			{
				Initialize();
				return m_Offset;
			}
			protected set
			{
				m_Offset = value;
			}
		}

		//是否是通用特效
		protected global::System.Boolean m_IsCommon;

		/// <summary>
		/// True keeps this row's effect names out of IsSpineEffect lookups, though the row is still
		/// returned by GetEffectConfigs.
		/// </summary>
		public global::System.Boolean IsCommon
		{
			get
			{
				Initialize();
				return m_IsCommon;
			}
			protected set
			{
				m_IsCommon = value;
			}
		}

		//层级是否处于模型的下方
		protected global::System.Boolean m_IsBack;

		public global::System.Boolean IsBack
		{
			get
			{
				Initialize();
				return m_IsBack;
			}
			protected set
			{
				m_IsBack = value;
			}
		}

		/// <summary>
		/// Setting m_HasBonus to false marks spine effect rows as having no bonus columns.
		/// </summary>
		public SpineEffectConfig ()
		{
			 m_HasBonus = false;
		}

		/// <summary>
		/// Returns false once m_Initialized is set, so the columns are read only once.
		/// </summary>
		public override bool Initialize ()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields ();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields ()
		{
			m_ModelId = QueryString ("ModelId");
			m_Effect = QueryString ("Effect");
			m_UIEffect = QueryString ("UIEffect");
			m_Path = QueryString ("Path");
			m_Type = QueryInt ("Type");
			m_Anim = QueryString ("Anim");
			m_isOnce = QueryBoolean ("isOnce");
			m_Scale = QueryFloat ("Scale");
			m_Offset = QueryFloatArrayS ("Offset");
			m_IsCommon = QueryBoolean ("IsCommon");
			m_IsBack = QueryBoolean ("IsBack");
		}
	}
}
