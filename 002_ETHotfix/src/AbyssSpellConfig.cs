/*
 * Loads the rows of "Abyss/AbyssSpellConfig", each an Int32 Weight with IsBuff and IsDisable
 * flags, through an ACategory subclass that stores itself as Instance after EndInit. Row getters
 * load all three columns on the first read of any of them.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÉîÔÏ³äÄÜ¼¼ÄÜ  ¿ÕÏÐ¶îÈÎ»ú»ñÈ¡
	/// </summary>
	[Config(-1073741568)]
	public class AbyssSpellConfigCategory : ACategory<AbyssSpellConfig>
	{
		public static AbyssSpellConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(AbyssSpellConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Abyss/AbyssSpellConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is assigned after base.EndInit, so Instance is null while the table is still
			// loading.
			AbyssSpellConfigCategory.Instance = this;
		}
	}

	public class AbyssSpellConfig : IConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Weight;
		protected Boolean m_IsBuff;
		protected Boolean m_IsDisable; /// ÊÇ·ñ½ûÓÃ ·±Ö¯Æ÷²»ÏÔÊ¾
		#endregion

		#region PropertyProtoBuf
		public Int32 Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}

		public Boolean IsBuff
		{
			get
			{
				Initialize();
				return m_IsBuff;
			}
			protected set
			{
				m_IsBuff = value;
			}
		}

		public Boolean IsDisable
		{
			get
			{
				Initialize();
				return m_IsDisable;
			}
			protected set
			{
				m_IsDisable = value;
			}
		}

		#endregion

		public AbyssSpellConfig()
		{
			// There are no bonus columns here, so m_HasBonus is false.
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false on every call after m_Initialized is set. The first call copies Weight,
		/// IsBuff and IsDisable before leaving the result to base.Initialize.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Proto
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Weight = this.QueryInt("Weight");
			this.m_IsBuff = this.QueryBoolean("IsBuff");
			this.m_IsDisable = this.QueryBoolean("IsDisable");
		}

		#endregion
	}
}
