/*
 * Holds one row of drone data: a name, a model number, a score requirement and four integer stats,
 * each read by column name through QueryString or QueryInt. Every public getter calls Initialize
 * before returning its field, so the whole row is filled on the first read of any property and
 * later reads return the stored values.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class DroneConfig : ETModel.IConfig
    {
		protected string m_Name;
		protected int m_Model;
		protected int m_NeedScore;
		protected int m_Hp;
		protected int m_Atk;
		protected int m_Def;
		protected int m_Res;

		public string Name{ get{Initialize(); return m_Name; } protected set { m_Name = value; } }
		public int Model{ get{Initialize(); return m_Model; } protected set { m_Model = value; } }
		public int NeedScore{ get{Initialize(); return m_NeedScore; } protected set { m_NeedScore = value; } }
		public int Hp{ get{Initialize(); return m_Hp; } protected set { m_Hp = value; } }
		public int Atk{ get{Initialize(); return m_Atk; } protected set { m_Atk = value; } }
		public int Def{ get{Initialize(); return m_Def; } protected set { m_Def = value; } }
		public int Res{ get{Initialize(); return m_Res; } protected set { m_Res = value; } }
        
        public DroneConfig()
        {
            // No BonusId/BonusNum pairs are declared on this type, and the flag is set false to
            // match.
            m_HasBonus = false;
        }

        /// <summary>
        /// Returns false at once when m_Initialized is already set, so columns are not reread;
        /// otherwise fills every field and passes back the result of base.Initialize.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
		{
			m_Name = QueryString("Name");
			m_Model = QueryInt("Model");
			m_NeedScore = QueryInt("NeedScore");
			m_Hp = QueryInt("Hp");
			m_Atk = QueryInt("Atk");
			m_Def = QueryInt("Def");
			m_Res = QueryInt("Res");
		}
    }
}
