/*
 * Holds one row of the box table and exposes each column as a read-only property that loads
 * lazily. Every getter first calls Initialize, which on its first run pulls all twenty columns
 * from the row by name through the Query helpers and then defers to the base class.
 * BoxConfigCategory groups rows that share the same Type into one BoxGroupConfig, so Type is the
 * group key and ClassId picks a row inside a group. Group-wide settings such as BoxType, ChipId,
 * ChipNum, Count, SortValue, RateType, Disable and UnlockKind come from whichever row of a Type is
 * met first. Weight, ClassId and FirstItem are used for every row.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Setters are protected, so outside code can only read; values are filled by
    /// InitializeGeneratedFields or by a subclass.
    /// </summary>
    public class BoxConfig: IConfig
    {
       /// <summary>
       /// 宝箱类型
       /// </summary>
       protected int m_Type;
       /// <summary>
       /// 宝箱类型
       /// </summary>
       public int Type
       {
           get
           {
               // Every getter here follows this pattern: the call loads all fields on first use,
               // so reading any one property also fills all the others.
               this.Initialize();
               return m_Type;
           }
           protected set { m_Type = value; }
       }
       /// <summary>
       /// 宝箱组件
       /// </summary>
       protected ETModel.BoxType m_BoxType;
       /// <summary>
       /// 宝箱组件
       /// </summary>
       public ETModel.BoxType BoxType
       {
           // Only the BoxType of the first row of a Type reaches the group. GOLIN groups are
           // collected into BoxConfigCategory.GolinBoxList, and TIME_DAY or TIME_MONTH groups are
           // indexed by the ClassId of their first row.
           get
           {
               this.Initialize();
               return m_BoxType;
           }
           protected set { m_BoxType = value; }
       }
       /// <summary>
       /// 决定是否首个必掉组物品
       /// </summary>
       protected bool m_FirstItem;
       /// <summary>
       /// 决定是否首个必掉组物品
       /// </summary>
       public bool FirstItem
       {
           // When true, BoxGroupConfig.Add appends this row's Id, not its ClassId, to the group's
           // FirstItems list.
           get
           {
               this.Initialize();
               return m_FirstItem;
           }
           protected set { m_FirstItem = value; }
       }
       /// <summary>
       /// 类别
       /// </summary>
       protected int m_ClassId;
       /// <summary>
       /// 类别
       /// </summary>
       public int ClassId
       {
           // ClassId is the key for BoxConfigCategory.GetConfig(type, classId) and GetBoxBonuNum.
           // In a group whose first row has Weight 0, every row is indexed by ClassId with
           // Dictionary.Add, so two rows there with the same ClassId throw.
           get
           {
               this.Initialize();
               return m_ClassId;
           }
           protected set { m_ClassId = value; }
       }
       /// <summary>
       /// 数量
       /// </summary>
       protected int m_Amount;
       /// <summary>
       /// 数量
       /// </summary>
       public int Amount
       {
           get
           {
               this.Initialize();
               return m_Amount;
           }
           protected set { m_Amount = value; }
       }
       /// <summary>
       /// 权重
       /// </summary>
       protected int m_Weight;
       /// <summary>
       /// 权重
       /// </summary>
       public int Weight
       {
           // Weight is summed into the group's AllWeight: rows weighing 30, 50 and 20 give
           // AllWeight 100. A Weight of 0 on the first row of a Type also turns on the group's
           // ClassId index.
           get
           {
               this.Initialize();
               return m_Weight;
           }
           protected set { m_Weight = value; }
       }
       /// <summary>
       /// 是否播报
       /// </summary>
       protected bool m_Broadcast;
       /// <summary>
       /// 是否播报
       /// </summary>
       public bool Broadcast
       {
           get
           {
               this.Initialize();
               return m_Broadcast;
           }
           protected set { m_Broadcast = value; }
       }
       /// <summary>
       /// 渠道启用
       /// </summary>
       protected string[] m_ChannelEnable;
       /// <summary>
       /// 渠道启用
       /// </summary>
       public string[] ChannelEnable
       {
           // An empty array keeps the row on every channel. Otherwise BoxConfigCategory skips the
           // row during grouping unless the array contains the current channel string from
           // VER.GetChannelStr.
           get
           {
               this.Initialize();
               return m_ChannelEnable;
           }
           protected set { m_ChannelEnable = value; }
       }
       /// <summary>
       /// 随机值
       /// </summary>
       protected int m_Seed;
       /// <summary>
       /// 随机值
       /// </summary>
       public int Seed
       {
           get
           {
               this.Initialize();
               return m_Seed;
           }
           protected set { m_Seed = value; }
       }
       /// <summary>
       /// 奖励类型
       /// </summary>
       protected int m_BonusType;
       /// <summary>
       /// 奖励类型
       /// </summary>
       public int BonusType
       {
           get
           {
               this.Initialize();
               return m_BonusType;
           }
           protected set { m_BonusType = value; }
       }
       /// <summary>
       /// 碎片ID
       /// </summary>
       protected int m_ChipId;
       /// <summary>
       /// 碎片ID
       /// </summary>
       public int ChipId
       {
           // A value above 0 on the first row of a Type registers the whole group under this id
           // for GetConfigByChip. A second Type using the same positive id makes Dictionary.Add
           // throw.
           get
           {
               this.Initialize();
               return m_ChipId;
           }
           protected set { m_ChipId = value; }
       }
       /// <summary>
       /// 碎片数量
       /// </summary>
       protected int m_ChipNum;
       /// <summary>
       /// 碎片数量
       /// </summary>
       public int ChipNum
       {
           get
           {
               this.Initialize();
               return m_ChipNum;
           }
           protected set { m_ChipNum = value; }
       }
       /// <summary>
       /// 可选个数
       /// </summary>
       protected int m_Count;
       /// <summary>
       /// 可选个数
       /// </summary>
       public int Count
       {
           get
           {
               this.Initialize();
               return m_Count;
           }
           protected set { m_Count = value; }
       }
       /// <summary>
       /// 排序值
       /// </summary>
       protected int m_SortValue;
       /// <summary>
       /// 排序值
       /// </summary>
       public int SortValue
       {
           // SortValue orders GolinBoxList through a ulong sort key built with SetSortValueBits.
           get
           {
               this.Initialize();
               return m_SortValue;
           }
           protected set { m_SortValue = value; }
       }
       /// <summary>
       /// 指定解锁道具
       /// </summary>
       protected int m_UnlockKind;
       /// <summary>
       /// 指定解锁道具
       /// </summary>
       public int UnlockKind
       {
           get
           {
               this.Initialize();
               return m_UnlockKind;
           }
           protected set { m_UnlockKind = value; }
       }
       /// <summary>
       /// 产出规则
       /// </summary>
       protected int m_RateType;
       /// <summary>
       /// 产出规则
       /// </summary>
       public int RateType
       {
           get
           {
               this.Initialize();
               return m_RateType;
           }
           protected set { m_RateType = value; }
       }
       /// <summary>
       /// 出现的机会
       /// </summary>
       protected int m_Rate;
       /// <summary>
       /// 出现的机会
       /// </summary>
       public int Rate
       {
           get
           {
               this.Initialize();
               return m_Rate;
           }
           protected set { m_Rate = value; }
       }
       /// <summary>
       /// 随机记录id
       /// </summary>
       protected int m_RandomRecordId;
       /// <summary>
       /// 随机记录id
       /// </summary>
       public int RandomRecordId
       {
           get
           {
               this.Initialize();
               return m_RandomRecordId;
           }
           protected set { m_RandomRecordId = value; }
       }
       /// <summary>
       /// 随机限制
       /// </summary>
       protected int m_RandomLimit;
       /// <summary>
       /// 随机限制
       /// </summary>
       public int RandomLimit
       {
           // Validate checks only rows whose RandomLimit is non-zero. Each such row needs a
           // RandomRecordId that is non-zero and not shared with another such row.
           get
           {
               this.Initialize();
               return m_RandomLimit;
           }
           protected set { m_RandomLimit = value; }
       }
       /// <summary>
       /// 无效配置
       /// </summary>
       protected bool m_Disable;
       /// <summary>
       /// 无效配置
       /// </summary>
       public bool Disable
       {
           // Disable is copied to BoxGroupConfig.Disable from the first row of a Type; the
           // grouping pass in BoxConfigCategory does not test it.
           get
           {
               this.Initialize();
               return m_Disable;
           }
           protected set { m_Disable = value; }
       }
       
       /// <summary>
       /// m_HasBonus is an inherited flag, set false for every row of this table.
       /// </summary>
       public BoxConfig()
       {
           this.m_HasBonus = false;
       }
       public override bool Initialize()
       {
           // Once m_Initialized is true the call returns false without rereading the row, so
           // repeated getter calls do not reload fields.
           if(this.m_Initialized)
           {
               return false;
           }
           // Fields are filled before base.Initialize is called, and its result is passed back to
           // the caller.
           this.InitializeGeneratedFields();
           return base.Initialize();
       }
       /// <summary>
       /// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
       private void InitializeGeneratedFields()
       {
           // Each field is read by a literal column name, so these strings must match the table
           // headers exactly.
           this.m_Type = this.QueryInt("Type");
           // QueryEnum turns the BoxType column into the ETModel.BoxType enum.
           this.m_BoxType = this.QueryEnum<ETModel.BoxType>("BoxType");
           this.m_FirstItem = this.QueryBoolean("FirstItem");
           this.m_ClassId = this.QueryInt("ClassId");
           this.m_Amount = this.QueryInt("Amount");
           this.m_Weight = this.QueryInt("Weight");
           this.m_Broadcast = this.QueryBoolean("Broadcast");
           // ChannelEnable is read as a string array. BoxConfigCategory reads its Length without a
           // null check, so this must yield an array.
           this.m_ChannelEnable = this.QueryStringArrayS("ChannelEnable");
           this.m_Seed = this.QueryInt("Seed");
           this.m_BonusType = this.QueryInt("BonusType");
           this.m_ChipId = this.QueryInt("ChipId");
           this.m_ChipNum = this.QueryInt("ChipNum");
           this.m_Count = this.QueryInt("Count");
           this.m_SortValue = this.QueryInt("SortValue");
           this.m_UnlockKind = this.QueryInt("UnlockKind");
           this.m_RateType = this.QueryInt("RateType");
           this.m_Rate = this.QueryInt("Rate");
           this.m_RandomRecordId = this.QueryInt("RandomRecordId");
           this.m_RandomLimit = this.QueryInt("RandomLimit");
           this.m_Disable = this.QueryBoolean("Disable");
       }
  }
}
