using System;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// What a message box scene shows: the message and one or two buttons with their actions.
    /// </summary>
    public class MessageBoxDataModel
    {
        public string message;
        public string leftButtonTitle;
        public Action onLeft;
        public string rightButtonTitle;
        public Action onRight;

        public MessageBoxDataModel(string message, string leftButtonTitle, Action onLeft, string rightButtonTitle, Action onRight)
        {
            this.message = message;
            this.leftButtonTitle = leftButtonTitle;
            this.onLeft = onLeft;
            this.rightButtonTitle = rightButtonTitle;
            this.onRight = onRight;
        }

        /// <summary>
        /// A box with one OK button.
        /// </summary>
        public MessageBoxDataModel(string message, Action onOk) : this(message, null, onOk, null, null)
        {
        }
    }
}
