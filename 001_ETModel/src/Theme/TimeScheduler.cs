/*
 * Drives one timeline of start, step and end callbacks against game time in seconds. Handlers are
 * added through the fluent Add*Event methods and times through SetTime and SetStep. Start then
 * launches RunAsync, which waits through WaitUntil for the start, each step and the end. Every
 * Start, Stop, Dispose and natural end bumps m_Version, so an older run or pending wait sees the
 * mismatch on its next check and exits without firing anything.
 */
using System;

namespace ETModel
{
    /// <summary>
    /// 时间调度器：在开始时间触发开始事件，之后每隔一个步长触发步进事件（第一次步进在开始后一个步长），
    /// 到结束时间触发结束事件后停止；结束时间为 0 时一直运行。时间用框架的 TimerComponent 等待，
    /// 以 DateMgr.Game.Now（秒）计。
    /// </summary>
    public sealed class TimeScheduler : IDisposable
    {
        /// <summary>
        /// These are multicast delegates: each Add*Event call appends, so adding the same handler
        /// twice runs it twice per event.
        /// </summary>
        private Action<TimeScheduler> m_OnStart;
        private Action<TimeScheduler> m_OnStep;
        private Action<TimeScheduler> m_OnEnd;

        /// <summary>
        /// 每次 Start/Stop/Dispose 加一，旧的等待醒来后看到版本变化就退出。
        /// </summary>
        private int m_Version;

        public string Name { get; private set; }

        public long StartTime { get; private set; }

        public long EndTime { get; private set; }

        /// <summary>
        /// 步长（秒），0 表示没有步进。
        /// </summary>
        public long StepSeconds { get; private set; }

        /// <summary>
        /// 已触发的步进次数（开始事件时为 0）。
        /// </summary>
        public int Step { get; private set; }

        public bool IsRunning { get; private set; }

        public bool IsDisposed { get; private set; }

        public static TimeScheduler Create(string name)
        {
            return new TimeScheduler { Name = name };
        }

        public TimeScheduler AddStartEvent(Action<TimeScheduler> action)
        {
            m_OnStart += action;
            return this;
        }

        public TimeScheduler AddStepEvent(Action<TimeScheduler> action)
        {
            m_OnStep += action;
            return this;
        }

        public TimeScheduler AddEndEvent(Action<TimeScheduler> action)
        {
            m_OnEnd += action;
            return this;
        }

        /// <summary>
        /// 开始时间，格式 yyyyMMddHHmmss（游戏时区）。
        /// </summary>
        public TimeScheduler SetTime(string startTime)
        {
            // Only the start is set here; EndTime and StepSeconds keep whatever they held before.
            StartTime = DateMgr.Game.GetTime(startTime, "yyyyMMddHHmmss");
            return this;
        }

        /// <summary>
        /// endTime 0 means no end. RunAsync then keeps stepping, or just stays running after the
        /// start event when there is no step.
        /// </summary>
        public TimeScheduler SetTime(long startTime, long endTime = 0)
        {
            StartTime = startTime;
            EndTime = endTime;
            return this;
        }

        /// <summary>
        /// 步长（天）。
        /// </summary>
        public TimeScheduler SetStep(int days)
        {
            return SetStep(days, TimeUnitType.Day);
        }

        public TimeScheduler SetStep(int value, TimeUnitType unit)
        {
            switch (unit)
            {
                case TimeUnitType.Second: StepSeconds = value; break;
                // The long operands make the products 64-bit, so large counts do not overflow int.
                case TimeUnitType.Minute: StepSeconds = value * 60L; break;
                case TimeUnitType.Hour: StepSeconds = value * (long)DateMgr.SECONDS_OF_HOUR; break;
                case TimeUnitType.Day: StepSeconds = value * (long)DateMgr.SECONDS_OF_DAY; break;
                case TimeUnitType.Week: StepSeconds = value * 7L * DateMgr.SECONDS_OF_DAY; break;
                // Month has no case here and falls to 0, like None, which disables stepping.
                default: StepSeconds = 0; break;
            }
            return this;
        }

        /// <summary>
        /// 开始调度。已过开始时间（未到结束时间）时立即触发开始事件；resume 为 false 时只等下一个开始时间
        /// （已经开始的不补触发）。
        /// </summary>
        public void Start(bool resume)
        {
            if (IsDisposed)
            {
                return;
            }
            // The version is bumped first, so any earlier run is invalidated even when this call
            // then returns without starting a new one.
            int version = ++m_Version;
            IsRunning = false;
            Step = 0;
            long now = DateMgr.Game.Now;
            // The schedule has already ended: nothing runs and no end event fires.
            if (EndTime > 0 && now >= EndTime)
            {
                return;
            }
            // Only a strictly later now is skipped, so now equal to StartTime still runs. With
            // resume true and a past StartTime, WaitUntil returns at once and the start event
            // fires immediately.
            if (!resume && now > StartTime)
            {
                return;
            }
            RunAsync(version).Forget();
        }

        /// <summary>
        /// 停止调度；正在运行时触发结束事件。
        /// </summary>
        public void Stop()
        {
            // The bump makes a pending WaitUntil return false when it next wakes, so the run ends
            // without further events.
            ++m_Version;
            if (IsRunning)
            {
                IsRunning = false;
                // This call is not wrapped by Invoke, so an exception from an end handler reaches
                // the caller of Stop.
                m_OnEnd?.Invoke(this);
            }
        }

        /// <summary>
        /// 下一个步进的时间（没有步进时为 0）。
        /// </summary>
        public long NextStepTime => StepSeconds > 0 ? StartTime + (Step + 1) * StepSeconds : 0;

        private async ETVoid RunAsync(int version)
        {
            if (!await WaitUntil(StartTime, version))
            {
                return;
            }
            IsRunning = true;
            Invoke(m_OnStart);
            // Each step time is recomputed from Step as StartTime + (Step + 1) * StepSeconds, not
            // from when the last callback ran. With start 1000 and step 60, steps fire at 1060,
            // 1120 and so on.
            while (version == m_Version)
            {
                long next = NextStepTime;
                long end = EndTime;
                // A step is taken only when it falls strictly before the end. With start 1000,
                // step 100 and end 1300, steps fire at 1100 and 1200, and 1300 goes to the end
                // branch.
                if (next > 0 && (end <= 0 || next < end))
                {
                    if (!await WaitUntil(next, version))
                    {
                        return;
                    }
                    // Step is incremented before the handlers run, so they see the count including
                    // the current step.
                    Step++;
                    Invoke(m_OnStep);
                    continue;
                }
                // With no end and no further step, the run returns while IsRunning stays true;
                // only Stop then clears it and fires the end event.
                if (end <= 0)
                {
                    return;
                }
                if (!await WaitUntil(end, version))
                {
                    return;
                }
                // IsRunning is cleared before the end event, so a Stop called from an end handler
                // does not fire the end event a second time.
                IsRunning = false;
                ++m_Version;
                Invoke(m_OnEnd);
                return;
            }
        }

        private void Invoke(Action<TimeScheduler> action)
        {
            try
            {
                action?.Invoke(this);
            }
            catch (Exception e)
            {
                Log.Error($"{Name}: {e}");
            }
        }

        /// <summary>
        /// 等到 time（秒）；期间被重启或停止时返回 false。长等待分段进行，以跟上系统时间的变化。
        /// </summary>
        private async ETTask<bool> WaitUntil(long time, int version)
        {
            while (version == m_Version)
            {
                long left = time - DateMgr.Game.Now;
                if (left <= 0)
                {
                    return true;
                }
                // Each sleep lasts at most 60 seconds and the clock is re-read after it, so a
                // game-time change or a version bump is noticed within a minute. With 150 seconds
                // left, the waits are 60, 60 and then 30.
                await TimerComponent.Instance.WaitAsync(Math.Min(left, 60) * 1000);
            }
            return false;
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // Unlike Stop, Dispose fires no end event even while running. Clearing the delegates
            // drops the handler references, and later Start calls return at once.
            IsDisposed = true;
            ++m_Version;
            IsRunning = false;
            m_OnStart = null;
            m_OnStep = null;
            m_OnEnd = null;
        }
    }
}
