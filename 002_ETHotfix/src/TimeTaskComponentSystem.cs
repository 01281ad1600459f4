/*
 * Builds the set of timed tasks on awake and again on hotfix reload. Previous tasks are disposed
 * first. Each type tagged with TimeTaskAttribute whose app type matches this process is then
 * instantiated and stored by its Name. Each task's constructor creates, configures and starts its
 * own scheduler, so creating the task is enough to set it running.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class TimeTaskLoadSystem : LoadSystem<TimeTaskComponent>
    {
		public override void Load(TimeTaskComponent self)
		{
			TimeTaskComponentSystem.Load(self);
		}
	}

	[ObjectSystem]
	public class TimeTaskAwakeSystem : AwakeSystem<TimeTaskComponent>
	{
		public override void Awake(TimeTaskComponent self)
		{
			TimeTaskComponentSystem.Load(self);
		}
	}

    public static class TimeTaskComponentSystem
    {
		public static void Load(this TimeTaskComponent self)
		{
			// Old schedulers are disposed before the rebuild so that a reload does not leave the
			// previous instances running next to the new ones.
			foreach (var item in self.Tasks.Values)
			{
				item.Dispose();
			}

			self.Tasks.Clear();

			var types = Game.EventSystem.GetTypes(typeof(TimeTaskAttribute));
			foreach (var type in types)
			{
				object[] attrs = type.GetCustomAttributes(typeof(TimeTaskAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}

				if (!(attrs[0] is TimeTaskAttribute attr))
				{
					continue;
				}

				// A task is created only when its declared app type matches the running process;
				// other tasks are skipped.
				if (!attr.AppType.Is(App.AppType))
				{
					continue;
				}

				ATimeTask task = Activator.CreateInstance(type) as ATimeTask;
				self.Tasks.Add(task.Name, task);
			}
		}
    }

	public abstract class ATimeTask : IHotfixProxy
	{
		protected TimeScheduler m_Scheduler;

		public abstract string Name { get; }

		protected abstract void Setup();

		public TimeScheduler Scheduler => m_Scheduler;

		protected ATimeTask()
		{
			// Name and Setup are virtual calls made here, before the subclass constructor body has
			// run, so overrides must not rely on anything that the body sets.
			m_Scheduler = TimeScheduler.Create(this.Name)
				.AddStartEvent(OnStart)
				.AddStepEvent(OnStep)
				.AddEndEvent(OnStop);
			Setup();
			m_Scheduler.Start(true);
		}

		public void Dispose()
		{
			m_Scheduler.Dispose();
			m_Scheduler = null;
		}

		protected virtual void OnStart(TimeScheduler scheduler)
		{

		}

		protected virtual void OnStep(TimeScheduler scheduler)
		{

		}

		protected virtual void OnStop(TimeScheduler scheduler)
		{

		}
	}
}
