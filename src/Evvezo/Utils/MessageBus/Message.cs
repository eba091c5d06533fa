/*
 * Holds a MessageBusType tag plus an optional untyped payload; the constructors set neither, only
 * the type, or both.
 */
using UnityEngine;

namespace Evvezo.Utils.MessageBus
{
    public class Message
    {
        public MessageBusType messageType;
        public object data;

        public Message()
        {

        }
        public Message(MessageBusType type)
        {
            messageType = type;
        }

        public Message(MessageBusType type, object data)
        {
            this.messageType = type;
            this.data = data;
        }
    }
}
