using System;
using System.Collections.Generic;

namespace ETHotfix
{
	/// <summary>
	/// Keeps recycled messages in a queue per type and hands them out again before making new ones.
	/// </summary>
	public class MessagePool
	{
		public static MessagePool Instance { get; } = new MessagePool();

		private readonly Dictionary<Type, Queue<object>> dictionary = new Dictionary<Type, Queue<object>>();

		public object Fetch(Type type)
		{
			lock (this.dictionary)
			{
				if (this.dictionary.TryGetValue(type, out Queue<object> queue) && queue.Count > 0)
				{
					return queue.Dequeue();
				}
			}
			return Activator.CreateInstance(type);
		}

		public void Recycle(object obj)
		{
			lock (this.dictionary)
			{
				if (!this.dictionary.TryGetValue(obj.GetType(), out Queue<object> queue))
				{
					queue = new Queue<object>();
					this.dictionary.Add(obj.GetType(), queue);
				}
				queue.Enqueue(obj);
			}
		}
	}
}
