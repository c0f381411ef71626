using System;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// Information on one task that can be displayed in the taskpicker.
    /// </summary>
    [Serializable]
    [System.Reflection.Obfuscation( Exclude = true, StripAfterObfuscation = false )]
    public class TaskMessage
    {
        /// <summary>
        /// The ListViewItem
        /// </summary>
        [NonSerialized]
        public ListViewItem item = null;
        /// <summary>
        /// A constructor
        /// </summary>
        public TaskMessage()
        {

        }
        /// <summary>
        /// The state of this message.
        /// </summary>
        public MessageState messageState = MessageState.Running;
        /// <summary>
        /// The task
        /// </summary>
        public string task = "";
        /// <summary>
        /// The progress
        /// </summary>
        public string progress = "";
        /// <summary>
        /// The message
        /// </summary>
        public string message = "";
    }
}
