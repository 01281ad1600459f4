/*
 * Describes one guide row with a floor, level, time and drop value, plus two bonus slots; each
 * slot is an item type, amount and id. Every getter calls Initialize first, so the ten fields keep
 * their defaults until one is read, and after that the stored values are returned.
 */
using ETModel;
namespace ETHotfix
{
	public class ShapeGuideConfig: IConfig
	{
		protected int m_Floor;
		public int Floor { get { Initialize(); return m_Floor;} protected set{ m_Floor = value;} }
		protected int m_Level;
		public int Level { get { Initialize(); return m_Level;} protected set{ m_Level = value;} }
		protected int m_Time;
		public int Time { get { Initialize(); return m_Time;} protected set{ m_Time = value;} }
		protected int m_Drop;
		public int Drop { get { Initialize(); return m_Drop;} protected set{ m_Drop = value;} }
		protected ETModel.ItemType m_BonusType1;
		public ETModel.ItemType BonusType1 { get { Initialize(); return m_BonusType1;} protected set{ m_BonusType1 = value;} }
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set{ m_BonusNum1 = value;} }
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set{ m_BonusId1 = value;} }
		protected ETModel.ItemType m_BonusType2;
		public ETModel.ItemType BonusType2 { get { Initialize(); return m_BonusType2;} protected set{ m_BonusType2 = value;} }
		protected int m_BonusNum2;
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set{ m_BonusNum2 = value;} }
		protected int m_BonusId2;
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set{ m_BonusId2 = value;} }
		/// <summary>
		/// Sets the inherited m_HasBonus to true, unlike bonus-free rows such as
		/// SecretMapInfoConfig, which set it to false.
		/// </summary>
		public ShapeGuideConfig() { m_HasBonus = true; }
		/// <summary>
		/// Guarded by m_Initialized: once it is set, a call returns false and leaves the fields
		/// untouched. Otherwise all fields are filled before handing off to base.Initialize.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			m_Floor = QueryInt("Floor");
			m_Level = QueryInt("Level");
			m_Time = QueryInt("Time");
			m_Drop = QueryInt("Drop");
			// Bonus types are parsed into the ETModel.ItemType enum, while the matching amount and
			// id columns stay plain ints. Slot 2 below repeats the same three-column pattern.
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
		}
	}
}
