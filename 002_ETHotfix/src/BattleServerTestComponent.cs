/*
 * Runs batches of simulated battles for every team that can be built from the configured guard and
 * charger units, level by level, and writes one CSV row per battle. Each public entry point
 * rejects a second run through m_IsTest, rebuilds the pinned-slot maps and free-unit combinations
 * in CreateList, and computes a progress total. It then loops over levels, guard combinations and
 * orders, and charger selections, building teams with GetTeamData and awaiting a runner that sends
 * requests to BattleServerComponent.DoCheck. Stop only sets a flag, which the loops poll between
 * teams and before each battle.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace ETHotfix
{
    public partial class BattleServerTestComponent: SingleComponent<BattleServerTestComponent>
    {
        public void Awake() { }

        protected override void OnDisposed()
        {
            base.OnDisposed();
        }

        /// <summary>
        /// Only raises the flag. The loops see it at their next check, which comes before the next
        /// team in the batch loops and before the next battle inside a runner, so a battle already
        /// awaiting DoCheck finishes and its row is written first.
        /// </summary>
        public void Stop()
        {
            m_Stop = true;
        }

        /// <summary>
        /// Mainline batch: for each level id from startLevel through the config's MaxId, and for
        /// each guard combination, it writes one CSV file and runs every guard order with every
        /// charger selection through NormalStart. Being async void, it gives callers no task to
        /// await, so m_IsTest is what rejects an overlapping run.
        /// </summary>
        public async void NormalBattle(int startLevel)
        {
            // m_IsTest stays true until the batch ends, stops or fails the level check below, and
            // each of those returns resets it.
            if (m_IsTest)
            {
                Log.Error("正在进行测试");
                return;
            }
            
            // 初始化
            m_IsTest = true;
            m_Index = 1;
            m_Stop = false;
            // Start levels below 1 are raised to 1, so 0 and -3 both start at level 1.
            m_LvId = Math.Max(1, startLevel);
            // Every id from m_LvId through MaxId is visited by the level loop and passed to
            // GetTeamData, so each id in that range must resolve in the level config.
            int maxId = HeroBattleTestLevelConfigCategory.Instance.MaxId;
            // 确定输入的等级是否超过配置表
            if (m_LvId > maxId)
            {
                m_IsTest = false;
                Log.Error("当前输入等级超过配置表中等级");
                return;
            }
            
            // 先创建囤放英灵与先锋的列表
            await CreateList();
            
            // 计算队伍排列数
            int arrangementCount = 1;
            // This is the factorial of the free guard slots. With 2 slots pinned by config, i runs
            // 1..4 and arrangementCount becomes 24. With all 6 pinned the loop body never runs and
            // the count stays 1.
            for (int i = 1; i <= 6 - m_GuardSlot.Count; i++)
            {
                arrangementCount *= i;
            }
            // The counts are widened to ulong before multiplying, so a large product does not wrap
            // at the int range. For example, 210 combinations × 24 orders × 45 charger selections
            // gives 226,800 teams per level.
            ulong teamCount = (ulong)m_GuardComb.Count * (ulong)arrangementCount * (ulong)m_ChargerPerm.Count;
            
            // 计算总进度
            m_MaxIndex = (ulong)(maxId - m_LvId + 1) * teamCount;
            // The progress total set above is levels × teams; starting at 3 with MaxId 10 gives 8
            // × teamCount. startTime is read once, so every file of this run gets the same suffix.
            int startTime = DateMgr.Game.Now;
            
            // 检测输出文件夹
            Directory.CreateDirectory(OutputDir);
            
            Log.Error($"开始主线测试 英灵组合数：{m_GuardComb.Count} 先锋排列数：{m_ChargerPerm.Count} 队伍排列数：{teamCount} 预计进度：{m_MaxIndex}");
            
            for (int lv = m_LvId; lv <= maxId; lv++)
            {
                // One CSV file per level and guard combination, named by level, combination index
                // and start time.
                for (int guardIndex = 0; guardIndex < m_GuardComb.Count; guardIndex++)
                {
                    // OpenOrCreate followed by SetLength(0) empties any existing file of the same
                    // name, so old rows never trail the new ones.
                    using (FileStream fs = File.Open(Path.Combine(OutputDir, $"Normal_Lv{lv}_{guardIndex}_{startTime}.csv"), FileMode.OpenOrCreate))
                    {
                        fs.SetLength(0);

                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            // The header's unit columns and GetCsv's unit fields walk the unit
                            // configs in the same order with the same stop rule, which keeps every
                            // row aligned with the header.
                            sw.WriteLine(GetCsvHead());

                            int[] guardComb = m_GuardComb[guardIndex];
                            // Every ordering of this combination is tried; each ordering is then
                            // merged with the pinned slots by GetGuardArr.
                            List<int[]> guardPerm = PermutationHelper.GetAllPermutation(guardComb);
                            for (int guardPermIndex = 0; guardPermIndex < guardPerm.Count; guardPermIndex++)
                            {
                                int[] guardPermArr = GetGuardArr(guardPerm[guardPermIndex]);
                                for (int chargerIndex = 0; chargerIndex < m_ChargerPerm.Count; chargerIndex++)
                                {
                                    // Checked once per team. The writer and stream are closed
                                    // before returning, and the using blocks dispose them again on
                                    // the way out.
                                    if (m_Stop)
                                    {
                                        sw.Close();
                                        fs.Close();
                                        m_IsTest = false;
                                        Log.Error("已停止");
                                        return;
                                    }
                                    
                                    int[] chargerPermArr = GetChargerArr(m_ChargerPerm[chargerIndex]);
                                    // The player side is built as TeamType.Adventure; the enemy
                                    // side is only named in the request that NormalStart builds.
                                    DData teamData = GetTeamData(lv, guardPermArr, chargerPermArr, TeamType.Adventure);
                                    await NormalStart(teamData, guardPermArr, chargerPermArr, sw, lv);
                                    // m_Index counts teams, not battles, so every row written by
                                    // one NormalStart call carries the same Id value.
                                    m_Index++;
                                }
                            }

                            sw.Close();
                            fs.Close();
                        }
                    }
                }
            }
            // Reached only after every level, combination, order and charger selection has run
            // without a stop.
            m_IsTest = false;
            Log.Error("已结束");
        }
        
        /// <summary>
        /// Plays one team through the mainline from chapter 1 level 1, with one DoCheck and one CSV
        /// row per battle. A win moves to the next level; a loss retries the same level with a new
        /// seed. The run ends after three losses in a row or when the chapter counter reaches
        /// MaxBattleChapter.
        /// </summary>
        private async ETTask NormalStart(DData teamData, int[] guardPermArr, int[] chargerPermArr, StreamWriter sw, int lv)
        {
            // 从第一章第一关开始挑战
            int battleChapter = 1;
            int battleLevel = 1;
            int loseCount = 0;
            
            string guardStr = string.Empty;
            // Ids are joined with a trailing space, so [101, 102] becomes "101 102 ". The result
            // holds no commas, so it stays one CSV field.
            for (int i = 0; i < guardPermArr.Length; i++)
            {
                guardStr += $"{guardPermArr[i]} ";
            }

            string chargerStr = string.Empty;
            for (int i = 0; i < chargerPermArr.Length; i++)
            {
                chargerStr += $"{chargerPermArr[i]} ";
            }

            bool isWin;
            
            do
            {
                // 如果已经停止了挑战
                if (m_Stop)
                {
                    // A stop returns without writing a row. The caller still increments m_Index,
                    // and its own check then closes the file.
                    return;
                }
                
                Log.Error($"开始测试 进度：{m_Index}/{m_MaxIndex} 等级：{lv} 章节：{battleChapter} 关卡{battleLevel} 英灵：{guardStr} 先锋：{chargerStr}");
                
                // The request carries the team under "team", the Adventure check type, the seed,
                // the chapter and level under "fill", and an enemy marked only by the
                // RobotAdventure team type.
                DData data = new DData("team", teamData);
                data.SetInt("type", (int)ServerCheckType.Adventure);
                // A fresh id is used as the seed for every battle and is written into its row, so
                // each retry of the same level runs with a different seed that can be matched to
                // its row.
                long seed = IdGenerater.GenerateId();
                data.SetLong("seed", seed);
                data.SetData("fill", new DData("cpt", battleChapter, "lv", battleLevel));
                data.SetData("eteam", new DData("team", new DData("TeamType", (int)TeamType.RobotAdventure)));
                
                DData result = await SingleComponent<BattleServerComponent>.Instance.DoCheck(data, false);
                isWin = result.QueryBoolean("iswin", false);
                DData stat = result.QueryData("stat");
                List<DamageInfo> selfInfos = stat.QueryList<DamageInfo>("self", false);
                
                // The row records the chapter and level of the battle just fought, before the
                // advance below changes them.
                sw.WriteLine(GetCsv(battleChapter.ToString(), battleLevel.ToString(), isWin, guardStr, chargerStr, seed, selfInfos));
                
                Log.Error($"是否胜利{isWin}");
                
                if (isWin)
                {
                    // The counter is reset on a win, so only consecutive losses end the run; lose,
                    // lose, win, lose keeps going with loseCount at 1.
                    loseCount = 0;
                    
                    // 取消本关测试后更新挑战章节和关卡
                    int lvCount = SingleComponent<LevelHelper>.Instance.GetLevelNum(battleChapter);
                    battleLevel++;
                    // Example: if chapter 2 has 10 levels, winning level 10 makes battleLevel 11,
                    // which is greater than 10, so play moves to chapter 3 level 1.
                    if (battleLevel > lvCount && battleChapter < SingleComponent<LevelHelper>.Instance.MaxBattleChapter)
                    {
                        battleChapter++;
                        battleLevel = 1;
                    }
                }
                else
                {
                    loseCount++;
                }

                // This is checked after every battle, win or loss. Once the counter reaches
                // MaxBattleChapter the run ends without fighting in that chapter. With
                // MaxBattleChapter at 5, clearing the last level of chapter 4 moves to chapter 5
                // and returns here.
                if (battleChapter >= SingleComponent<LevelHelper>.Instance.MaxBattleChapter)
                {
                    Log.Error("通关跳出");
                    return;
                }
            }
            while (loseCount < 3);
            
            // Reached only through three consecutive losses.
            Log.Error($"失败跳出{loseCount}");
        }
        
        /// <summary>
        /// Tower batch with the same setup, progress count and loop order as NormalBattle. It
        /// writes files prefixed Tower_ and runs each team through TowerStart.
        /// </summary>
        public async void TowerBattle(int startLevel)
        {

            if (m_IsTest)
            {
                Log.Error("正在进行测试");
                return;
            }
            
            // 初始化
            m_IsTest = true;
            m_Index = 1;
            m_Stop = false;
            m_LvId = Math.Max(1, startLevel);
            int maxId = HeroBattleTestLevelConfigCategory.Instance.MaxId;
            // 确定输入的等级是否超过配置表
            if (m_LvId > maxId)
            {
                m_IsTest = false;
                Log.Error("当前输入等级超过配置表中等级");
                return;
            }
            
            // 先创建囤放英灵与先锋的列表
            await CreateList();
            
            // 计算队伍排列数
            int arrangementCount = 1;
            for (int i = 1; i <= 6 - m_GuardSlot.Count; i++)
            {
                arrangementCount *= i;
            }
            ulong teamCount = (ulong)m_GuardComb.Count * (ulong)arrangementCount * (ulong)m_ChargerPerm.Count;
            
            // 计算总进度
            m_MaxIndex = (ulong)(maxId - m_LvId + 1) * teamCount;
            int startTime = DateMgr.Game.Now;
            
            // 检测输出文件夹
            Directory.CreateDirectory(OutputDir);
            
            Log.Error($"开始黑潮测试 英灵组合数：{m_GuardComb.Count} 先锋排列数：{m_ChargerPerm.Count} 队伍排列数：{teamCount} 预计进度：{m_MaxIndex}");
            
            for (int lv = m_LvId; lv <= maxId; lv++)
            {
                for (int guardIndex = 0; guardIndex < m_GuardComb.Count; guardIndex++)
                {
                    // A file per level and guard combination, truncated the same way as in the
                    // mainline batch.
                    using (FileStream fs = File.Open(Path.Combine(OutputDir, $"Tower_Lv{lv}_{guardIndex}_{startTime}.csv"), FileMode.OpenOrCreate))
                    {
                        fs.SetLength(0);

                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(GetCsvHead());

                            int[] guardComb = m_GuardComb[guardIndex];
                            List<int[]> guardPerm = PermutationHelper.GetAllPermutation(guardComb);
                            for (int guardPermIndex = 0; guardPermIndex < guardPerm.Count; guardPermIndex++)
                            {
                                int[] guardPermArr = GetGuardArr(guardPerm[guardPermIndex]);
                                for (int chargerIndex = 0; chargerIndex < m_ChargerPerm.Count; chargerIndex++)
                                {
                                    if (m_Stop)
                                    {
                                        sw.Close();
                                        fs.Close();
                                        m_IsTest = false;
                                        Log.Error("已停止");
                                        return;
                                    }
                                    
                                    int[] chargerPermArr = GetChargerArr(m_ChargerPerm[chargerIndex]);
                                    DData teamData = GetTeamData(lv, guardPermArr, chargerPermArr, TeamType.Adventure);
                                    await TowerStart(teamData, guardPermArr, chargerPermArr, sw, lv);
                                    m_Index++;
                                }
                            }

                            sw.Close();
                            fs.Close();
                        }
                    }
                }
            }
            m_IsTest = false;
            Log.Error("已结束");
        }
        
        /// <summary>
        /// Climbs the tower from level 1 with no chapters, writing one row per battle. It ends when
        /// no level config exists for the next level, after three consecutive losses, or on a stop.
        /// </summary>
        private async ETTask TowerStart(DData teamData, int[] guardPermArr, int[] chargerPermArr, StreamWriter sw, int lv)
        {
            // 从第一关开始挑战
            int battleLevel = 1;
            int loseCount = 0;
            
            string guardStr = string.Empty;
            for (int i = 0; i < guardPermArr.Length; i++)
            {
                guardStr += $"{guardPermArr[i]} ";
            }

            string chargerStr = string.Empty;
            for (int i = 0; i < chargerPermArr.Length; i++)
            {
                chargerStr += $"{chargerPermArr[i]} ";
            }

            bool isWin;
            
            do
            {
                // 如果已经停止了挑战
                if (m_Stop)
                {
                    return;
                }
                
                Log.Error($"开始测试 进度：{m_Index}/{m_MaxIndex} 等级：{lv} 关卡{battleLevel} 英灵：{guardStr} 先锋：{chargerStr}");
                
                DData data = new DData("team", teamData);
                // A Tower check only fills the level; the enemy team is attached further down.
                data.SetInt("type", (int)ServerCheckType.Tower);
                long seed = IdGenerater.GenerateId();
                data.SetLong("seed", seed);
                data.SetData("fill", new DData("lv", battleLevel));
                
                // The level config is looked up under 50000 at the current level, and a null
                // result is taken as the top having been cleared.
                LevelConfig levelConfig = SingleComponent<LevelHelper>.Instance.GetLevel(50000, battleLevel);
                if (levelConfig == null)
                {
                    Log.Error($"通关跳出{battleLevel}");
                    return;
                }
                
                // Unlike the mainline, the enemy team is built from the level's own config rather
                // than a robot team-type marker.
                DData eTeam = SingleComponent<LevelHelper>.Instance.GetLevelTeam(levelConfig);
                data.SetData("eteam", eTeam);
                
                DData result = await SingleComponent<BattleServerComponent>.Instance.DoCheck(data, false);
                isWin = result.QueryBoolean("iswin", false);
                DData stat = result.QueryData("stat");
                List<DamageInfo> selfInfos = stat.QueryList<DamageInfo>("self", false);
                
                // "0" fills the Chapter column, so the row stays aligned with the shared header.
                sw.WriteLine(GetCsv("0", battleLevel.ToString(), isWin, guardStr, chargerStr, seed, selfInfos));
                
                Log.Error($"是否胜利{isWin}");
                
                // A win advances one level with no wrap. A loss retries the same level, and three
                // losses in a row end the climb.
                if (isWin)
                {
                    loseCount = 0;
                    
                    // 取消本关测试后更新挑战章节和关卡
                    battleLevel++;
                }
                else
                {
                    loseCount++;
                }
            }
            while (loseCount < 3);
            
            Log.Error($"失败跳出{loseCount}");
        }


        /// <summary>
        /// Arena batch. At each level, every attacker team built from the pools is pitted against
        /// every defender team built from the same pools, both as TeamType.Arena, with one battle
        /// per matchup in PvpStart.
        /// </summary>
        public async void PvpBattle(int startLevel)
        {
            if (m_IsTest)
            {
                Log.Error("正在进行测试");
                return;
            }
            
            // 初始化
            m_IsTest = true;
            m_Index = 1;
            m_Stop = false;
            m_LvId = Math.Max(1, startLevel);
            int maxId = HeroBattleTestLevelConfigCategory.Instance.MaxId;
            // 确定输入的等级是否超过配置表
            if (m_LvId > maxId)
            {
                m_IsTest = false;
                Log.Error("当前输入等级超过配置表中等级");
                return;
            }
            
            // 先创建囤放英灵与先锋的列表
            await CreateList();
            
            // 计算队伍排列数
            int arrangementCount = 1;
            for (int i = 1; i <= 6 - m_GuardSlot.Count; i++)
            {
                arrangementCount *= i;
            }
            ulong teamCount = (ulong)m_GuardComb.Count * (ulong)arrangementCount * (ulong)m_ChargerPerm.Count;
            // Squared because each attacker faces every defender; 100 teams per level gives 10,000
            // matchups per level.
            teamCount *= teamCount;
            
            // 计算总进度
            m_MaxIndex = (ulong)(maxId - m_LvId + 1) * teamCount;
            int startTime = DateMgr.Game.Now;
            
            // 检测输出文件夹
            Directory.CreateDirectory(OutputDir);
            
            Log.Error($"开始主线测试 英灵组合数：{m_GuardComb.Count} 先锋排列数：{m_ChargerPerm.Count} 队伍排列数：{teamCount} 预计进度：{m_MaxIndex}");
            
            for (int lv = m_LvId; lv <= maxId; lv++)
            {
                for (int guardIndex = 0; guardIndex < m_GuardComb.Count; guardIndex++)
                {
                    // The attacker's order and team data are built outside the defender loops, so
                    // one teamData is reused against all defenders.
                    int[] guardComb = m_GuardComb[guardIndex];
                    List<int[]> guardPerm = PermutationHelper.GetAllPermutation(guardComb);
                    
                    for (int guardPermIndex = 0; guardPermIndex < guardPerm.Count; guardPermIndex++)
                    {
                        int[] guardPermArr = GetGuardArr(guardPerm[guardPermIndex]);
                        
                        for (int chargerIndex = 0; chargerIndex < m_ChargerPerm.Count; chargerIndex++)
                        {
                            int[] chargerPermArr = GetChargerArr(m_ChargerPerm[chargerIndex]);
                            DData teamData = GetTeamData(lv, guardPermArr, chargerPermArr, TeamType.Arena);
                            
                            for (int defGuardIndex = 0; defGuardIndex < m_GuardComb.Count; defGuardIndex++)
                            {
                                // The file name carries the level, the attacker combination index
                                // and the defender combination index.
                                using (FileStream fs = File.Open(Path.Combine(OutputDir, $"Pvp_Lv{lv}_{guardIndex}_{defGuardIndex}_{startTime}.csv"), FileMode.OpenOrCreate))
                                {
                                    fs.SetLength(0);

                                    using (StreamWriter sw = new StreamWriter(fs))
                                    {
                                        sw.WriteLine(GetCsvHead());
                                        
                                        int[] defGuardComb = m_GuardComb[defGuardIndex];
                                        List<int[]> defGuardPerm = PermutationHelper.GetAllPermutation(defGuardComb);
                                        
                                        for (int defGuardPermIndex = 0; defGuardPermIndex < defGuardPerm.Count; defGuardPermIndex++)
                                        {
                                            int[] defGuardPermArr = GetGuardArr(defGuardPerm[defGuardPermIndex]);
                            
                                            for (int defChargerIndex = 0; defChargerIndex < m_ChargerPerm.Count; defChargerIndex++)
                                            {
                                                // Checked once per matchup, before its battle.
                                                if (m_Stop)
                                                {
                                                    sw.Close();
                                                    fs.Close();
                                                    m_IsTest = false;
                                                    Log.Error("已停止");
                                                    return;
                                                }
                                    
                                                int[] defChargerPermArr = GetChargerArr(m_ChargerPerm[defChargerIndex]);
                                                DData defTeamData = GetTeamData(lv, defGuardPermArr, defChargerPermArr, TeamType.Arena);
                                                // Here m_Index counts matchups, one per PvpStart
                                                // call.
                                                await PvpStart(teamData, guardPermArr, chargerPermArr, defTeamData, defGuardPermArr, defChargerPermArr, sw, lv);
                                                m_Index++;
                                            }
                                        }

                                        sw.Close();
                                        fs.Close();
                                    }
                                }                                
                            }
                        }
                    }
                }
            }
            m_IsTest = false;
            Log.Error("已结束");
        }
        
        /// <summary>
        /// Runs a single arena battle with no retries and writes one row. The defender's guard and
        /// charger strings go into the columns the header names Chapter and BLevel.
        /// </summary>
        private async ETTask PvpStart(DData teamData, int[] guardPermArr, int[] chargerPermArr, DData defTeamData, int[] defGuardPermArr, int[] defChargerPermArr, 
            StreamWriter sw, int lv)
        {
            string guardStr = string.Empty;
            for (int i = 0; i < guardPermArr.Length; i++)
            {
                guardStr += $"{guardPermArr[i]} ";
            }

            string chargerStr = string.Empty;
            for (int i = 0; i < chargerPermArr.Length; i++)
            {
                chargerStr += $"{chargerPermArr[i]} ";
            }

            string defGuardStr = string.Empty;
            for (int i = 0; i < defGuardPermArr.Length; i++)
            {
                defGuardStr += $"{defGuardPermArr[i]} ";
            }

            string defChargerStr = string.Empty;
            for (int i = 0; i < defChargerPermArr.Length; i++)
            {
                defChargerStr += $"{defChargerPermArr[i]} ";
            }
            
            // 如果已经停止了挑战
            if (m_Stop)
            {
                return;
            }
                
            Log.Error($"开始测试 进度：{m_Index}/{m_MaxIndex} 等级：{lv} 对手英灵：{defGuardStr} 对手先锋：{defChargerStr} 英灵：{guardStr} 先锋：{chargerStr}");
                
            DData data = new DData("team", teamData);
            data.SetInt("type", (int)ServerCheckType.PVP);
            long seed = IdGenerater.GenerateId();
            data.SetLong("seed", seed);
            // The defender team built by GetTeamData is sent as the enemy team.
            data.SetData("eteam", defTeamData);
            // The same fixed tactics string is sent unchanged with every PvP request.
            data.SetString("tactics", "1,1,0,1,1,1,0,0");
                
            DData result = await SingleComponent<BattleServerComponent>.Instance.DoCheck(data, false);
            bool isWin = result.QueryBoolean("iswin", false);
            DData stat = result.QueryData("stat");
            List<DamageInfo> selfInfos = stat.QueryList<DamageInfo>("self", false);
                
            // Defender strings take the place of chapter and level in the row.
            sw.WriteLine(GetCsv(defGuardStr, defChargerStr, isWin, guardStr, chargerStr, seed, selfInfos));
                
            Log.Error($"是否胜利{isWin}");
        }

        /// <summary>
        /// 主线优化版
        /// </summary>
        public async void TestNormalBattle(int startLevel)
        {
            // Mainline variant. For each charger selection, the chapter and level where one guard
            // order stopped become the starting point for the next guard order, so later orders do
            // not replay levels already passed. Files use the same Normal_ prefix and naming as
            // NormalBattle.
            if (m_IsTest)
            {
                Log.Error("正在进行测试");
                return;
            }
            
            // 初始化
            m_IsTest = true;
            m_Index = 1;
            m_Stop = false;
            m_LvId = Math.Max(1, startLevel);
            int maxId = HeroBattleTestLevelConfigCategory.Instance.MaxId;
            // 确定输入的等级是否超过配置表
            if (m_LvId > maxId)
            {
                m_IsTest = false;
                Log.Error("当前输入等级超过配置表中等级");
                return;
            }
            
            // 先创建囤放英灵与先锋的列表
            await CreateList();
            
            // 计算队伍排列数
            int arrangementCount = 1;
            for (int i = 1; i <= 6 - m_GuardSlot.Count; i++)
            {
                arrangementCount *= i;
            }
            ulong teamCount = (ulong)m_GuardComb.Count * (ulong)arrangementCount * (ulong)m_ChargerPerm.Count;
            // 计算总进度
            m_MaxIndex = (ulong)(maxId - m_LvId + 1) * teamCount;
            
            int startTime = DateMgr.Game.Now;
            
            // 检测输出文件夹
            Directory.CreateDirectory(OutputDir);
            
            Log.Error($"开始优化版主线测试 英灵组合数：{m_GuardComb.Count} 先锋组合数：{m_ChargerPerm.Count} 队伍排列数：{teamCount} 预计进度：{m_MaxIndex}");
            
            for (int lv = m_LvId; lv <= maxId; lv++)
            {
                for (int guardIndex = 0; guardIndex < m_GuardComb.Count; guardIndex++)
                {
                    using (FileStream fs = File.Open(Path.Combine(OutputDir, $"Normal_Lv{lv}_{guardIndex}_{startTime}.csv"), FileMode.OpenOrCreate))
                    {
                        fs.SetLength(0);

                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(GetCsvHead());

                            int[] guardComb = m_GuardComb[guardIndex];
                            List<int[]> guardPerm = PermutationHelper.GetAllPermutation(guardComb);
                            // The charger loop is outside and the guard-order loop inside, the
                            // reverse of NormalBattle, so progress is carried across guard orders
                            // that share one charger selection.
                            for (int chargerPermIndex = 0; chargerPermIndex < m_ChargerPerm.Count; chargerPermIndex++)
                            {
                                // 这两行记录当前章节和关卡
                                int battleChapter = 1;
                                // Progress resets to chapter 1 level 1 for each charger selection;
                                // only guard orders within it share progress.
                                int battleLevel = 1;
                                int[] chargerPermArr = GetChargerArr(m_ChargerPerm[chargerPermIndex]);
                                for (int guardPermIndex = 0; guardPermIndex < guardPerm.Count; guardPermIndex++)
                                {
                                    int[] guardPermArr = GetGuardArr(guardPerm[guardPermIndex]);
                                    
                                    if (m_Stop)
                                    {
                                        sw.Close();
                                        fs.Close();
                                        m_IsTest = false;
                                        Log.Error("已停止");
                                        return;
                                    }
                                    DData teamData = GetTeamData(lv, guardPermArr, chargerPermArr, TeamType.Adventure);
                                    // Example: if order A stops at chapter 3 level 4 after three
                                    // losses, order B starts at chapter 3 level 4, and its rows
                                    // begin there.
                                    var result = await TestNormalStart(teamData, guardPermArr, chargerPermArr, sw, lv, battleChapter, battleLevel);
                                    
                                    // 记录本次挑战终止的章节和关卡
                                    KeyValuePair<int, int> kvp = result;
                                    // Incremented once per guard order, whether that order fought
                                    // one battle or many.
                                    m_Index++;
                                    
                                    // A (0,0) result ends the remaining guard orders for this
                                    // charger selection.
                                    if (kvp.Key == 0 && kvp.Value == 0)
                                    {
                                        break;
                                    }
                                    
                                    battleChapter = kvp.Key;
                                    battleLevel = kvp.Value;
                                }
                            }

                            sw.Close();
                            fs.Close();
                        }
                    }
                }
            }
            
            m_IsTest = false;
            Log.Error("已结束");
        }
        
        /// <summary>
        /// Same battle loop as NormalStart, but it starts from the given chapter and level and
        /// returns the chapter and level where it ended, which TestNormalBattle feeds into the next
        /// guard order.
        /// </summary>
        private async ETTask<KeyValuePair<int, int>> TestNormalStart(DData teamData, int[] guardPermArr, int[] chargerPermArr, StreamWriter sw, int lv, int battleChapter, int battleLevel)
        {
            int loseCount = 0;
            // kvp is set only at the two exits below, so a return on stop hands back the position
            // that was passed in.
            KeyValuePair<int, int> kvp = new KeyValuePair<int, int>(battleChapter, battleLevel);
            string guardStr = string.Empty;
            for (int i = 0; i < guardPermArr.Length; i++)
            {
                guardStr += $"{guardPermArr[i]} ";
            }

            string chargerStr = string.Empty;
            for (int i = 0; i < chargerPermArr.Length; i++)
            {
                chargerStr += $"{chargerPermArr[i]} ";
            }

            bool isWin;
            do
            {
                // 如果已经停止了挑战
                if (m_Stop)
                {
                    return kvp;
                }
                
                Log.Error($"开始测试 进度：{m_Index}/{m_MaxIndex} 等级：{lv} 章节：{battleChapter} 关卡{battleLevel} 英灵：{guardStr} 先锋：{chargerStr}");
                
                DData data = new DData("team", teamData);
                data.SetInt("type", (int)ServerCheckType.Adventure);
                long seed = IdGenerater.GenerateId();
                data.SetLong("seed", seed);
                data.SetData("fill", new DData("cpt", battleChapter, "lv", battleLevel));
                data.SetData("eteam", new DData("team", new DData("TeamType", (int)TeamType.RobotAdventure)));
                
                DData result = await SingleComponent<BattleServerComponent>.Instance.DoCheck(data, false);
                isWin = result.QueryBoolean("iswin", false);
                DData stat = result.QueryData("stat");
                List<DamageInfo> selfInfos = stat.QueryList<DamageInfo>("self", false);
                
                sw.WriteLine(GetCsv(battleChapter.ToString(), battleLevel.ToString(), isWin, guardStr, chargerStr, seed, selfInfos));
                
                Log.Error($"是否胜利{isWin}");
                
                if (isWin)
                {
                    loseCount = 0;
                    
                    // 取消本关测试后更新挑战章节和关卡
                    int lvCount = SingleComponent<LevelHelper>.Instance.GetLevelNum(battleChapter);
                    battleLevel++;
                    if (battleLevel > lvCount && battleChapter < SingleComponent<LevelHelper>.Instance.MaxBattleChapter)
                    {
                        battleChapter++;
                        battleLevel = 1;
                    }
                }
                else
                {
                    loseCount++;
                }

                if (battleChapter >= SingleComponent<LevelHelper>.Instance.MaxBattleChapter)
                {
                    // Reaching the last chapter returns that position. Each later guard order for
                    // this charger selection then fights one battle there and returns here again.
                    kvp = new KeyValuePair<int, int>(battleChapter, battleLevel);
                    Log.Error("通关跳出");
                    return kvp;
                }
            }
            while (loseCount < 3);
            
            // After three losses, this holds the level that was lost, so the next guard order
            // retries it first.
            kvp = new KeyValuePair<int, int>(battleChapter, battleLevel);
            Log.Error($"失败跳出{loseCount}");

            
            return kvp;
        }

        /// <summary>
        /// Rebuilds the pinned-slot maps and free pools from the unit config, then turns the free
        /// pools into guard combinations and charger selections. Each batch calls it before
        /// computing counts.
        /// </summary>
        private async ETTask CreateList()
        {
            m_Guard.Clear();
            m_Charger.Clear();
            m_GuardSlot.Clear();
            m_ChargerSlot.Clear();

            foreach (HeroBattleTestUnitConfig config in HeroBattleTestUnitConfigCategory.Instance.GetAll())
            {
                // A unit with a positive GuardSlot is pinned to that slot, and a later config
                // naming the same slot overwrites the earlier one. Other positive guard ids go
                // into the free pool.
                if (config.GuardId > 0)
                {
                    if (config.GuardSlot > 0)
                    {
                        m_GuardSlot[config.GuardSlot] = config.GuardId;
                    }
                    else
                    {
                        m_Guard.Add(config.GuardId);
                    }
                }

                if (config.ChargerId > 0)
                {
                    if (config.ChargerSlot > 0)
                    {
                        m_ChargerSlot[config.ChargerSlot] = config.ChargerId;
                    }
                    else
                    {
                        m_Charger.Add(config.ChargerId);
                    }
                }
            }
            
            // 创建英灵组合
            m_GuardComb.Clear();
            m_ChargerPerm.Clear();
            
            // When six or more slots are pinned, a single one-element placeholder keeps the loops
            // running exactly once. If the pinned keys are 1 through 6, GetGuardArr takes every id
            // from m_GuardSlot and never reads it.
            if (m_GuardSlot.Count >= 6)
            {
                // 空组合，代表猜测队伍
                m_GuardComb.Add(new int[1]);
            }
            else
            {
                // Chooses 6 − pinned ids from the free pool; 10 free guards with 2 pinned yields
                // the 4-element combinations. The list object itself is replaced here.
                m_GuardComb = PermutationHelper.GetCombination(m_Guard.ToArray(), 6 - m_GuardSlot.Count);
            }
            
            // The same scheme for the two charger slots: either a placeholder, or combinations of
            // 2 − pinned chargers from the free pool.
            if (m_ChargerSlot.Count >= 2)
            {
                // 空组合，代表猜测队伍
                m_ChargerPerm.Add(new int[1]);
            }
            else 
            {
                m_ChargerPerm = PermutationHelper.GetCombination(m_Charger.ToArray(), 2 - m_ChargerSlot.Count);
            }
            
            // Nothing here awaits real work; the method completes synchronously.
            await ETTask.CompletedTask;
        }
        
        /// <param name="arr">为固定队伍的空余位置填充猜测队伍，组队时注意空位顺序</param>
        private int[] GetGuardArr(int[] arr)
        {
            // Walks slots 1..6, taking pinned ids from m_GuardSlot and filling the others from arr
            // in order. With {2: 105, 5: 108} and arr [1, 2, 3, 4], the result is [1, 105, 2, 3,
            // 108, 4]. arr must hold at least as many ids as there are unpinned slots.
            List<int> result = new List<int>();
            int index = 0;
            for (int slot = 0; slot < 6; slot++)
            {
                int guardId;
                if (m_GuardSlot.TryGetValue(slot + 1, out guardId))
                {
                    result.Add(guardId);
                    continue;
                }
                result.Add(arr[index]);
                index++;
            }

            return result.ToArray();
        }

        /// <param name="arr">为固定队伍的空余位置填充猜测队伍，组队时注意空位顺序</param>
        private int[] GetChargerArr(int[] arr)
        {
            // Same merge over slots 1..2: with {1: 201} and arr [7], the result is [201, 7].
            List<int> result = new List<int>();
            int index = 0;
            for (int slot = 0; slot < 2; slot++)
            {
                int chargerId;
                if (m_ChargerSlot.TryGetValue(slot + 1, out chargerId))
                {
                    result.Add(chargerId);
                    continue;
                }
                result.Add(arr[index]);
                index++;
            }

            return result.ToArray();
        }

        /// <summary>
        /// Builds a robot-style team from the test level config. It adds a castle slot 10000 with
        /// unit 90001, three equipment slots 301, 304 and 302 from the first CommonConfig robot
        /// entries at castle level, and then one slot per guard and per charger in array order.
        /// </summary>
        private DData GetTeamData(int lvId, int[] guardArr, int[] chargerArr, TeamType teamType)
        {
            DData team = new DData();
            
            // lvId must exist in the test level config, since its fields are read with no null
            // check.
            HeroBattleTestLevelConfig hero_battle_test_levelConfig = HeroBattleTestLevelConfigCategory.Instance.Get(lvId);
            
            int lv = hero_battle_test_levelConfig.CastleLv;
            int guardLv = hero_battle_test_levelConfig.GuardLv;
            int chargerLv = hero_battle_test_levelConfig.ChargerLv;
            int guardQuality = hero_battle_test_levelConfig.GuardQuality;
            int chargerQuality = hero_battle_test_levelConfig.ChargerQuality;

            List<DData> slotInfo = new List<DData>();
            // All slot building runs inside the using scope returned by RandomX.Get, which is
            // given the current game time.
            using (RandomX.Get(DateMgr.Game.Now))
            {
                slotInfo.Add(new DData("Slot", 10000, "UnitId", 90001, "Level", lv));
                team.Add("Shape", CommonConfig.RobotShape[0]);
                slotInfo.Add(SingleComponent<SlotHelper>.Instance.BuildSlot(301, CommonConfig.RobotArmy[0], lv, hero_battle_test_levelConfig.ArmyQuality));
                slotInfo.Add(SingleComponent<SlotHelper>.Instance.BuildSlot(304, CommonConfig.RobotArmor[0], lv, hero_battle_test_levelConfig.ArmorQuality));
                slotInfo.Add(SingleComponent<SlotHelper>.Instance.BuildSlot(302, CommonConfig.RobotTurret[0], lv, hero_battle_test_levelConfig.TurretQuality));

                for (int i = 0; i < guardArr.Length; i++)
                {
                    // A fresh copy is made per unit because GetQualityByLv takes the level by ref;
                    // the possibly changed value is what goes into the slot.
                    int guardlocallv = guardLv;
                    int quality = UnitQualityConfigCategory.Instance.GetQualityByLv(guardArr[i], ref guardlocallv);
                    int maxQuality = UnitQualityConfigCategory.Instance.GetMaxQuality(guardArr[i]);
                    // The configured quality replaces the computed one only when it passes
                    // IsQualityGreater against the computed quality and IsQualitySmaller against
                    // the unit's max. Otherwise the computed quality stays.
                    if (guardQuality.IsQualityGreater(quality) && guardQuality.IsQualitySmaller(maxQuality))
                    {
                        quality = guardQuality;
                    }
                    // The slot id comes from GuardRoboteSlot by array position, so the guard order
                    // decides where each unit is placed.
                    slotInfo.Add(new DData("Slot", GlobalConstant.GuardRoboteSlot[i], "UnitId", guardArr[i], "Level", guardlocallv, "Quality", quality, "HolyItemLv", hero_battle_test_levelConfig.HolyItemLv, "Awaken", hero_battle_test_levelConfig.AwakenLv));
                }
                for (int i = 0; i < chargerArr.Length; i++)
                {
                    int chargerlocallv = chargerLv;
                    int quality = UnitQualityConfigCategory.Instance.GetQualityByLv(chargerArr[i], ref chargerlocallv);
                    int maxQuality = UnitQualityConfigCategory.Instance.GetMaxQuality(chargerArr[i]);
                    if (chargerQuality.IsQualityGreater(quality) && chargerQuality.IsQualitySmaller(maxQuality))
                    {
                        quality = chargerQuality;
                    }
                    // Chargers take their slot ids from ChargerRoboteSlot by position, with the
                    // same level and quality rules as guards.
                    slotInfo.Add(new DData("Slot", GlobalConstant.ChargerRoboteSlot[i], "UnitId", chargerArr[i], "Level", chargerlocallv, "Quality", quality, "HolyItemLv", hero_battle_test_levelConfig.HolyItemLv, "Awaken", hero_battle_test_levelConfig.AwakenLv));
                }
            }

            team.Add("TeamType", teamType);
            
            team.Add("SlotInfos", slotInfo);

            // The team is wrapped under "team", and the runners wrap this result again under
            // "team" in each request.
            return new DData("team", team);
        }
        
        /// <summary>
        /// Builds the fixed columns, then four columns per guard unit id and four per charger unit
        /// id, in unit-config order.
        /// </summary>
        private string GetCsvHead()
        {
            string res = "Id,Chapter,BLevel,IsWin,Guard,Charger,Seed,";

            foreach (HeroBattleTestUnitConfig config in HeroBattleTestUnitConfigCategory.Instance.GetAll())
            {
                int id = config.GuardId;
                // This is a break, not a skip: the first config with a zero guard id ends this
                // pass, and units listed after it get no columns.
                if (id == 0)
                {
                    break;
                }
                res += $"{id}Damage,{id}Suffer,{id}Cure,{id}Die,";
            }
            
            foreach (HeroBattleTestUnitConfig config in HeroBattleTestUnitConfigCategory.Instance.GetAll())
            {
                int id = config.ChargerId;
                if (id == 0)
                {
                    // The charger pass stops the same way, at the first config with a zero charger
                    // id.
                    break;
                }
                res += $"{id}Damage,{id}Suffer,{id}Cure,{id}Die,";
            }

            return res;
        }

        /// <summary>
        /// Builds one row in the header's column order, filling each unit's four columns from the
        /// battle's self statistics.
        /// </summary>
        private string GetCsv(string chapter, string battleLevel, bool isWin, string guardStr, string chargerStr, long seed, List<DamageInfo> infos)
        {
            // m_Index is the current team, guard-order or matchup counter, not a per-battle
            // number.
            string res = $"{m_Index},{chapter},{battleLevel},{isWin},{guardStr},{chargerStr},{seed},";
            foreach (HeroBattleTestUnitConfig config in HeroBattleTestUnitConfigCategory.Instance.GetAll())
            {
                int id = config.GuardId;
                if (id == 0)
                {
                    break;
                }

                bool exist = false;
                // The first DamageInfo with a matching UnitId supplies the four fields. A unit
                // absent from the results gets four empty fields, so later columns stay aligned.
                foreach (DamageInfo info in infos)
                {
                    if (id == info.UnitId)
                    {
                        // Death is written as 1 or 0 rather than True or False.
                        int die = info.IsDie ? 1 : 0;
                        res += $"{info.Damage},{info.Suffer},{info.Cure},{die},";
                        exist = true;
                        break;
                    }
                }

                if (!exist)
                {
                    res += ",,,,";
                }
            }
            
            // The charger pass follows the same stop rule and empty-field padding as the guard
            // pass.
            foreach (HeroBattleTestUnitConfig config in HeroBattleTestUnitConfigCategory.Instance.GetAll())
            {
                int id = config.ChargerId;
                if (id == 0)
                {
                    break;
                }

                bool exist = false;
                foreach (DamageInfo info in infos)
                {
                    if (id == info.UnitId)
                    {
                        int die = info.IsDie ? 1 : 0;
                        res += $"{info.Damage},{info.Suffer},{info.Cure},{die},";
                        exist = true;
                        break;
                    }
                }
                
                if (!exist)
                {
                    res += ",,,,";
                }
            }
            
            return res;
        }

        /// <summary>
        /// True while any batch runs; it blocks every entry point from starting another run.
        /// </summary>
        private bool m_IsTest;
        /// <summary>
        /// Starts at 1 and increases per team in the Normal and Tower batches, per guard order in
        /// TestNormalBattle, and per matchup in the PvP batch.
        /// </summary>
        private ulong m_Index;
        /// <summary>
        /// The expected total shown next to m_Index in every progress log.
        /// </summary>
        private ulong m_MaxIndex;
        /// <summary>
        /// The first level id of the current run after clamping to at least 1.
        /// </summary>
        private int m_LvId;
        /// <summary>
        /// Set by Stop and cleared when a batch starts; it is polled by both the batch loops and
        /// the runners.
        /// </summary>
        private bool m_Stop;
        
        /// <summary>
        /// Guard ids without a pinned slot, which GetCombination draws from.
        /// </summary>
        private List<int> m_Guard = new List<int>();
        private List<int> m_Charger = new List<int>();
        /// <summary>
        /// Each entry is one combination of free guards, or the one-element placeholder when all
        /// slots are pinned.
        /// </summary>
        private List<int[]> m_GuardComb = new List<int[]>();
        /// <summary>
        /// Each entry is one selection from GetCombination of 2 − pinned free chargers, or the
        /// placeholder.
        /// </summary>
        private List<int[]> m_ChargerPerm = new List<int[]>();
        /// <summary>
        /// Maps slot numbers 1..6 to pinned guard ids; its count sets how many slots are free.
        /// </summary>
        private Dictionary<int, int> m_GuardSlot = new Dictionary<int, int>();
        /// <summary>
        /// Maps charger slot numbers 1..2 to pinned charger ids.
        /// </summary>
        private Dictionary<int, int> m_ChargerSlot = new Dictionary<int, int>();
    }
}
