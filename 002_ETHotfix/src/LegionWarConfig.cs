/*
 * Builds the legion war schedules as ChainTimers and encodes each scheduled point as a state
 * number. CreateTimer lays out seven days of six steps each, plus a start node and a refresh node.
 * CreateZoneTimer keeps only days 1, 3 and 5, the same days PlayDays lists. StartClient adds a
 * handler to a CreateTimer chain and starts it. Each day node's value comes from
 * LegionWarState.GetDayState, which packs the step and the day so GetDay, GetDayStep and the Is
 * checks can unpack them.
 */
using System;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	public class LegionWarConfig
	{
		/// <summary>
		/// 20240701周一
		/// </summary>
		public const string StartTime = "20240701000000";
		public const int PeriodDays = 7;
		/// <summary>
		/// 军团战活动Chain
		/// </summary>
		/// <param name="handler"></param>
		/// <returns></returns>
		public static ChainTimer StartClient(Action<ChainTimer> handler)
		{
			var chain = CreateTimer();
			chain.SetHandler(handler)
					.SetOffset(90)
					.ConfigDebug(true)
					.ConfigSkipLoop(true)
					.ConfigSkipNode(true)
					.Start();
			return chain;
		}
		public static ChainTimer CreateTimer()
		{
			var chain = ChainTimer.Create("LegionWar");
			chain.SetTime(StartTime, null)
					.SetInterval(1, TimeUnitType.Day)
					.ConfigSkipLoop(true)
					.AddNode(0, 1);
			// Day 1 uses s_Monday and every later day uses s_Common. The node values 1 and 2 at
			// offsets 0 and 604800 stay apart from the day states, which are always at least 257.
			AppendDayNode(chain, s_Monday, 1);
			AppendDayNode(chain, s_Common, 2);
			AppendDayNode(chain, s_Common, 3);
			AppendDayNode(chain, s_Common, 4);
			AppendDayNode(chain, s_Common, 5);
			AppendDayNode(chain, s_Common, 6);
			AppendDayNode(chain, s_Common, 7);
			// 7 * 24 * 3600 = 604800 seconds, the same offset as day 7's Ending node, which is
			// added just before this one.
			chain.AddNode(7 * 24 * 3600, 2);    //刷新
			return chain;
		}
		public static readonly List<int> PlayDays = new List<int>() { 1, 3, 5 };
		/// <summary>
		/// Offsets in seconds from each day's start for Match, Prepare, WarPlay, WarStop, Balance
		/// and Ending, in that order. For example, 43200 is 12 hours in and 86400 is the end of the
		/// day. Day 1 matches and prepares at a different time than the other days, and the last
		/// four steps share the same times.
		/// </summary>
		static int[]  s_Monday     = { 39300, 39600, 43200, 72000, 72300, 86400 };
		static int[]  s_Common     = { 600, 900, 43200, 72000, 72300, 86400 };
		public static ChainTimer CreateZoneTimer()
		{
			var chain = ChainTimer.Create("ZoneLegionWar");
			chain.SetTime(StartTime, null)
					.SetInterval(1, TimeUnitType.Day)
					.ConfigSkipLoop(true)
					.AddNode(0, 1);
			AppendDayNode(chain, s_Monday, 1);
			AppendDayNode(chain, s_Common, 3);
			AppendDayNode(chain, s_Common, 5);
			// Day 5's Ending node falls at 432000, so this refresh node at 604800 comes after a
			// stretch with no day nodes.
			chain.AddNode(7 * 24 * 3600, 2);    //刷新
			return chain;
		}
		static void AppendDayNode(ChainTimer timer, int[] schedule, int day)
		{
			// start is the day's offset in seconds. Day 3 begins at 172800, so its WarPlay node
			// sits at 216000 with state (3 << 8) | 3 = 771.
			var start = (day - 1) * 24 * 3600;
			timer.AddNode(start + schedule[0], LegionWarState.GetDayState(day, LegionWarState.Match))
					.AddNode(start + schedule[1], LegionWarState.GetDayState(day, LegionWarState.Prepare))
					.AddNode(start + schedule[2], LegionWarState.GetDayState(day, LegionWarState.WarPlay))
					.AddNode(start + schedule[3], LegionWarState.GetDayState(day, LegionWarState.WarStop))
					.AddNode(start + schedule[4], LegionWarState.GetDayState(day, LegionWarState.Balance))
					.AddNode(start + schedule[5], LegionWarState.GetDayState(day, LegionWarState.Ending))
					;
		}
	}
	public class LegionWarState
	{
		public const int Null = 0;
		public const int Begin = 1;
		public const int Finish = 2;
		/// <summary>
		/// 匹配完成
		/// </summary>
		public const int Match = 1;
		/// <summary>
		/// Each named constant equals GetDayState(day, step), with the step in bits 8 and up and
		/// the day in the low byte. For example, Match1 = 257 and Ending7 = 1543.
		/// </summary>
		public const int Match1 = (1 << 8) | 1;
		public const int Match2 = (1 << 8) | 2;
		public const int Match3 = (1 << 8) | 3;
		public const int Match4 = (1 << 8) | 4;
		public const int Match5 = (1 << 8) | 5;
		public const int Match6 = (1 << 8) | 6;
		public const int Match7 = (1 << 8) | 7;
		/// <summary>
		/// 布阵准备
		/// </summary>
		public const int Prepare = 2;
		public const int Prepare1 = (2 << 8) | 1;
		public const int Prepare2 = (2 << 8) | 2;
		public const int Prepare3 = (2 << 8) | 3;
		public const int Prepare4 = (2 << 8) | 4;
		public const int Prepare5 = (2 << 8) | 5;
		public const int Prepare6 = (2 << 8) | 6;
		public const int Prepare7 = (2 << 8) | 7;
		/// <summary>
		/// 开战
		/// </summary>
		public const int WarPlay = 3;
		public const int WarPlay1 = (3 << 8) | 1;
		public const int WarPlay2 = (3 << 8) | 2;
		public const int WarPlay3 = (3 << 8) | 3;
		public const int WarPlay4 = (3 << 8) | 4;
		public const int WarPlay5 = (3 << 8) | 5;
		public const int WarPlay6 = (3 << 8) | 6;
		public const int WarPlay7 = (3 << 8) | 7;
		/// <summary>
		/// 战斗休息
		/// </summary>
		public const int WarStop = 4;
		public const int WarStop1 = (4 << 8) | 1;
		public const int WarStop2 = (4 << 8) | 2;
		public const int WarStop3 = (4 << 8) | 3;
		public const int WarStop4 = (4 << 8) | 4;
		public const int WarStop5 = (4 << 8) | 5;
		public const int WarStop6 = (4 << 8) | 6;
		public const int WarStop7 = (4 << 8) | 7;
		/// <summary>
		/// 战斗结算
		/// </summary>
		public const int Balance = 5;
		public const int Balance1 = (5 << 8) | 1;
		public const int Balance2 = (5 << 8) | 2;
		public const int Balance3 = (5 << 8) | 3;
		public const int Balance4 = (5 << 8) | 4;
		public const int Balance5 = (5 << 8) | 5;
		public const int Balance6 = (5 << 8) | 6;
		public const int Balance7 = (5 << 8) | 7;
		/// <summary>
		/// 战斗结束
		/// </summary>
		public const int Ending = 6;
		public const int Ending1 = (6 << 8) | 1;
		public const int Ending2 = (6 << 8) | 2;
		public const int Ending3 = (6 << 8) | 3;
		public const int Ending4 = (6 << 8) | 4;
		public const int Ending5 = (6 << 8) | 5;
		public const int Ending6 = (6 << 8) | 6;
		public const int Ending7 = (6 << 8) | 7;
		public static int GetDayState(int day, int step)
		{
			// day must stay within 0-255 and step within 0-15, because GetDay keeps the low 8 bits
			// and GetDayStep keeps bits 8-11. Prepare on day 5 packs to 517 and unpacks back to
			// day 5, step 2.
			return (step << 8) | day;
		}
		public static int GetDay(int state)
		{
			return state & 0xff;
		}
		public static int GetDayStep(int state)
		{
			// A bare step constant such as Prepare = 2 has no step bits, so GetDayStep returns 0
			// for it and the Is checks below are false.
			return (state & 0xf00) >> 8;
		}
		public static bool IsPrepare(int state)
		{
			return (state & 0xf00) >> 8 == 2;
		}
		/// <summary>
		/// 开战
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public static bool IsWarPlay(int state)
		{
			return (state & 0xf00) >> 8 == 3;
		}
		/// <summary>
		/// 休息
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public static bool IsWarStop(int state)
		{
			return (state & 0xf00) >> 8 == 4;
		}
		public static bool IsBalanced(int state)
		{
			return (state & 0xf00) >> 8 == 5;
		}
	}
}
