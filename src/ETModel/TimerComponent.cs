/*
 * Time-based waits completed once a frame by the update system: WaitAsync takes milliseconds and
 * records a deadline on the engine clock, and Update completes each task whose deadline has
 * passed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class TimerComponentUpdateSystem: ETHotfix.UpdateSystem<TimerComponent>
	{
		public override void Update(TimerComponent self)
		{
			self.Update();
		}
	}

	/// <summary>
	/// Completes waits on the engine's clock, checked once a frame.
	/// </summary>
	public class TimerComponent: Component
	{
		private readonly List<(long tillTime, ETTask task)> timers = new List<(long, ETTask)>();

		private static long Now => (long) (Time.time * 1000);

		public void Update()
		{
			long now = Now;
			// Iterating a copy lets continuations add new waits; with Time.time at 2.5,
			// WaitAsync(10000) gets deadline 12500, and a wait of 0 completes on the next Update.
			foreach (var timer in this.timers.ToArray())
			{
				if (timer.tillTime <= now)
				{
					this.timers.Remove(timer);
					timer.task.SetResult();
				}
			}
		}

		public ETTask WaitAsync(long time)
		{
			ETTask task = new ETTask();
			this.timers.Add((Now + time, task));
			return task;
		}
	}
}
