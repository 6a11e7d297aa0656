/*
 * When the component wakes, Load creates one instance of each type the event system lists for
 * MessageHandlerAttribute and groups the instances by the message type each one reports. Handle
 * then passes a message to every handler grouped under its exact runtime type, or logs an error
 * when there is none.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Marks a message handler for the dispatcher's scan.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class MessageHandlerAttribute : Attribute
	{
	}

	public interface IMHandler
	{
		ETVoid Handle(ETModel.Session session, object message);

		Type GetMessageType();
	}

	[ObjectSystem]
	public class MessageDispatcherComponentAwakeSystem : AwakeSystem<MessageDispatcherComponent>
	{
		public override void Awake(MessageDispatcherComponent self)
		{
			self.Load();
		}
	}

	/// <summary>
	/// Hands each received message that answers no call to the handlers registered for its type.
	/// </summary>
	public class MessageDispatcherComponent : Component
	{
		/// <summary>
		/// Several handlers may share one message type. No match by base type or interface is
		/// tried.
		/// </summary>
		private readonly Dictionary<Type, List<IMHandler>> handlers = new Dictionary<Type, List<IMHandler>>();

		public void Load()
		{
			// Clearing first lets Load run again without registering each handler twice.
			this.handlers.Clear();
			foreach (Type type in Game.EventSystem.GetTypes(typeof (MessageHandlerAttribute)))
			{
				IMHandler handler = (IMHandler) Activator.CreateInstance(type);
				if (!this.handlers.TryGetValue(handler.GetMessageType(), out List<IMHandler> list))
				{
					this.handlers.Add(handler.GetMessageType(), list = new List<IMHandler>());
				}
				list.Add(handler);
			}
		}

		public void Handle(ETModel.Session session, object message)
		{
			if (!this.handlers.TryGetValue(message.GetType(), out List<IMHandler> list))
			{
				Log.Error($"消息没有处理: {message.GetType().Name}");
				return;
			}
			foreach (IMHandler handler in list)
			{
				handler.Handle(session, message).Coroutine();
			}
		}
	}
}
