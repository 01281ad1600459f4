/*
 * Holds one secret-map event row and answers game-rule questions about it. Each public property
 * lazily triggers Initialize, which copies every named column into its backing field once, and
 * OnInitialized then derives LvCount, NoCheckStart and IsGroup from Type, SubType and the level
 * columns. The query methods branch on Type and SubType to decide layer levels and rewards,
 * transmit map numbers, and whether an event is over or done. They also decide whether a player
 * meets a case's requirements, reading the player's items, records and SecretMapNodeContainer and
 * following SubPoint ids or finish positions into other rows through
 * SecretMapConfigCategory.Instance.
 */
namespace ETHotfix
{
	public class SecretMapConfig: ETModel.IConfig
	{
		/// <summary>
		/// LvCount, NoCheckStart and IsGroup are set only in OnInitialized. Unlike the properties
		/// below, their getters do not call Initialize, so they hold default values until
		/// initialization has run.
		/// </summary>
		public bool NoCheckStart { get; private set; }
		public int LvCount { get; private set; }
		public bool IsGroup { get; private set; }
		/// <summary>
		/// Row id that IsOver and IsDone treat as already finished, and a node config that
		/// CheckFinishItems never needs to check.
		/// </summary>
		public const int Empty = 20;
		/// <summary>
		/// Ids from TransmitStart to TransmitEnd, inclusive, are the rows GetTransmitMap turns into
		/// map numbers 1 to 20.
		/// </summary>
		public const int TransmitStart = 51;
		public const int TransmitEnd = 70;

		protected string m_Name;
		protected string m_Content;
		protected string m_RunningTip;
		protected string m_FinishTip;
		protected int m_Type;
		protected int m_SubType;
		protected int[] m_Rewards;
		protected int m_FinishValue;
		protected int m_Time;
		protected string m_Prefab;
		protected int m_NeedCount;
		protected int[] m_NeedQualitys;
		protected int m_NeedStar;
		protected int[] m_NeedRaces;
		protected int[] m_NeedJobs;
		protected int[] m_NeedAttrs;
		protected int[] m_NeedCard;
		protected int[] m_NeedItems;
		protected string m_NeedTip;
		protected int m_NextId;
		protected int m_LvType;
		protected int m_LvID;
		protected int[] m_LvArray;
		/// <summary>
		/// m_LvRewards is a keyed DData. When it has any entry, GetLayerRewards ignores the five
		/// per-layer reward arrays.
		/// </summary>
		protected ETModel.DData m_LvRewards;
		protected int m_Group;
		protected bool m_CanSkip;
		protected bool m_KeepPrefab;
		/// <summary>
		/// The numbered LvID and LvRewards pairs are the per-layer fallback, used only when LvArray
		/// or LvRewards is empty.
		/// </summary>
		protected int m_LvID1;
		protected int[] m_LvRewards1;
		protected int m_LvID2;
		protected int[] m_LvRewards2;
		protected int m_LvID3;
		protected int[] m_LvRewards3;
		protected int m_LvID4;
		protected int[] m_LvRewards4;
		protected int m_LvID5;
		protected int[] m_LvRewards5;
		protected int[] m_PrePoint;
		protected int[] m_FinishPoint;
		protected int[] m_SubPoint;
		protected string m_ConfirmTip;
		protected string m_CancelTip;
		protected int[] m_FromPoints;
		protected int[] m_ToPoints;
		protected bool m_IsObstacle;
		protected int m_SubAround;
		protected bool m_IsRoadEvent;
		protected string m_Effect;
		protected string[] m_BuffKeys;
		protected global::Fix64[] m_BuffValues;
		protected string[] m_BuffIcons;
		protected float m_Speed;
		protected float m_Dist;
		protected float m_ASpeed;
		protected bool m_NoEndAnim;
		protected bool m_IsFlipX;
		protected int m_LocalId;
		protected ETModel.DData m_Other;

		/// <summary>
		/// Every getter calls Initialize first, so the first read of any property parses all
		/// columns at once; later reads return the stored field.
		/// </summary>
		public string Name { get { this.Initialize(); return this.m_Name; } protected set { this.m_Name = value; } }
		public string Content { get { this.Initialize(); return this.m_Content; } protected set { this.m_Content = value; } }
		public string RunningTip { get { this.Initialize(); return this.m_RunningTip; } protected set { this.m_RunningTip = value; } }
		public string FinishTip { get { this.Initialize(); return this.m_FinishTip; } protected set { this.m_FinishTip = value; } }
		public int Type { get { this.Initialize(); return this.m_Type; } protected set { this.m_Type = value; } }
		public int SubType { get { this.Initialize(); return this.m_SubType; } protected set { this.m_SubType = value; } }
		public int[] Rewards { get { this.Initialize(); return this.m_Rewards; } protected set { this.m_Rewards = value; } }
		public int FinishValue { get { this.Initialize(); return this.m_FinishValue; } protected set { this.m_FinishValue = value; } }
		public int Time { get { this.Initialize(); return this.m_Time; } protected set { this.m_Time = value; } }
		public string Prefab { get { this.Initialize(); return this.m_Prefab; } protected set { this.m_Prefab = value; } }
		public int NeedCount { get { this.Initialize(); return this.m_NeedCount; } protected set { this.m_NeedCount = value; } }
		public int[] NeedQualitys { get { this.Initialize(); return this.m_NeedQualitys; } protected set { this.m_NeedQualitys = value; } }
		public int NeedStar { get { this.Initialize(); return this.m_NeedStar; } protected set { this.m_NeedStar = value; } }
		public int[] NeedRaces { get { this.Initialize(); return this.m_NeedRaces; } protected set { this.m_NeedRaces = value; } }
		public int[] NeedJobs { get { this.Initialize(); return this.m_NeedJobs; } protected set { this.m_NeedJobs = value; } }
		public int[] NeedAttrs { get { this.Initialize(); return this.m_NeedAttrs; } protected set { this.m_NeedAttrs = value; } }
		public int[] NeedCard { get { this.Initialize(); return this.m_NeedCard; } protected set { this.m_NeedCard = value; } }
		public int[] NeedItems { get { this.Initialize(); return this.m_NeedItems; } protected set { this.m_NeedItems = value; } }
		public string NeedTip { get { this.Initialize(); return this.m_NeedTip; } protected set { this.m_NeedTip = value; } }
		public int NextId { get { this.Initialize(); return this.m_NextId; } protected set { this.m_NextId = value; } }
		public int LvType { get { this.Initialize(); return this.m_LvType; } protected set { this.m_LvType = value; } }
		public int LvID { get { this.Initialize(); return this.m_LvID; } protected set { this.m_LvID = value; } }
		public int[] LvArray { get { this.Initialize(); return this.m_LvArray; } protected set { this.m_LvArray = value; } }
		public ETModel.DData LvRewards { get { this.Initialize(); return this.m_LvRewards; } protected set { this.m_LvRewards = value; } }
		public int Group { get { this.Initialize(); return this.m_Group; } protected set { this.m_Group = value; } }
		public bool CanSkip { get { this.Initialize(); return this.m_CanSkip; } protected set { this.m_CanSkip = value; } }
		public bool KeepPrefab { get { this.Initialize(); return this.m_KeepPrefab; } protected set { this.m_KeepPrefab = value; } }
		public int LvID1 { get { this.Initialize(); return this.m_LvID1; } protected set { this.m_LvID1 = value; } }
		public int[] LvRewards1 { get { this.Initialize(); return this.m_LvRewards1; } protected set { this.m_LvRewards1 = value; } }
		public int LvID2 { get { this.Initialize(); return this.m_LvID2; } protected set { this.m_LvID2 = value; } }
		public int[] LvRewards2 { get { this.Initialize(); return this.m_LvRewards2; } protected set { this.m_LvRewards2 = value; } }
		public int LvID3 { get { this.Initialize(); return this.m_LvID3; } protected set { this.m_LvID3 = value; } }
		public int[] LvRewards3 { get { this.Initialize(); return this.m_LvRewards3; } protected set { this.m_LvRewards3 = value; } }
		public int LvID4 { get { this.Initialize(); return this.m_LvID4; } protected set { this.m_LvID4 = value; } }
		public int[] LvRewards4 { get { this.Initialize(); return this.m_LvRewards4; } protected set { this.m_LvRewards4 = value; } }
		public int LvID5 { get { this.Initialize(); return this.m_LvID5; } protected set { this.m_LvID5 = value; } }
		public int[] LvRewards5 { get { this.Initialize(); return this.m_LvRewards5; } protected set { this.m_LvRewards5 = value; } }
		public int[] PrePoint { get { this.Initialize(); return this.m_PrePoint; } protected set { this.m_PrePoint = value; } }
		public int[] FinishPoint { get { this.Initialize(); return this.m_FinishPoint; } protected set { this.m_FinishPoint = value; } }
		public int[] SubPoint { get { this.Initialize(); return this.m_SubPoint; } protected set { this.m_SubPoint = value; } }
		public string ConfirmTip { get { this.Initialize(); return this.m_ConfirmTip; } protected set { this.m_ConfirmTip = value; } }
		public string CancelTip { get { this.Initialize(); return this.m_CancelTip; } protected set { this.m_CancelTip = value; } }
		public int[] FromPoints { get { this.Initialize(); return this.m_FromPoints; } protected set { this.m_FromPoints = value; } }
		public int[] ToPoints { get { this.Initialize(); return this.m_ToPoints; } protected set { this.m_ToPoints = value; } }
		public bool IsObstacle { get { this.Initialize(); return this.m_IsObstacle; } protected set { this.m_IsObstacle = value; } }
		public int SubAround { get { this.Initialize(); return this.m_SubAround; } protected set { this.m_SubAround = value; } }
		public bool IsRoadEvent { get { this.Initialize(); return this.m_IsRoadEvent; } protected set { this.m_IsRoadEvent = value; } }
		public string Effect { get { this.Initialize(); return this.m_Effect; } protected set { this.m_Effect = value; } }
		public string[] BuffKeys { get { this.Initialize(); return this.m_BuffKeys; } protected set { this.m_BuffKeys = value; } }
		public global::Fix64[] BuffValues { get { this.Initialize(); return this.m_BuffValues; } protected set { this.m_BuffValues = value; } }
		public string[] BuffIcons { get { this.Initialize(); return this.m_BuffIcons; } protected set { this.m_BuffIcons = value; } }
		public float Speed { get { this.Initialize(); return this.m_Speed; } protected set { this.m_Speed = value; } }
		public float Dist { get { this.Initialize(); return this.m_Dist; } protected set { this.m_Dist = value; } }
		public float ASpeed { get { this.Initialize(); return this.m_ASpeed; } protected set { this.m_ASpeed = value; } }
		public bool NoEndAnim { get { this.Initialize(); return this.m_NoEndAnim; } protected set { this.m_NoEndAnim = value; } }
		public bool IsFlipX { get { this.Initialize(); return this.m_IsFlipX; } protected set { this.m_IsFlipX = value; } }
		public int LocalId { get { this.Initialize(); return this.m_LocalId; } protected set { this.m_LocalId = value; } }
		public ETModel.DData Other { get { this.Initialize(); return this.m_Other; } protected set { this.m_Other = value; } }

		/// <summary>
		/// m_HasBonus is a base-class flag, and this row type sets it to false.
		/// </summary>
		public SecretMapConfig()
		{
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Parses the columns only once. When m_Initialized is already set, it returns false
		/// without touching any field; otherwise it fills the fields and returns the base
		/// Initialize result.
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

		/// <summary>
		/// NoInlining and NoOptimization keep this a separate, unoptimized method. Each column is
		/// read under the same name as its field, so a new column needs a matching field and
		/// property above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Name = this.QueryString("Name");
			this.m_Content = this.QueryString("Content");
			this.m_RunningTip = this.QueryString("RunningTip");
			this.m_FinishTip = this.QueryString("FinishTip");
			this.m_Type = this.QueryInt("Type");
			this.m_SubType = this.QueryInt("SubType");
			this.m_Rewards = this.QueryIntArrayS("Rewards");
			this.m_FinishValue = this.QueryInt("FinishValue");
			this.m_Time = this.QueryInt("Time");
			this.m_Prefab = this.QueryString("Prefab");
			this.m_NeedCount = this.QueryInt("NeedCount");
			this.m_NeedQualitys = this.QueryIntArrayS("NeedQualitys");
			this.m_NeedStar = this.QueryInt("NeedStar");
			this.m_NeedRaces = this.QueryIntArrayS("NeedRaces");
			this.m_NeedJobs = this.QueryIntArrayS("NeedJobs");
			this.m_NeedAttrs = this.QueryIntArrayS("NeedAttrs");
			this.m_NeedCard = this.QueryIntArrayS("NeedCard");
			this.m_NeedItems = this.QueryIntArrayS("NeedItems");
			this.m_NeedTip = this.QueryString("NeedTip");
			this.m_NextId = this.QueryInt("NextId");
			this.m_LvType = this.QueryInt("LvType");
			this.m_LvID = this.QueryInt("LvID");
			this.m_LvArray = this.QueryIntArrayS("LvArray");
			this.m_LvRewards = this.QueryDataS("LvRewards");
			this.m_Group = this.QueryInt("Group");
			this.m_CanSkip = this.QueryBoolean("CanSkip");
			this.m_KeepPrefab = this.QueryBoolean("KeepPrefab");
			this.m_LvID1 = this.QueryInt("LvID1");
			this.m_LvRewards1 = this.QueryIntArrayS("LvRewards1");
			this.m_LvID2 = this.QueryInt("LvID2");
			this.m_LvRewards2 = this.QueryIntArrayS("LvRewards2");
			this.m_LvID3 = this.QueryInt("LvID3");
			this.m_LvRewards3 = this.QueryIntArrayS("LvRewards3");
			this.m_LvID4 = this.QueryInt("LvID4");
			this.m_LvRewards4 = this.QueryIntArrayS("LvRewards4");
			this.m_LvID5 = this.QueryInt("LvID5");
			this.m_LvRewards5 = this.QueryIntArrayS("LvRewards5");
			this.m_PrePoint = this.QueryIntArrayS("PrePoint");
			this.m_FinishPoint = this.QueryIntArrayS("FinishPoint");
			this.m_SubPoint = this.QueryIntArrayS("SubPoint");
			this.m_ConfirmTip = this.QueryString("ConfirmTip");
			this.m_CancelTip = this.QueryString("CancelTip");
			this.m_FromPoints = this.QueryIntArrayS("FromPoints");
			this.m_ToPoints = this.QueryIntArrayS("ToPoints");
			this.m_IsObstacle = this.QueryBoolean("IsObstacle");
			this.m_SubAround = this.QueryInt("SubAround");
			this.m_IsRoadEvent = this.QueryBoolean("IsRoadEvent");
			this.m_Effect = this.QueryString("Effect");
			this.m_BuffKeys = this.QueryStringArrayS("BuffKeys");
			this.m_BuffValues = this.QueryFix64ArrayS("BuffValues");
			this.m_BuffIcons = this.QueryStringArrayS("BuffIcons");
			this.m_Speed = this.QueryFloat("Speed");
			this.m_Dist = this.QueryFloat("Dist");
			this.m_ASpeed = this.QueryFloat("ASpeed");
			this.m_NoEndAnim = this.QueryBoolean("NoEndAnim");
			this.m_IsFlipX = this.QueryBoolean("IsFlipX");
			this.m_LocalId = this.QueryInt("LocalId");
			this.m_Other = this.QueryDataS("Other");
		}

		/// <summary>
		/// Derives the cached values after the base hook. It reads Type and the level data through
		/// the properties, so the fields must already be filled.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();

			// LvCount stays 0 for every type other than Nest. For a nest, LvArray wins; otherwise
			// the highest-numbered LvID above zero sets the count, so LvID1=4, LvID2=0, LvID3=9
			// gives 3 despite the gap at layer 2.
			this.LvCount = 0;
			if(this.Type == (int)SecretMapEventType.Nest)
			{
				if (this.LvArray != null && this.LvArray.Length > 0)
				{
					this.LvCount = this.LvArray.Length;
				}
				else if (this.LvID5 > 0)
				{
					this.LvCount = 5;
				}
				else if (this.LvID4 > 0)
				{
					this.LvCount = 4;
				}
				else if (this.LvID3 > 0)
				{
					this.LvCount = 3;
				}
				else if (this.LvID2 > 0)
				{
					this.LvCount = 2;
				}
				else if (this.LvID1 > 0)
				{
					this.LvCount = 1;
				}
			}

			// && binds tighter than ||, so this means (an Exit row with the Search subtype) or any
			// Transmit row.
			this.NoCheckStart = this.Type == (int)SecretMapEventType.Exit && this.m_SubType == (int)SecretMapTravelType.Search || this.Type == (int)SecretMapEventType.Transmit;

			// Case, Res and Toggle rows count as group events; every other type does not.
			switch((SecretMapEventType)this.Type)
			{
				case SecretMapEventType.Case:
				case SecretMapEventType.Res:
				case SecretMapEventType.Toggle:
					this.IsGroup = true;
					break;
				default:
					this.IsGroup = false;
					break;
			}
		}

		/// <summary>
		/// layer is 1-based. With LvArray {101, 102, 103}, layer 2 gives 102 and layer 4 gives 0.
		/// Without LvArray, layers 1 to 5 read LvID1 to LvID5 and any other layer gives 0.
		/// </summary>
		public int GetLayerLv(int layer)
		{
			int lv = 0;
			if (this.LvArray != null && this.LvArray.Length > 0)
			{
				lv = this.LvArray.Length >= layer ? this.LvArray[layer - 1] : 0;
			}
			else if (layer == 5)
			{
				lv = this.LvID5;
			}
			else if (layer == 4)
			{
				lv = this.LvID4;
			}
			else if (layer == 3)
			{
				lv = this.LvID3;
			}
			else if (layer == 2)
			{
				lv = this.LvID2;
			}
			else if (layer == 1)
			{
				lv = this.LvID1;
			}
			return lv;
		}

		/// <summary>
		/// Returns the shared IConfig.s_IntArray whenever LvRewards has entries, whatever the
		/// layer. Otherwise layers 1 to 5 return LvRewards1 to LvRewards5, and any other layer also
		/// falls back to s_IntArray.
		/// </summary>
		public int[] GetLayerRewards(int layer)
		{
			if (this.LvRewards != null && this.LvRewards.Count > 0)
			{
				return ETModel.IConfig.s_IntArray;
			}

			if (layer == 5)
			{
				return this.LvRewards5;
			}
			if (layer == 4)
			{
				return this.LvRewards4;
			}
			if (layer == 3)
			{
				return this.LvRewards3;
			}
			if (layer == 2)
			{
				return this.LvRewards2;
			}
			if (layer == 1)
			{
				return this.LvRewards1;
			}
			return ETModel.IConfig.s_IntArray;
		}

		/// <summary>
		/// The map number starts from the row Id. A ChapterStem row uses its SubType instead, so
		/// SubType 53 gives 53 - 51 + 1 = 3.
		/// </summary>
		public int GetTransmitMap()
		{
			int map = this.Id;

			// 传送点
			if (this.Type == (int)SecretMapEventType.ChapterStem)
			{
				map = this.SubType - TransmitStart + 1;
				return map;
			}

			// Id 51 gives 1 and Id 70 gives 20; any Id outside 51..70 gives 0.
			if (map >= TransmitStart && map <= TransmitEnd)
			{
				map = map - TransmitStart + 1;
			}
			else
			{
				map = 0;
			}
			return map;
		}

		/// <summary>
		/// True for the Empty id, or for a Special row whose SubType is Over, NoPowerOver, TimeOut
		/// or TimeOut1. IsDone below accepts the same cases except TimeOut1.
		/// </summary>
		public bool IsOver()
		{
			if (this.Id == Empty)
			{
				return true;
			}

			if(this.Type == (int)SecretMapEventType.Special)
			{
				var specialType = (SecretMapSpecialType)this.SubType;
				if (specialType == SecretMapSpecialType.Over || specialType == SecretMapSpecialType.NoPowerOver || specialType == SecretMapSpecialType.TimeOut || specialType == SecretMapSpecialType.TimeOut1)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Checks this row first. If it fails, each id in SubPoint is looked up, and the first row
		/// that passes makes the result true; ids with no row are skipped. SubPoint is read without
		/// a null check, so the column must yield an array.
		/// </summary>
		public bool GetCaseSatisfy(ETModel.Player player)
		{
			bool canSatisfy = this.GetCaseSatisfyEx(player);
			if (!canSatisfy && this.SubPoint.Length > 0)
			{
				for (int i = 0; i < this.SubPoint.Length; i++)
				{
					var secretMapConfig = SecretMapConfigCategory.Instance.Get(this.SubPoint[i]);
					if (secretMapConfig != null && secretMapConfig.GetCaseSatisfyEx(player))
					{
						return true;
					}
				}
			}
			return canSatisfy;
		}

		/// <summary>
		/// Only Case rows can pass. A null player or any other Type gives false, and a SubType the
		/// switch does not handle also stays false.
		/// </summary>
		private bool GetCaseSatisfyEx(ETModel.Player player)
		{
			if (player == null || this.Type != (int)SecretMapEventType.Case)
			{
				return false;
			}

			bool canSatisfy = false;
			var caseType = (SecretMapCaseType)this.SubType;
			switch (caseType)
			{
				case SecretMapCaseType.None:
					canSatisfy = true;
					break;
				// Needs at least one card, and each card must have a nonzero QualityBag record.
				// When NeedQualitys has an entry at the same index, the check fails if that entry
				// IsQualityGreater than the owned quality; cards without a matching entry only
				// need to be owned.
				case SecretMapCaseType.Unit:
					canSatisfy = this.NeedCard.Length > 0;
					for (int i = 0; i < this.NeedCard.Length; i++)
					{
						int cid = this.NeedCard[i];
						var quality = player.GetRecord((int)RecordType.QualityBag, cid);
						if (quality == 0 || this.NeedQualitys.Length > i && this.NeedQualitys[i].IsQualityGreater(quality))
						{
							canSatisfy = false;
							break;
						}
					}
					break;
				// Every listed item must have a count above zero, and an empty list fails.
				case SecretMapCaseType.Mat:
					canSatisfy = this.NeedItems.Length > 0;
					for (int i = 0; i < this.NeedItems.Length; i++)
					{
						if (player.GetItemNum(this.NeedItems[i]) == 0)
						{
							canSatisfy = false;
							break;
						}
					}
					break;
				// NeedItems holds pairs of item id and amount, so at least two entries are needed.
				// With {1001, 5, 1002, 3} the player needs 5 of item 1001 and 3 of item 1002; a
				// trailing unpaired entry is skipped by the break.
				case SecretMapCaseType.MultiMat:
					canSatisfy = this.NeedItems.Length > 1;
					for (int i = 0; i < this.NeedItems.Length; i += 2)
					{
						if (i == this.NeedItems.Length - 1)
						{
							break;
						}
						if (player.GetItemNum(this.NeedItems[i]) < this.NeedItems[i + 1])
						{
							canSatisfy = false;
							break;
						}
					}
					break;
				// NeedItems[0] is the minimum MaxPower. The && short-circuit keeps an empty
				// NeedItems from being indexed.
				case SecretMapCaseType.Power:
					canSatisfy = this.NeedItems.Length > 0;
					canSatisfy = canSatisfy && player.MaxPower >= this.NeedItems[0];
					break;
				case SecretMapCaseType.FinishEvent:
					canSatisfy = this.CheckFinishItems(player, this.NeedItems);
					break;
				// NeedItems may give a chapter and an earth, each defaulting to 1. The player
				// passes once TotalPassLevel reaches the count LevelHelper reports for that
				// chapter and earth.
				case SecretMapCaseType.PassLv:
				{
					int chapter = 1;
					int earth = 1;
					if (this.NeedItems.Length > 0)
					{
						chapter = this.NeedItems[0];
					}
					if (this.NeedItems.Length > 1)
					{
						earth = this.NeedItems[1];
					}
					int totalCount = ETModel.SingleComponent<LevelHelper>.Instance.GetTotalLevelCount(chapter, earth, false);
					canSatisfy = player.TotalPassLevel >= totalCount;
					break;
				}
				// Indexes NeedItems[0] directly, so a PassChapter row needs at least one entry.
				case SecretMapCaseType.PassChapter:
					canSatisfy = player.Profile.BattleChapter >= this.NeedItems[0];
					break;
			}
			return canSatisfy;
		}

		/// <summary>
		/// positions is read in groups of four: map, chapter, x, y. Fewer than four entries give
		/// false, a trailing incomplete group is ignored, and a missing node record fails at once.
		/// A record that is neither done nor holding the Empty config must resolve to a done config
		/// or pass the special case below.
		/// </summary>
		public bool CheckFinishItems(ETModel.Player player, int[] positions)
		{
			if (positions == null || positions.Length < 4)
			{
				return false;
			}

			var isFinish = true;
			for (int i = 0; i < positions.Length; i += 4)
			{
				if (i + 3 >= positions.Length)
				{
					break;
				}
				var map = positions[i];
				var chapter = positions[i + 1];
				var x = positions[i + 2];
				var y = positions[i + 3];
				var pos = new UnityEngine.Vector2Int(x, y);
				// The node key is built from the grid position, so the record lookup matches the x
				// and y given in the row.
				var key = ETModel.SecretMapLvInfo.Vec2Int(pos);
				var record = player.SecretMapNodeContainer.GetNode(map, chapter, key);
				if (record == null)
				{
					isFinish = false;
					break;
				}
				if (!record.IsDone && record.Config != Empty)
				{
					var lvInfo = SecretMapInfoExtension.GetLvInfo?.Invoke(map, chapter);
					var nodeInfo = lvInfo?.GetNode(pos);
					// A record config of 0 falls back to the config placed at that position in the
					// level layout. If the GetLvInfo delegate, the layout or the node is absent,
					// config becomes 0, and if no row is found for it the check fails.
					int config = record.Config == 0 ? (nodeInfo != null ? nodeInfo.Config : 0) : record.Config;
					// 校对完成数据
					var caseConfig = SecretMapConfigCategory.Instance.Get(config);
					var isDone = false;
					if (caseConfig != null)
					{
						// continue moves to the next group, counting this position as finished.
						if (caseConfig.IsDone())
						{
							continue;
						}
						else
						{
							var caseType = caseConfig.Type;
							// A Continue row with the Search subtype counts as finished while the
							// record is on layer 1.
							if (caseType == (int)SecretMapEventType.Continue && (SecretMapTravelType)caseConfig.SubType == SecretMapTravelType.Search && record.Layer == 1)
							{
								isDone = true;
							}
						}
					}

					if (!isDone)
					{
						isFinish = false;
						break;
					}
				}
			}
			return isFinish;
		}

		/// <summary>
		/// With no PrePoint pairs the precondition passes, while CheckFinishPoint below defaults to
		/// false.
		/// </summary>
		public bool CheckPrePoint(ETModel.Player player, int chapter, int map)
		{
			return CheckPoint(player, chapter, map, this.PrePoint, true);
		}

		public bool CheckFinishPoint(ETModel.Player player, int chapter, int map)
		{
			return CheckPoint(player, chapter, map, this.FinishPoint, false);
		}

		/// <summary>
		/// points is read in pairs of node config and expected state: 1 for done, 0 for not done or
		/// absent. Fewer than two entries return defaultValue, and a null player returns its
		/// opposite. With {305, 1, 306, 0}, node 305 must be done and node 306 undone or missing; a
		/// trailing odd entry is ignored.
		/// </summary>
		private bool CheckPoint(ETModel.Player player, int chapter, int map, int[] points, bool defaultValue)
		{
			if (points == null || points.Length < 2)
			{
				return defaultValue;
			}
			if (player == null)
			{
				return !defaultValue;
			}
			var isFinish = true;
			for (int i = 0; i < points.Length; i += 2)
			{
				if (i == points.Length - 1)
				{
					break;
				}
				int mapConfig = points[i];
				int finishState = points[i + 1];
				var record = player.SecretMapNodeContainer.GetNode(chapter, map, mapConfig);
				// A missing record counts as not done, so an expected 0 also matches a node the
				// player has never reached.
				var state = record != null ? (record.IsDone ? 1 : 0) : 0;
				if (finishState != state)
				{
					isFinish = false;
					break;
				}
			}
			return isFinish;
		}

		// 获得关卡等级
		public int GetLevelLv(out int lastEnemy, int layer = 0)
		{
			// Monster rows use LvID. Nest rows use the layer's level only when 1 <= layer <=
			// LvCount, so the default layer 0 gives 0. Other types, or a param of 0, return level
			// 0 and lastEnemy 0.
			int level = 0;
			int param = 0;
			lastEnemy = 0;
			// 战斗或巢穴获得当前层等级
			if (this.Type == (int)SecretMapEventType.Monster)
			{
				param = this.LvID;
			}
			else if (this.Type == (int)SecretMapEventType.Nest && layer > 0 && this.LvCount >= layer)
			{
				param = GetLayerLv(layer);
			}
			if (param > 0)
			{
				// 获得关卡等级
				int chapter = 55000;
				// With LvType above zero, param goes to GetLevelChapter, which returns the chapter
				// and overwrites param through its out argument. Otherwise the fixed chapter 55000
				// is used.
				if (this.LvType > 0)
				{
					chapter = ETModel.SingleComponent<LevelHelper>.Instance.GetLevelChapter(param, out param);
				}
				var lvConfig = ETModel.SingleComponent<LevelHelper>.Instance.GetLevel(chapter, param);
				// If LevelHelper finds no level, level and lastEnemy both stay 0.
				if (lvConfig != null)
				{
					level = lvConfig.GetLevelLv();
					lastEnemy = lvConfig.GetLastEnemy();
				}
			}
			return level;
		}

		/// <summary>
		/// A Nest row with SubType 0 blocks while its node state is absent or on layer 0. A Normal
		/// Monster row blocks only when IsObstacle is set.
		/// </summary>
		public bool IsDynamicObstacle(ETModel.SecretMapNodeEns ens)
		{
			if(this.Type == (int)SecretMapEventType.Nest && this.SubType == 0)
			{
				return ens == null || ens.Layer == 0;
			}
			else if (this.Type == (int)SecretMapEventType.Monster && this.SubType == (int)SecretMapMonsterType.Normal && this.IsObstacle)
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// Landscape Transmit rows always return true. Nest rows with the Over or InterGroup
        /// subtype return true unless Other has IsContinue set, which defaults to false, so Other
        /// must be non-null for those rows.
        /// </summary>
        public bool IsNotContinue()
        {
			if(this.Type == (int)SecretMapEventType.Landscape && this.SubType == (int)SecretMapLandscapeType.Transmit)
			{
				return true;
			}
			else if(this.Type == (int)SecretMapEventType.Nest)
			{
				switch ((SecretMapNestType)this.SubType)
				{
					case SecretMapNestType.Over:
					case SecretMapNestType.InterGroup:
						if(!this.Other.QueryBoolean("IsContinue", false))
						{
							return true;
						}
						break;
				}
			}
			return false;
        }

		/// <summary>
		/// Same as IsOver but without TimeOut1, so a TimeOut1 row is over yet not done.
		/// CheckFinishItems relies on this method.
		/// </summary>
		public bool IsDone()
		{
			return this.Id == Empty || (this.Type == (int)SecretMapEventType.Special && (this.SubType == (int)SecretMapSpecialType.Over || this.SubType == (int)SecretMapSpecialType.NoPowerOver || this.SubType == (int)SecretMapSpecialType.TimeOut));
		}

	}
}
