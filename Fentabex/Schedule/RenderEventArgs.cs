/*
 * Paint-style arguments for renderer callbacks. RendererEventArgs wraps a Graphics and a clip
 * rectangle. Each subclass adds what one drawing step needs: a day, an item with its bounds and
 * first/last flags, a time-scale unit, or styled text. The text arguments cache their measured
 * size and clear it whenever the font, format or text changes.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Fentabex.Schedule
{
	public class RendererTextEventArgs : RendererEventArgs
	{
		private Font font;
		private TextFormatFlags format;
		private string text;
		private Size textSize;

		public Color BackgroundColor { get; set; }
		public Rectangle Bounds { get; set; }
		public Font Font
		{
			get { return font; }
			set
			{
				font = value;
				textSize = Size.Empty;
			}
		}
		public TextFormatFlags Format
		{
			get { return format; }
			set
			{
				format = value;
				textSize = Size.Empty;
			}
		}
		public string Text
		{
			get { return text; }
			set
			{
				text = value;
				textSize = Size.Empty;
			}
		}
		/// <summary>
		/// Measured lazily with TextRenderer from Text and Font, then cached until a setter resets
		/// it to Size.Empty.
		/// </summary>
		public Size TextSize
		{
			get
			{
				if (textSize.IsEmpty)
				{
					textSize = TextRenderer.MeasureText(Text, Font);
				}
				return textSize;
			}
		}
		public Color TextColor { get; set; }

		private RendererTextEventArgs() { }

		/// <summary>
		/// Copies the graphics and clip from org and sets the defaults: the ScheduleView font, word
		/// breaking with preserved clipping, and the system control-text colour. Bounds and Text
		/// stay unset here.
		/// </summary>
		public RendererTextEventArgs(RendererEventArgs org) : base(org.Graphics, org.ClipRectangle)
		{
			Font = ScheduleView.Instance.Font;
			Format |= TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;
			TextColor = SystemColors.ControlText;
		}

		/// <summary>
		/// The same rectangle serves as both the clip and the layout bounds.
		/// </summary>
		public RendererTextEventArgs(Graphics g, Rectangle bounds, string text)
			: this(new RendererEventArgs(g, bounds))
		{
			Bounds = bounds;
			Text = text;
		}

		public RendererTextEventArgs(RendererEventArgs org, Rectangle bounds, string text, TextFormatFlags flags)
			: this(org)
		{
			Bounds = bounds;
			Text = text;
			// The flags are added to the defaults, not replacing them; for example, passing
			// EndEllipsis keeps WordBreak and PreserveGraphicsClipping set.
			Format |= flags;
		}

		public RendererTextEventArgs(RendererEventArgs org, Rectangle bounds, string text, Color textColor)
			: this(org)
		{
			Bounds = bounds;
			Text = text;
			TextColor = textColor;
		}
	}
	public class RendererDayEventArgs : RendererEventArgs
	{
		public Day Day
		{
			get;
			private set;
		}

		public RendererDayEventArgs(RendererEventArgs org, Day day) : base(org.Graphics, org.ClipRectangle)
		{
			Day = day;
		}
	}
	public class RendererEventArgs : PaintEventArgs
	{
		protected RendererEventArgs()
			: base(null, Rectangle.Empty)
		{
		}

		public RendererEventArgs(Graphics g, Rectangle clipRectangle)
			: base(g, clipRectangle)
		{
		}
	}
	public class RendererItemEventArgs : RendererEventArgs
	{
		public Item Item
		{
			get;
			set;
		}
		public Rectangle Bounds
		{
			get;
			private set;
		}
		public bool IsFirst
		{
			get;
			private set;
		}
		public bool IsLast
		{
			get;
			set;
		}

		internal RendererItemEventArgs(Graphics g, Item item, Rectangle bounds)
			: this(g, item, bounds, false, false)
		{
		}

		/// <summary>
		/// The item bounds also become the clip rectangle; the shorter constructor passes false for
		/// both IsFirst and IsLast.
		/// </summary>
		internal RendererItemEventArgs(Graphics g, Item item, Rectangle bounds, bool isFirst, bool isLast)
			: base(g, bounds)
		{
			Item = item;
			Bounds = bounds;
			IsFirst = isFirst;
			IsLast = isLast;
		}
	}
	public class RendererTimeUnitEventArgs : RendererEventArgs
	{
		public TimeScaleUnit Unit
		{
			get;
			private set;
		}

		public RendererTimeUnitEventArgs(RendererEventArgs org, TimeScaleUnit unit) : base(org.Graphics, org.ClipRectangle)
		{
			Unit = unit;
		}
	}
}
