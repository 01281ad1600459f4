/*
 * Loads the AudioConfig table and adds a set of named integer constants beside it. The category
 * reports the row type and file and, after the base EndInit, stores itself in the static Instance.
 * Each row reads its fourteen columns lazily: every getter calls Initialize. While m_Initialized
 * is false, Initialize pulls strings, an AudioType enum, ints, booleans, floats and two arrays
 * through the typed Query helpers, then calls the base Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(-2147483648)]
    public class AudioConfigCategory : ETModel.ACategory<AudioConfig>
    {
        /// <summary>
        /// Null until EndInit finishes; the last category object to run EndInit replaces it.
        /// </summary>
        public static AudioConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (AudioConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "AudioConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class AudioConfig: ETModel.IConfig
	{
		
		/// <summary>
		/// These are const, so compiled callers embed the numbers and changing one needs every user
		/// rebuilt. Values run from 101 to 127 and from 2106 to 2164 and are not all consecutive.
		/// </summary>
		public const int Adventure = 101;
		public const int Home = 102;
		public const int Wild = 103;
		public const int Battle = 104;
		public const int BattleLadder = 105;
		public const int Legion = 106;
		public const int Login = 107;
		public const int Carnival = 108;
		public const int Rally = 109;
		public const int Food = 110;
		public const int Market = 111;
		public const int WorldTree = 114;
		public const int IceSnow = 115;
		public const int Spring = 116;
		public const int Fishing = 117;
		public const int Fishing2 = 118;
		public const int Halloween = 119;
		public const int BubbleDragon = 120;
		public const int JumpMapGame = 121;
		public const int SpringOuting = 122;
		public const int PaperKite = 123;
		public const int Anniversary = 124;

		public const int MidAutumnStackMusic = 125;
		public const int Fireworks = 126;
		public const int GoldfishMusic = 127;
		public const int Draw = 2106;
		public const int ShapeDraw = 2107;
		public const int RallyRush = 2108;
		public const int BattleWin = 2109;
		public const int BattleLose = 2110;
		public const int CastleFactory = 2111;
		public const int HeroLevelBreak = 2112;
		public const int UIClick = 2113;
		public const int LevelUp = 2114;

		public const int MidAutumnStackDrop = 2159;
		public const int MidAutumnStackPerfect = 2160;
		
		public const int GoldfishCatch = 2161;
		public const int GoldfishMiss = 2162;

		public const int FireworksDrawFlip = 2163;   // 翻开烟花卡牌
		public const int FireworksDrawCharge = 2164; // 充能烟花卡牌

		/// <summary>
		/// Only assign here; every getter calls Initialize, which would run this method again
		/// before the flag is set and recurse.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Name = QueryString("Name");
			// AudioType is read through QueryEnum<AudioType>, unlike the int and boolean columns
			// around it.
			m_AudioType = QueryEnum<AudioType>("AudioType");
			m_MainID = QueryInt("MainID");
			m_SubID = QueryInt("SubID");
			// Languages and ExtPercent come back as arrays, and their getters return the stored
			// array itself, so a caller that writes an element changes it for every other reader
			// of this row.
			m_Languages = QueryStringArrayS("Languages");
			m_noChinese = QueryBoolean("noChinese");
			m_IsLoop = QueryBoolean("IsLoop");
			// VolPercent and MusicPercent are plain floats, while ExtPercent is a float array read
			// with QueryFloatArrayS.
			m_VolPercent = QueryFloat("VolPercent");
			m_MusicPercent = QueryFloat("MusicPercent");
			m_ExtPercent = QueryFloatArrayS("ExtPercent");
			m_PlayPause = QueryBoolean("PlayPause");
			m_RecordSpeed = QueryBoolean("RecordSpeed");
			m_IsScene = QueryBoolean("IsScene");
			m_Disable = QueryBoolean("Disable");
		}
		
		protected string m_Name;
		public string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		
		protected AudioType m_AudioType;
		public AudioType AudioType
		{
			get
			{
				Initialize();
				return m_AudioType;
			}
			protected set
			{
				m_AudioType = value;
			}
		}
		
		protected int m_MainID;
		public int MainID
		{
			get
			{
				Initialize();
				return m_MainID;
			}
			protected set
			{
				m_MainID = value;
			}
		}
		
		protected int m_SubID;
		public int SubID
		{
			get
			{
				Initialize();
				return m_SubID;
			}
			protected set
			{
				m_SubID = value;
			}
		}
		
		protected string[] m_Languages;
		public string[] Languages
		{
			get
			{
				Initialize();
				return m_Languages;
			}
			protected set
			{
				m_Languages = value;
			}
		}
		
		protected bool m_noChinese;
		public bool noChinese
		{
			get
			{
				Initialize();
				return m_noChinese;
			}
			protected set
			{
				m_noChinese = value;
			}
		}
		
		protected bool m_IsLoop;
		public bool IsLoop
		{
			get
			{
				Initialize();
				return m_IsLoop;
			}
			protected set
			{
				m_IsLoop = value;
			}
		}
		
		protected float m_VolPercent;
		public float VolPercent
		{
			get
			{
				Initialize();
				return m_VolPercent;
			}
			protected set
			{
				m_VolPercent = value;
			}
		}
		
		protected float m_MusicPercent;
		public float MusicPercent
		{
			get
			{
				Initialize();
				return m_MusicPercent;
			}
			protected set
			{
				m_MusicPercent = value;
			}
		}
		
		protected float[] m_ExtPercent;
		public float[] ExtPercent
		{
			get
			{
				Initialize();
				return m_ExtPercent;
			}
			protected set
			{
				m_ExtPercent = value;
			}
		}
		
		protected bool m_PlayPause;
		public bool PlayPause
		{
			get
			{
				Initialize();
				return m_PlayPause;
			}
			protected set
			{
				m_PlayPause = value;
			}
		}
		
		protected bool m_RecordSpeed;
		public bool RecordSpeed
		{
			get
			{
				Initialize();
				return m_RecordSpeed;
			}
			protected set
			{
				m_RecordSpeed = value;
			}
		}
		
		protected bool m_IsScene;
		public bool IsScene
		{
			get
			{
				Initialize();
				return m_IsScene;
			}
			protected set
			{
				m_IsScene = value;
			}
		}
		
		protected bool m_Disable;
		public bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}
		
		public AudioConfig()
		{
			// Rows of this table carry no bonus data.
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			// Later calls return false and skip the reads; the first returns whatever
			// base.Initialize returns, and this method does not set m_Initialized.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();
			return base.Initialize();
		}
	};
}
