/*
 * Base class for handlers of one message type: Handle converts an untyped message to Message, logs
 * and drops it if that conversion fails, and otherwise awaits the subclass's Run.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public abstract class AMHandler<Message> : IMHandler where Message: class
    {
        protected abstract ETTask Run(ETModel.Session session, Message message);

        public async ETVoid Handle(ETModel.Session session, object msg)
        {
            
            Message message = msg as Message;
            if (message == null)
            {
                Log.Error($"消息类型转换错误: {msg.GetType().Name} to {typeof (Message).Name}");
                return;
            }
            // Any exception from Run is logged here and not passed on to the caller.
            try 
            {
                await this.Run(session, message);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public Type GetMessageType()
        {
            return typeof (Message);
        }
    }

}
