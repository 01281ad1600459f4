/*
 * Loads "OriginAltar/OriginAltarMapListConfig" into a category whose rows each carry a single
 * UnlockNum integer. That value is filled on the first read through Initialize, and the category
 * stores itself in Instance after the base EndInit.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class OriginAltarMapListConfigCategory : ACategory<OriginAltarMapListConfig>
	{
		public static OriginAltarMapListConfigCategory Instance;

		public override Type ConfigType { get { return typeof(OriginAltarMapListConfig); } }
		public override string ConfigFile { get { return "OriginAltar/OriginAltarMapListConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class OriginAltarMapListConfig: IConfig
	{
		protected int m_UnlockNum;

		public int UnlockNum
		{
			get
			{
				// Reading UnlockNum the first time runs the whole row load.
				Initialize();
				return this.m_UnlockNum;
			}
			protected set
			{
				this.m_UnlockNum = value;
			}
		}

		public OriginAltarMapListConfig() 
		{
			// This row has no bonus columns, so the flag is set to false.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Later calls return false.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			m_UnlockNum = QueryInt("UnlockNum");
		}
	}
}
