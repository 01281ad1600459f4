/*
 * Engine step rows are kept in a list ordered by LevelNeed, and both queries walk that list.
 * GetCompliances yields the rows whose requirement a level meets, and GetInStep returns the id of
 * the highest step reached. Both depend on the ascending order built in OnInitialized.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class EngineStepConfigCategory : ACategory<EngineStepConfig>
	{
		private List<EngineStepConfig> m_Configs;

		public static EngineStepConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(EngineStepConfig); }
		}
		public override string ConfigFile
		{
			get { return "EngineStepConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}

		protected override void OnInitialized()
		{
			m_Configs = new List<EngineStepConfig>();

			dict.Foreach(AddConfig);

			// LevelNeed is the only key packed into the sort value.
			SortHelper.SortQ(m_Configs, config =>
			{
				ulong value = 0;

				SortHelper.SetSortValueBits(ref value, 0, 20, config.LevelNeed);

				return value;
			}, true);
		}

		private void AddConfig(int key, EngineStepConfig value)
		{
			m_Configs.Add(value);
		}
		/// <summary>
		/// 获取当前等级符合的配置
		/// </summary>
		/// <param name="lv"></param>
		/// <returns></returns>
		public IEnumerable<EngineStepConfig> GetCompliances(int lv)
		{
			foreach (var item in m_Configs)
			{
				// The loop stops at the first row that needs more than lv, so with needs 0, 10, 20
				// and lv 15 it yields only the first two rows.
				if (item.LevelNeed > lv)
					break;
				else
					yield return item;
			}
		}
		/// <summary>
		/// 等级所在阶级
		/// </summary>
		/// <param name="lv"></param>
		/// <returns></returns>
		public int GetInStep(int lv)
		{
			// The scan runs from the highest requirement down; with needs 0, 10, 20 and lv 15 it
			// returns the id of the row needing 10, and it returns 0 when lv is below every
			// requirement or the list is empty.
			for (int i = m_Configs.Count-1; i >= 0; i--)
			{
				if (m_Configs[i].LevelNeed <= lv)
					return m_Configs[i].Id;
			}
			return 0;
		}
	}

	public class EngineStepConfig : IConfig
	{
		protected int m_LevelNeed;
		protected string m_Attr1;
		protected float m_Value1;
		protected string m_Attr2;
		protected float m_Value2;

		public int LevelNeed
		{
			get
			{
				Initialize();
				return m_LevelNeed;
			}
			protected set
			{
				m_LevelNeed = value;
			}
		}
		public string Attr1
		{
			get
			{
				Initialize();
				return m_Attr1;
			}
			protected set
			{
				m_Attr1 = value;
			}
		}
		public float Value1
		{
			get
			{
				Initialize();
				return m_Value1;
			}
			protected set
			{
				m_Value1 = value;
			}
		}
		public string Attr2
		{
			get
			{
				Initialize();
				return m_Attr2;
			}
			protected set
			{
				m_Attr2 = value;
			}
		}
		public float Value2
		{
			get
			{
				Initialize();
				return m_Value2;
			}
			protected set
			{
				m_Value2 = value;
			}
		}

		public EngineStepConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Once initialized, this returns false without rereading the columns.
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_LevelNeed = QueryInt("LevelNeed");
			m_Attr1 = QueryString("Attr1");
			m_Value1 = QueryFloat("Value1");
			m_Attr2 = QueryString("Attr2");
			m_Value2 = QueryFloat("Value2");
		}
	}
}
