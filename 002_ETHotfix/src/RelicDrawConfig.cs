/*
 * Loads relic draw rows and groups them by their Group column. OnInitialized creates one
 * RelicDrawGroup per distinct Group, taking the group's Id and Weight from the first row seen for
 * it. Every row, that first one included, is then added to its group's Datas. GetGroups exposes
 * the groups as a list, and GetGroup looks one up by id.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    	[Config]
	public class RelicDrawConfigCategory : ACategory<RelicDrawConfig>
	{
		private List<RelicDrawGroup> m_List;
		private Dictionary<int, RelicDrawGroup> m_Groups;
		public static RelicDrawConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, RelicDrawGroup>();
			foreach (var item in dict.Values)
			{
				if (!m_Groups.TryGetValue(item.Group, out RelicDrawGroup group))
				{
					// Weight on later rows of the same group never changes the group's Weight;
					// those values stay only on each row, alongside its SubWeight.
					group = RelicDrawGroup.Create(item);
					m_Groups[item.Group] = group;
				}
				group.Add(item);
			}

			// The list follows the dictionary's enumeration order, not any order by group id or
			// weight.
			m_List = m_Groups.Values.ToList();
		}

		public List<RelicDrawGroup> GetGroups()
		{
			return m_List;
		}

		public RelicDrawGroup GetGroup(int group)
		{
			return m_Groups.GetValue(group);
		}


		public override Type ConfigType
		{
			get { return typeof(RelicDrawConfig);  }
		}

		public override string ConfigFile
		{
			get
			{
				return "RelicDrawConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
    
	public class RelicDrawConfig : IConfig
	{ 
		protected int m_Group;

		protected int m_Weight;

		protected int m_SubWeight;

		protected int m_Item;

		protected int m_Amount;

		public const int Relic = 1;

		public int Group
		{
			get { Initialize(); return m_Group; }
			protected set { m_Group = value; }
		}

		public int Weight
		{
			get { Initialize(); return m_Weight; }
			protected set { m_Weight = value; }
		}

		public int SubWeight
		{
			get { Initialize(); return m_SubWeight; }
			protected set { m_SubWeight = value; }
		}

		public int Item
		{
			get { Initialize(); return m_Item; }
			protected set { m_Item = value; }
		}

		public int Amount
		{
			get { Initialize(); return m_Amount; }
			protected set { m_Amount = value; }
		}


		public RelicDrawConfig()
		{
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt( @"Group" );
			m_Weight = QueryInt( @"Weight" );
			m_SubWeight = QueryInt( @"SubWeight" );
			m_Item = QueryInt( @"Item" );
			m_Amount = QueryInt( @"Amount" );
		}
	}

    /// <summary>
    /// Id and Weight are set only by Create. Add appends rows, and Datas returns the live list.
    /// </summary>
    public class RelicDrawGroup : IGroupData<RelicDrawConfig>
    {
	    public int Id { get; private set; }

	    public int Weight { get; private set; }

	    private List<RelicDrawConfig> m_Datas = new List<RelicDrawConfig>();

	    public List<RelicDrawConfig> Datas
	    {
		    get
		    {
			    return m_Datas;
		    }
	    }
	    
	    /// <summary>
	    /// Does not add the config itself; the caller must also call Add with it.
	    /// </summary>
	    public static RelicDrawGroup Create(RelicDrawConfig config)
	    {
		    RelicDrawGroup group = new RelicDrawGroup();
		    group.Id = config.Group;
		    group.Weight = config.Weight;
		    return group;
	    }

	    public void Add(RelicDrawConfig config)
	    {
		    m_Datas.Add(config);
	    }
    }
}
