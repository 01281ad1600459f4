/*
 * Groups the exercise unit table by Type so GetSpecialData can find a unit's extra data. It scans
 * that Type's rows in order and returns the Other value of the first row whose UnitId matches, or
 * null when the Type or unit is absent.
 */
namespace ETHotfix
{
	using ETModel;
	using MongoDB.Bson.Serialization;
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	
	
	[ConfigAttribute(-1073741568)]
	public class ExerciseUnitConfigCategory : ACategory<ExerciseUnitConfig>
	{
		/// <summary>
		/// Maps Type to its rows, kept as whole config objects rather than Ids.
		/// </summary>
		private Dictionary<int, List<ExerciseUnitConfig>> m_Dictionary;


		public static ExerciseUnitConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Dictionary = new Dictionary<int, List<ExerciseUnitConfig>>();
			this.dict.Foreach((key, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.Type))
				{
					m_Dictionary.Add(value.Type, new List<ExerciseUnitConfig>());
				}
				m_Dictionary[value.Type].Add(value);
			});
		}

		public DData GetSpecialData(int type, int unitId)
        {
			if (m_Dictionary.ContainsKey(type))
			{
				List<ExerciseUnitConfig> targets = m_Dictionary[type];
				foreach (ExerciseUnitConfig config in targets)
                {
					if (config.UnitId == unitId)
						return config.Other;
                }
			}	
			return null;
        }

		public override Type ConfigType => typeof(ExerciseUnitConfig);
		
		public override string ConfigFile => "ExerciseUnitConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			
			// Instance is assigned only after base.EndInit completes.
			ExerciseUnitConfigCategory.Instance = this;
		}
	}
}
