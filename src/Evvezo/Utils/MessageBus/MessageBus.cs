using System;
using System.Collections.Generic;

namespace Evvezo.Utils.MessageBus
{
    /// <summary>
    /// Delivers each announced message to the handlers subscribed to its type.
    /// </summary>
    public class MessageBus : SingletonMono<MessageBus>
    {
        private readonly Dictionary<MessageBusType, List<Action<Message>>> handlers = new Dictionary<MessageBusType, List<Action<Message>>>();

        public void Subscribe(MessageBusType type, Action<Message> handler)
        {
            List<Action<Message>> list;
            if (!handlers.TryGetValue(type, out list))
            {
                list = new List<Action<Message>>();
                handlers[type] = list;
            }
            list.Add(handler);
        }

        public void Unsubscribe(MessageBusType type, Action<Message> handler)
        {
            List<Action<Message>> list;
            if (handlers.TryGetValue(type, out list))
                list.Remove(handler);
        }

        /// <summary>
        /// Handlers run in subscription order; one that subscribes or unsubscribes meanwhile takes
        /// effect from the next message.
        /// </summary>
        public static void Announce(Message message)
        {
            List<Action<Message>> list;
            if (!Instance.handlers.TryGetValue(message.messageType, out list))
                return;
            foreach (Action<Message> handler in list.ToArray())
                handler(message);
        }
    }
}
