/*
 * Builds per-row weight lists for drawing reward board entries, and adds reward data into
 * RewardInfos. OnInitialized caches one weight per row in dict order. GetWeights returns either
 * that cached list or a fresh list of the same length and order in which filtered rows get weight
 * 0, so an index still names the same row. The extension methods turn item types and BonusInfo
 * entries into item ids through ItemConfigCategory before adding them.
 */
using System;
using System.Collections.Generic;
using ETModel;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;



namespace ETHotfix
{
	[Config(-1073741568)]
	public class RewardBoardConfigCategory : ACategory<RewardBoardConfig>
	{
		/// <summary>
		/// Holds one entry per row in dict iteration order. It is returned as is when no filter
		/// applies, so callers must not modify it.
		/// </summary>
		private List<int> m_Weights;              

		public static RewardBoardConfigCategory Instance;

        protected override void OnInitialized()
        {
			m_Weights = new List<int>();
            base.OnInitialized();
            dict.Foreach((key, value) => { m_Weights.Add(value.Weight); });
        }

		public List<int> GetWeights(int quality = 0, int redLimit = 0, int diamondLimit = 0, int createDay = 0, HashSet<int> types = null)
        {
			// An empty types set counts as no type filter.
			bool existTypeLimit = types != null && types.Count > 0;
			// A non-zero quality takes precedence. Only the type filter and the quality match
			// apply; redLimit, diamondLimit and createDay are ignored.
			if (quality != 0)
			{
				List<int> weights = new List<int>();
				dict.Foreach((key, value) =>
				{
					if(existTypeLimit && !types.Contains(value.RewardId))
					{
						weights.Add(0);
						return false;
                    }
					if ((int)value.Quality == quality)
                    {
						weights.Add(value.Weight);
					}
					else
                    {
						weights.Add(0);
					}
					return false;
				});
				return weights;
			}
            // Only creation days 1 to 3 restrict anything; 0, or 4 and above, do not.
            bool existCreateDayLimit = createDay > 0 && createDay <= 3;
            // A negative redLimit or diamondLimit still builds a fresh list, but only positive
            // values zero any weight.
            bool useReset = (redLimit != 0 || diamondLimit != 0) || existTypeLimit || existCreateDayLimit;
			if (useReset)
            {
				List<int> weights = new List<int>();
				dict.Foreach((key, value) =>
                {
					if (existTypeLimit && !types.Contains(value.RewardId))
                    {
						weights.Add(0);
						return false;
					}

					// Only Red rows are ever zeroed by these limits. Example: createDay 2 zeroes
					// every Red row. With createDay 5, redLimit 0 and diamondLimit 1, only a Red
					// row with RewardId 1002 is zeroed.
					if(value.Quality == Quality.Red)
                    {
						if(createDay > 0 && createDay <= 3)
                        {
							weights.Add(0);
						}
						else if(redLimit > 0)
                        {
							weights.Add(0);
                        }
						else if (diamondLimit > 0 && value.RewardId == 1002)
                        {
							weights.Add(0);
						}
                        else
                        {
							weights.Add(value.Weight);
                        }
                    }
                    else
                    {
						weights.Add(value.Weight);
                    }
					return false;
				});
				return weights;
			}
			// No filter applies, so the shared cached list is returned.
			return m_Weights;
		}

		public override Type ConfigType => typeof(RewardBoardConfig);
		public override string ConfigFile => "RewardBoardConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RewardBoardConfig: IConfig
	{
		protected Quality m_Quality;
		public Quality Quality 
		{
			get
            {
				Initialize();
				return m_Quality;
            }
			protected set => m_Quality = value;
		}

		protected int m_Weight;
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set => m_Weight = value;
		}

		protected int m_Time;
		public int Time 
		{
			get
            {
				Initialize();
				return m_Time;
            }
			protected set => m_Time = value;
		}

		protected int m_NeedAmount;
		public int NeedAmount 
		{
			get
            {
				Initialize();
				return m_NeedAmount;
            }
			protected set => m_NeedAmount = value;
		}

		protected int[] m_NeedQuality;
		public int[] NeedQuality 
		{
			get
			{
				Initialize();
				return m_NeedQuality;
			}
			protected set => m_NeedQuality = value;
		}

		protected int[] m_NeedRace;
		public int[] NeedRace 
		{
			get
			{
				Initialize();
				return m_NeedRace;
			}
			protected set => m_NeedRace = value;
		}

		protected int m_RewardId;
		public int RewardId 
		{
			get
			{
				Initialize();
				return m_RewardId;
			}
			protected set => m_RewardId = value;
		}

		protected int m_RewardNum;
		public int RewardNum 
		{
			get
			{
				Initialize();
				return m_RewardNum;
			}
			protected set => m_RewardNum = value;
		}

		public RewardBoardConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Quality = QueryEnum<Quality>("Quality");
			m_Weight = QueryInt("Weight");
			m_Time = QueryInt("Time");
			m_NeedAmount = QueryInt("NeedAmount");
			m_NeedQuality = QueryIntArrayS("NeedQuality");
			m_NeedRace = QueryIntArrayS("NeedRace");
			m_RewardId = QueryInt("RewardId");
			m_RewardNum = QueryInt("RewardNum");            
        }
	}

	public static class RewardInfoExtensions
	{
		public static void Add(this RewardInfos self, ItemType type, long num, int magicType = 0)
		{
			// Maps the item type to its configured item id, then adds it through the numeric
			// overload.
			int id = ItemConfigCategory.Instance.ItemType2ID(type);
			self.Add(id, num, magicType);
		}

		public static void Add(this RewardInfos self, BonusInfo bonus, int magicType = 0)
		{
			// A positive ClassId wins; otherwise the id is looked up from the bonus's Type.
			if (bonus.ClassId > 0)
			{
				self.Add(bonus.ClassId, bonus.Amount, magicType);
			}
			else
			{
				self.Add(ItemConfigCategory.Instance.ItemType2ID(bonus.Type), bonus.Amount, magicType);
			}
		}

		public static void Add(this RewardInfos self, RewardInfos infos)
		{
			// Adds every value from both Rewards and ExtRewards of infos into self.
			foreach (var kv in infos.Rewards)
			{
				self.Add(kv.Value);
			}
			foreach (var kv in infos.ExtRewards)
			{
				self.Add(kv.Value);
			}
		}

		public static void AddRange(this RewardInfos self, List<BonusInfo> bonusList, int magicType = 0)
		{
			// A null or empty list adds nothing. Every bonus gets the same magicType.
			if (bonusList == null || bonusList.Count == 0)
				return;

			foreach (var bonus in bonusList)
			{
				Add(self, bonus, magicType);
			}
		}
	}
}
