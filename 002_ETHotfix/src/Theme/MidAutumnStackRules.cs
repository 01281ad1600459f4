/*
 * Replays a stack round on the server from captured rules. Capture copies the config into an array
 * and the constructor checks it. Apply is then called once per client action, in time order, and
 * updates width, top position, layers and score until Finished.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 中秋叠叠乐的一局：开始时记下规则（Capture，之后改表不影响进行中的一局），结算时按客户端的操作重放。
    /// 每层的方块从 -MoveHalfRange 出发，以速度（BaseSpeed 每层加 SpeedPerLayer，最多 MaxSpeed，单位每秒）
    /// 在 ±MoveHalfRange 之间往返；落下（操作 1，时间为开局后的毫秒）时与下面一层错开的部分被切掉，
    /// 错开不超过 PerfectThreshold 为完美（不切，另加 PerfectScore）。每叠一层得 ScorePerLayer。
    /// 完全错开、宽度小于 MinWidth、到达层数上限或超时，这一局结束。
    /// </summary>
    public class MidAutumnStackRules
    {
        private const int DROP = 1;

        /// <summary>
        /// These are indices into the captured array. Capture must list its values in this order,
        /// and COUNT must equal its 13 entries, or the constructor rejects the array.
        /// </summary>
        private const int INITIAL_WIDTH = 0, MIN_WIDTH = 1, HALF_RANGE = 2, BASE_SPEED = 3, SPEED_PER_LAYER = 4, MAX_SPEED = 5,
            PERFECT_THRESHOLD = 6, TIME_LIMIT_ENABLED = 7, TIME_LIMIT_SECONDS = 8, LAYER_LIMIT_ENABLED = 9, LAYER_LIMIT = 10,
            SCORE_PER_LAYER = 11, PERFECT_SCORE = 12, COUNT = 13;

        private readonly int[] m_Rules;

        private long m_Width;

        private long m_TopX;

        /// <summary>
        /// Time in ms of the last accepted drop, 0 at the start; each new layer's block starts
        /// moving from this moment.
        /// </summary>
        private long m_LayerStart;

        public int Layers { get; private set; }

        public int Score { get; private set; }

        public bool Finished { get; private set; }

        public static int[] Capture()
        {
            return new[]
            {
                CommonConfig.MidAutumnStackInitialWidth, CommonConfig.MidAutumnStackMinWidth, CommonConfig.MidAutumnStackMoveHalfRange,
                CommonConfig.MidAutumnStackBaseSpeed, CommonConfig.MidAutumnStackSpeedPerLayer, CommonConfig.MidAutumnStackMaxSpeed,
                CommonConfig.MidAutumnStackPerfectThreshold, CommonConfig.MidAutumnStackTimeLimitEnabled, CommonConfig.MidAutumnStackTimeLimitSeconds,
                CommonConfig.MidAutumnStackLayerLimitEnabled, CommonConfig.MidAutumnStackLayerLimit, CommonConfig.MidAutumnStackScorePerLayer,
                CommonConfig.MidAutumnStackPerfectScore,
            };
        }

        /// <summary>
        /// 规则不全（旧的或坏的记录）时这一局不能重放：每个操作都不接受。
        /// </summary>
        public MidAutumnStackRules(int[] rules)
        {
            // HALF_RANGE must be positive because the distance is taken modulo 4 × HALF_RANGE,
            // which would otherwise divide by zero.
            m_Rules = rules != null && rules.Length == COUNT && rules[HALF_RANGE] > 0 ? rules : null;
            m_Width = m_Rules?[INITIAL_WIDTH] ?? 0;
        }

        /// <summary>
        /// 重放一个操作；不接受（规则坏、已结束、不是落下、时间倒退）时为 false。
        /// </summary>
        public bool Apply(int action, long time)
        {
            if (m_Rules == null || Finished || action != DROP || time < m_LayerStart)
                return false;
            // The limit is checked against the total round time, not the layer time, and a late
            // drop ends the round without adding a layer.
            if (m_Rules[TIME_LIMIT_ENABLED] != 0 && time > checked(m_Rules[TIME_LIMIT_SECONDS] * 1000L))
            {
                Finished = true;
                return true;
            }
            long speed = Math.Min(m_Rules[BASE_SPEED] + (long)m_Rules[SPEED_PER_LAYER] * Layers, m_Rules[MAX_SPEED]);
            long range = 2L * m_Rules[HALF_RANGE];
            // With HALF_RANGE 100 and speed 200, 1000 ms after the last drop the distance is 200 %
            // 400 = 200 and the position 200 − 100 = 100; at 1500 ms the distance 300 folds back
            // to 400 − 300 − 100 = 0.
            long distance = checked((time - m_LayerStart) * speed) / 1000 % (2 * range);
            long position = (distance <= range ? distance : 2 * range - distance) - m_Rules[HALF_RANGE];
            long offset = position - m_TopX;
            bool perfect = Math.Abs(offset) <= m_Rules[PERFECT_THRESHOLD];
            if (perfect)
                offset = 0;
            // With width 300, top at 0, threshold 5 and position 100, overlap is 200, so the new
            // top is 200 wide and centred at 50.
            long overlap = m_Width - Math.Abs(offset);
            m_LayerStart = time;
            if (overlap <= 0)
            {
                Finished = true;
                return true;
            }
            m_Width = overlap;
            // The kept part's centre lies halfway between the old and new positions; integer
            // division truncates toward zero, so an offset of 3 moves it by 1.
            m_TopX += offset / 2;
            Layers++;
            Score = checked(Score + m_Rules[SCORE_PER_LAYER] + (perfect ? m_Rules[PERFECT_SCORE] : 0));
            if (m_Width < m_Rules[MIN_WIDTH] || (m_Rules[LAYER_LIMIT_ENABLED] != 0 && Layers >= m_Rules[LAYER_LIMIT]))
                Finished = true;
            return true;
        }
    }
}
