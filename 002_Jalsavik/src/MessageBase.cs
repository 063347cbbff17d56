/*
 * Records tool messages and sums them into one state for a run. MessageBase holds a type, name,
 * sub-name and text that never change after construction. MessagesManager appends messages in
 * arrival order and raises MessageAdded synchronously after each append. It derives State as the
 * highest state over all stored messages, so State, HasErrors and HasWarningsOrErrors are
 * recomputed on every read.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik
{
    /// <summary>
    /// A message of a tool (compiler, serializer, ...) with its type, its source and the part of
    /// the source it concerns.
    /// </summary>
    public abstract class MessageBase
    {
        private MessageType _messageType;
        private string _name;
        private string _subName;
        private string _message;

        protected MessageBase(MessageType messageType, string name, string subName, string message)
        {
            _messageType = messageType;
            _name = name;
            _subName = subName;
            _message = message;
        }

        public MessageType MessageType
        {
            get { return _messageType; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string SubName
        {
            get { return _subName; }
        }

        public string Message
        {
            get { return _message; }
        }

        public override string ToString()
        {
            return string.Format("{0} {1} {2}: {3}", _messageType, _name, _subName, _message);
        }
    }

    /// <summary>
    /// Collects the messages of one run and tells listeners of each new one.
    /// </summary>
    public class MessagesManager
    {
        private List<MessageBase> _messages = new List<MessageBase>();

        public delegate void MessagedAddedHandler(MessageBase message);

        public event MessagedAddedHandler MessageAdded;

        public IList<MessageBase> Messages
        {
            // A read-only wrapper over the live list, so it shows later additions but callers
            // cannot change it.
            get { return _messages.AsReadOnly(); }
        }

        public void Add(MessageBase message)
        {
            _messages.Add(message);
            // Handlers run on the caller's thread after the message is already stored; nothing
            // here is locked.
            if (MessageAdded != null)
            {
                MessageAdded(message);
            }
        }

        public MessagesManagerState State
        {
            get
            {
                MessagesManagerState state = MessagesManagerState.OK;
                foreach (MessageBase message in _messages)
                {
                    // Each message type maps to the state one value higher, so OK stays below
                    // every state a message can produce; for example a type of value 0 maps to
                    // state value 1. With no messages the result stays OK.
                    MessagesManagerState messageState = (MessagesManagerState)((int)message.MessageType + 1);
                    if (messageState > state)
                    {
                        state = messageState;
                    }
                }
                return state;
            }
        }

        public bool HasErrors
        {
            get { return State == MessagesManagerState.Error; }
        }

        public bool HasWarningsOrErrors
        {
            get { return State >= MessagesManagerState.Warning; }
        }
    }
}
