using System.Drawing;
using System.Threading;

namespace Common.Controls
{
    /// <summary>
    /// One answer of an AdvancedDialog, shown as a button. Choosing it closes the dialog and runs
    /// the callback with this Choice as its argument; the state given to the constructor is in Tag.
    /// </summary>
    public class Choice
    {
        public Choice(string text, WaitCallback callback)
            : this(null, text, null, callback, null)
        {
        }

        public Choice(Image image, string text, WaitCallback callback)
            : this(image, text, null, callback, null)
        {
        }

        public Choice(Image image, string text, string description, WaitCallback callback = null, object state = null)
        {
            this.Image = image;
            this.Text = text;
            this.Description = description;
            this.Callback = callback;
            this.Tag = state;
        }

        /// <summary>The state given to the constructor, for the callback to read.</summary>
        public object Tag { get; set; }

        /// <summary>Image beside the text; may be null.</summary>
        internal Image Image { get; private set; }

        /// <summary>Button text; '&amp;' marks the access key.</summary>
        internal string Text { get; private set; }

        /// <summary>Smaller text under the button text; may be null.</summary>
        internal string Description { get; private set; }

        /// <summary>Run when the choice is made; may be null.</summary>
        internal WaitCallback Callback { get; private set; }

        /// <summary>
        /// Runs the callback on the calling thread.
        /// </summary>
        internal virtual void Run()
        {
            if (this.Callback != null)
            {
                this.Callback(this);
            }
        }
    }
}
