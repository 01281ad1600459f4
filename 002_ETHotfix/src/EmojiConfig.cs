using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 表情互動config
	/// </summary>
	public class EmojiConfig : IConfig
	{
		/// <summary>
		/// 表情key
		/// </summary>
		protected string m_Key;

		/// <summary>
		/// 类型
		/// </summary>
		protected int m_Type;

		/// <summary>
		/// 表情key
		/// </summary>
		public string Key
		{
			get
			{
				// Reading either property loads the row once. A value set earlier through the
				// protected setter is overwritten.
				Initialize();
				return m_Key;
			}
			protected set
			{
				m_Key = value;
			}
		}

		/// <summary>
		/// 类型
		/// </summary>
		public int Type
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



		// AUTO GENERATED, DO NOT MODIFY MANUALLY
		public EmojiConfig()
		{
			m_HasBonus = false;
		}

		// AUTO GENERATED, DO NOT MODIFY MANUALLY
		public override bool Initialize()
		{
			// An already-initialized row returns false and is not reloaded.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		// AUTO GENERATED, DO NOT MODIFY MANUALLY
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Key and Type are read from columns with the same names. Renaming either means
			// changing these strings too.
			m_Key = QueryString("Key");
			m_Type = QueryInt("Type");
		}
	}
}
