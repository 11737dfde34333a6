using System.Drawing;
using System.Threading;

namespace Common.Controls
{
    /// <summary>
    /// A Choice whose callback runs on the thread pool, so the dialog's caller goes on at once.
    /// </summary>
    public class ChoiceAsync : Choice
    {
        public ChoiceAsync(Image image, string text, WaitCallback callback)
            : base(image, text, callback)
        {
        }

        /// <summary>
        /// Queues the callback on the thread pool.
        /// </summary>
        internal override void Run()
        {
            if (this.Callback != null)
            {
                ThreadPool.QueueUserWorkItem(this.Callback, this);
            }
        }
    }
}
