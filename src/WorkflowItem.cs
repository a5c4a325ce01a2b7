/*
 * Mutable record for one workflow step: numeric status and order, name and note, an untyped tag, a
 * timeout flag, elapsed time and work time as text.
 */
#region Using Directives

#endregion

namespace ZalteVex.Model
{
    public class WorkflowItem
    {
        /// <summary>
        /// Status is a bare int; no values are defined or checked here.
        /// </summary>
        private int status;
        /// <summary>
        /// Order is only stored; nothing here sorts items by it.
        /// </summary>
        private int order;
        private string name;
        private string note;
        private object tag;
        /// <summary>
        /// Timeout is independent of ElapsedTime; setting one does not change the other.
        /// </summary>
        private bool timeout;
        private double elapsedTime;
        /// <summary>
        /// WorkTime is text while ElapsedTime is a double, and nothing keeps the two in sync.
        /// </summary>
        private string workTime;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public bool Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public double ElapsedTime
        {
            get { return elapsedTime; }
            set { elapsedTime = value; }
        }

        public string WorkTime
        {
            get { return workTime; }
            set { workTime = value; }
        }
    }
}
