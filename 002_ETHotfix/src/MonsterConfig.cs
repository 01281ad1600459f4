/*
 * Defines the monster table read from MonsterConfig, a plain ACategory<MonsterConfig> tagged
 * CollectToMultiConfigDic. Its rows hold a Scale float and an Offset float array, loaded on first
 * property read through Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.CollectToMultiConfigDic)]
	public class MonsterConfigCategory : ACategory<MonsterConfig>
	{
		public static MonsterConfigCategory Instance;

		public override Type ConfigType => typeof(MonsterConfig);

		public override string ConfigFile => @"MonsterConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MonsterConfig: ETModel.IConfig
	{
		protected float m_Scale;
		protected float[] m_Offset;
		
		public float Scale { get { Initialize(); return m_Scale; } protected set { m_Scale = value; } }
		/// <summary>
		/// Offset returns the stored array itself, so changing its elements changes the row.
		/// </summary>
		public float[] Offset { get { Initialize(); return m_Offset; } protected set { m_Offset = value; } }
		
		/// <summary>
		/// The inherited flag is false here, since these rows have no bonus columns.
		/// </summary>
		public MonsterConfig() { m_HasBonus = false; }

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Scale = this.QueryFloat("Scale");
			m_Offset = this.QueryFloatArrayS("Offset");
		}
			
		
	}
}
