/*
 * Reads "ExerciseRewardConfig" into rows holding a Type integer and one reward, made of an
 * ItemType enum, an id and a count. The category publishes itself as Instance after EndInit. Each
 * row fills its members through Initialize on first property access.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class ExerciseRewardConfigCategory: ACategory< ExerciseRewardConfig>
	{
		public static ExerciseRewardConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(ExerciseRewardConfig); }
		}

		public override string ConfigFile
		{
			get{ return "ExerciseRewardConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class ExerciseRewardConfig: IConfig
	{
		public ExerciseRewardConfig() 
		{
// Set to true, as in the gift table. Each row here carries a single bonus pair: BonusId1 and
// BonusNum1.
this.m_HasBonus = true;

		}

		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

/// <summary>
/// Compile-time constants, readable as ExerciseRewardConfig.Pve and ExerciseRewardConfig.Pvp
/// without a row instance.
/// </summary>
public const int Pve = 1;
public const int Pvp = 3;




		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			 this.m_Type = base.QueryInt("Type");
			 // QueryEnum converts this column into an ETModel.ItemType value rather than a raw
			 // integer.
			 this.m_BonusType1 = base.QueryEnum<ETModel.ItemType>("BonusType1");
			 this.m_BonusId1 = base.QueryInt("BonusId1");
			 this.m_BonusNum1 = base.QueryInt("BonusNum1");
		}



		protected int m_Type { get; set; }
		public int Type { get { Initialize(); return this.m_Type; } protected set { this.m_Type = value; } }
		protected ETModel.ItemType m_BonusType1 { get; set; }
		public ETModel.ItemType BonusType1 { get { Initialize(); return this.m_BonusType1; } protected set { this.m_BonusType1 = value; } }
		protected int m_BonusId1 { get; set; }
		public int BonusId1 { get { Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value; } }
		protected int m_BonusNum1 { get; set; }
		public int BonusNum1 { get { Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value; } }
	}
}
