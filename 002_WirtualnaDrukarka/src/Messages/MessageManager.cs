/*
 * Lazily created singleton that keeps the latest message and whether it is a status or an error.
 * It notifies handler subscribers of that kind, and they fetch the message as JSON.
 */
using WirtualnaDrukarka.Log;

namespace WirtualnaDrukarka.Messages
{
    public class MessageManager
    {
        static MessageManager instance;

        Type actualMessageType;
        VPMessage actualMessage;

        public delegate void MessageHandler(Type messageType);
        public event MessageHandler handler;

        public static MessageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MessageManager();
                }
                return instance;
            }
        }

        public void AddStatusMessage(VPMessage message)
        {
            this.actualMessageType = Type.Status;
            AddMessage(message);
        }

        public void AddErrorMessage(VPMessage message)
        {
            this.actualMessageType = Type.Error;
            AddMessage(message);
        }

        private void AddMessage(VPMessage message)
        {
            this.actualMessage = message;

            if (handler != null)
            {
                // Subscribers receive only the type; they read the message itself through
                // GetLastMessageJson.
                handler.Invoke(this.actualMessageType);
            }
        }

        public string GetLastMessageJson()
        {
            if (this.actualMessage == null)
            {
                // With nothing stored, an empty VPMessage whose errorInfo is null is serialized
                // instead.
                VPMessage msg = new VPMessage();
                return msg.ToJsonString();
            }

            return this.actualMessage.ToJsonString();
        }

        /// <summary>
        /// Replaces the message without raising handler and without changing the stored type.
        /// </summary>
        public void SetLastMessage(VPMessage msg)
        {
            this.actualMessage = msg;
        }

        public static void CleanUp()
        {
            // The next Instance access builds a new manager with no stored message and no
            // subscribers.
            instance = null;
        }

    }
}
