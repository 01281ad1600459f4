/*
 * Defines the daily schedule and random draws of a racing theme. RallyRushState encodes a state as
 * a block base plus a round: 100+r for rounds 1 to 10, 200+r for rounds 11 to 20, and 300+r for
 * rounds 21 to 30. CreateTimer builds a daily-looping ChainTimer with a start node and three
 * blocks, each opened at a fixed offset and followed by ten nodes spaced Interval apart. Each
 * reached round's seed comes from a RandomX seeded with that round's state time, so every caller
 * sharing the timer derives the same values.
 */
using System;
using ETModel;

namespace ETHotfix
{
	public class RallyRushState
	{
		public const int Null = 0;
		public const int Begin = 1;
		
		public const int MidnightBegin = 100;
		public const int MidnightEnd = 110;
		
		public const int NoonBegin = 210;
		public const int NoonEnd = 220;
		
		public const int NightBegin = 320;
		public const int NightEnd = 330;

		public static int GetVoteRound(Int32 state)
		{
			// Before the first block the vote is for round 1; afterwards it is the next round, so
			// state 107 gives 8.
			if (state < MidnightBegin)
				return 1;
			return state % MidnightBegin + 1;
		}

		public static int GetRound(int state)
		{
			// States up to 100 give round 0; state 215 gives 15.
			if (state <= MidnightBegin)
				return 0;
			return state % MidnightBegin;
		}

		public static int GetRoundState(int round)
		{
			// Inverse of GetRound: round 5 gives 105, round 15 gives 215 and round 25 gives 325.
			if (round <= 10)
				return MidnightBegin + round;
			else if (round <= 20)
				return 200 + round;
			else
				return 300 + round;
		}
	}

	public class RallyRushConfig
	{
		/// <summary>
		/// 赛车数量
		/// </summary>
		public const int RacerNum = 8;

		/// <summary>
		/// 步数回合
		/// </summary>
		public const int StepRound = 10;

		/// <summary>
		/// 最大回合
		/// </summary>
		public const int MaxRound = 30;

		/// <summary>
		/// 步进间隔
		/// </summary>
		public const int Interval = 300;
		
		/// <summary>
		/// 观看时间
		/// </summary>
		public const int ViewTime = 180;

		public static ChainTimer StartClient(RallyRush theme, Action<ChainTimer> handler)
		{
			var config = theme.GetConfig();
			// The timer starts at the theme's StartTime and loops daily for config.Duration loops.
			var timer = CreateTimer(theme.StartTime, config.Duration);
			timer.SetHandler(handler).SetOffset(90).ConfigDebug(true).ConfigSkipLoop(true)
				.ConfigSkipNode(true).Start();
			return timer;
		}

		public static ChainTimer CreateTimer(long time, int limit)
		{
			var timer = ChainTimer.Create("RallyRush");
			timer.SetTime(time).SetInterval(1, TimeUnitType.Day).SetLoops(limit).AddNode(0, RallyRushState.Begin);
			timer.AddNode(10 * 60, RallyRushState.MidnightBegin);
			for (int i = 0; i < StepRound; ++i)
			{
				timer.AppendNode(Interval);
			}
			timer.AddNode(12 * 60 * 60, RallyRushState.NoonBegin);
			for (int i = 0; i < StepRound; ++i)
			{
				timer.AppendNode(Interval);
			}
			timer.AddNode(20 * 60 * 60, RallyRushState.NightBegin);
			for (int i = 0; i < StepRound; ++i)
			{
				timer.AppendNode(Interval);
			}

			return timer;
		}

		public static (int id, int time)[] GetResults(RandomX random)
		{
			(int id, int time)[] result = new (int id, int time)[RacerNum];
			for (int i = 0; i < RacerNum; ++i)
			{
				result[i].id = i + 1;
				result[i].time = random.Select(18000, 20000);
			}
			// After the sort, index i holds the racer placed at position i.
			result.SortQ(v => (ulong)v.time, true);
			return result;
		}

		public static int[] GetRankings(RandomX random)
		{
			var results = GetResults(random);
			int[] rankings = new int[RacerNum];
			for (int i = 0; i < RacerNum; ++i)
			{
				// Inverts the sort: rankings[id - 1] is that racer's 0-based position, so if racer
				// 3 is first, rankings[2] is 0.
				rankings[results[i].id - 1] = i;
			}
			return rankings;
		}

		public static int[] GetScores(RandomX random)
		{
			int[] rankings = new int[RacerNum];
			for (int i = 0; i < RacerNum; ++i)
			{
				// Unlike GetRankings, this returns raw unsorted draws per racer.
				rankings[i] = random.Select(18000, 20000);
			}
			return rankings;
		}

		public static int[] GenerateSeeds(ChainTimer timer)
		{
			int[] seeds = new int[MaxRound];
			// Only rounds already reached get a seed; the remaining MaxRound slots stay 0.
			var round = RallyRushState.GetRound(timer.State);
			using (RandomX rd = ConcurrentPool<RandomX>.Take())
			{
				for (int i = 0; i < round; ++i)
				{
					var state = RallyRushState.GetRoundState(i + 1);
					rd.SetSeed(timer.GetStateTime(state));
					seeds[i] = rd.Select(1000000, 99999999);
				}
			}
			return seeds;
		}

		public static int GenerateSeed(long time)
		{
			using (RandomX rd = RandomX.Get(time))
			{
				return rd.Select(1000000, 99999999);
			}
		}
	}
}
