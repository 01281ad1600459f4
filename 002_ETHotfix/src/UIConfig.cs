/*
 * Holds one UI entry's settings, loaded lazily: every property getter calls Initialize, which on
 * its first run fills the backing fields through the Query calls and then defers to the base
 * Initialize.
 */
using ETModel;

namespace ETHotfix
{
	public class UIConfig: IConfig
	{
		public UIConfig()
		{
            m_HasBonus = false;
		}

		#region 属性
		/// <summary>
		/// Key is what UIConfigCategory indexes entries by, so reading it there triggers the whole
		/// lazy load.
		/// </summary>
		public string Key
		{
			get
            {
				Initialize();
				return m_Key;
            }
			// Protected setters write the field directly; if they run before the first getter, the
			// later Initialize overwrites the value with the queried one.
			protected set
            {
				m_Key = value;
            }
		}

		protected string m_Key;

		public bool NotRecord
		{
			get
            {
				Initialize();
				return m_NotRecord;
            }
			protected set
            {
				m_NotRecord = value;
            }
		}

		protected bool m_NotRecord;

		public bool NotBlur
		{
			get
            {
				Initialize();
				return m_NotBlur;
            }
			protected set
            {
				m_NotBlur = value;
            }
		}

		protected bool m_NotBlur;

		public bool NotDestory
		{
			get
            {
				Initialize();
				return m_NotDestory;
            }
			protected set
            {
				m_NotDestory = value;
            }
		}

		protected bool m_NotDestory;

		public bool NotEffectMain
		{
			get
            {
				Initialize();
				return m_NotEffectMain;
            }
			protected set
            {
				m_NotEffectMain = value;
            }
		}

		protected bool m_NotEffectMain;

		public int Audio
		{
			get
            {
				Initialize();
				return m_Audio;
            }
			protected set
            {
				m_Audio = value;
            }
		}

		protected int m_Audio;

		public bool LongAudio
		{
			get
            {
				Initialize();
				return m_LongAudio;
            }
			protected set
            {
				m_LongAudio = value;
            }
		}

		protected bool m_LongAudio;

		#endregion

		public override bool Initialize()
		{
			// Once m_Initialized is set, repeat calls return false and run no queries.
			if (m_Initialized) 
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// The attribute tells the runtime not to inline or optimize this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Key = QueryString("Key");
			m_NotRecord = QueryBoolean("NotRecord");
			m_NotBlur = QueryBoolean("NotBlur");
			m_NotDestory = QueryBoolean("NotDestory");
			m_NotEffectMain = QueryBoolean("NotEffectMain");
			m_Audio = QueryInt("Audio");
			m_LongAudio = QueryBoolean("LongAudio");
		}
	}
}
