/*
 * Computes the pixel geometry of a calendar control that shows several months in a grid. CalcSize
 * measures the fonts to fix one uniform day cell size and one calendar size. Layout then uses
 * those sizes and the view's client area to decide how many months fit, creates a CalendarMonth
 * for each, and gives every month its title, weekday-header and day-cell bounds, plus the two
 * navigation buttons. CalcSize must run before Layout, because Layout reads the sizes it sets.
 * Layout remembers the last grid dimensions and start date and skips all work when they have not
 * changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fentabex.Calendar
{
    class CalendarLayouter
    {
        private MonthView view;

        /// <summary>
        /// Column and row counts from the previous Layout. They start at 0 and Layout never
        /// computes less than 1, so the first Layout always rebuilds.
        /// </summary>
        private int lastCalendarsX;

        private int lastCalendarsY;

        UISetting UISetting
        {
            get
            {
                return this.view.UISetting;
            }
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        internal int MonthNameHeight { get; private set; }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        internal int DayNameHeight { get; private set; }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        internal Size DaySize { get; private set; }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        internal Size CalendarSize { get; private set; }

        internal Rectangle[] MonthNameBounds { get; set; }

        internal Rectangle BackwardButtonBounds { get; private set; }

        internal Rectangle ForwardButtonBounds { get; private set; }

        /// <summary>
        /// Number of columns from the last layout, or 0 before the first one.
        /// </summary>
        internal int LastCalendarX
        {
            get
            {
                return this.lastCalendarsX;
            }
        }

        /// <summary>
        /// Start date from the previous Layout, compared together with the grid counts to detect an
        /// unchanged layout.
        /// </summary>
        private DateTime lastViewStart = DateTime.MinValue;

        internal CalendarLayouter( MonthView view )
        {
            this.view = view;
        }

        /// <summary>
        /// Seven consecutive days starting at viewStart cover every weekday once, so their names
        /// are enough to find the widest header.
        /// </summary>
        internal void CalcSize( DateTime viewStart )
        {
            // The font height is calculated based on this character.
            this.MonthNameHeight = TextRenderer.MeasureText( "W", this.UISetting.FontMonthName ).Height;
            this.DayNameHeight = TextRenderer.MeasureText( "W", this.UISetting.FontDayName ).Height;

            // Calc the max width of days of week column and 1-31 date cell.
            int maxDayNameWidth = 0;

            string[] dayNames = new string[ 7 ];

            for ( int i = 0; i < 7; i++ )
            {
                dayNames[ i ] = this.view.GetDayName( viewStart.AddDays( i ) );
                maxDayNameWidth =
                    Math.Max(
                        TextRenderer.MeasureText( dayNames[ i ], this.UISetting.FontDayName ).Width,
                        maxDayNameWidth );
            }

            int maxHeigt = 0;
            for ( int i = 1; i <= 31; i++ )
            {
                Size size = TextRenderer.MeasureText( i.ToString(), this.UISetting.FontDay );
                // The column width is the maximum over both the weekday names and the numbers
                // 1–31, so one cell width fits the header text and the date text.
                maxDayNameWidth = Math.Max( size.Width, maxDayNameWidth );
                maxHeigt = Math.Max( size.Height, maxHeigt );
            }

            // Add item padding.
            maxDayNameWidth += this.UISetting.ItemPadding.Horizontal;
            // For example, if the widest text is 20 px and the horizontal padding is 4,
            // DaySize.Width is 24 and CalendarSize.Width is 168.
            maxHeigt += this.UISetting.ItemPadding.Vertical;

            this.DaySize =
                new Size(
                    maxDayNameWidth,
                    maxHeigt );

            // The height is one title row, one weekday row and six week rows of day cells.
            this.CalendarSize =
                new Size(
                    maxDayNameWidth * 7,
                    this.MonthNameHeight + this.DayNameHeight + maxHeigt * 6 );
        }


        // Always show the supplied 42 days ( 7 (week) * 6 ).
        internal bool Layout( DateTime viewStart )
        {
            // How many calendars can be shown horizontally.
            int calendarsX =
                (int)Math.Max(
                    Math.Floor(
                        this.view.ClientSize.Width / (double)( this.CalendarSize.Width + this.UISetting.CalendarMargin ) ),
                    1 );

            // How many calendars can be shown vertically.
            int calendarsY =
                (int)Math.Max(
                    Math.Floor(
                        this.view.ClientSize.Height / (double)( this.CalendarSize.Height + this.UISetting.CalendarMargin ) ),
                    1 );

            // The counts above divide the client size by calendar size plus margin, rounding down
            // with a minimum of 1. For example, width 500 with calendar width 168 and margin 10
            // gives floor(2.8) = 2 columns. When the counts and start date match the previous
            // call, false is returned and nothing is rebuilt.
            if ( this.lastCalendarsX == calendarsX &&
                this.lastCalendarsY == calendarsY &&
                this.lastViewStart == viewStart )
            {
                return false;
            }

            // Save current values.
            this.lastViewStart = viewStart;
            this.lastCalendarsX = calendarsX;
            this.lastCalendarsY = calendarsY;

            int startX = 0;
            int startY = 0;

            int currentX = startX;
            int currentY = startY;

            int monthCount = calendarsX * calendarsY;

            // The Months array is replaced on each rebuild. Month i shows the view's own ViewStart
            // plus i months, placed row by row.
            this.view.Months = new CalendarMonth[ monthCount ];

            this.MonthNameBounds = new Rectangle[ this.view.Months.Length ];

            for ( int i = 0; i < this.view.Months.Length; i++ )
            {
                this.view.Months[ i ] = new CalendarMonth( this.view, this.view.ViewStart.AddMonths( i ) );

                SetCalendarLocation( this.view.Months[ i ], new Point( currentX, currentY ) );

                currentX += (int)this.UISetting.CalendarMargin + this.CalendarSize.Width;

                // The position wraps to a new row after every calendarsX months. With 2 columns,
                // it wraps after i = 1, i = 3 and so on.
                if ( ( i + 1 ) % calendarsX == 0 )
                {
                    currentX = startX;
                    currentY += (int)this.UISetting.CalendarMargin + this.CalendarSize.Height;
                }


                // This reads the month's MonthNameBounds, so it must follow SetCalendarLocation.
                // The title is centred horizontally; text wider than the bounds gives a negative
                // offset.
                int textWidth = TextRenderer.MeasureText( this.view.Months[ i ].FirstDay.ToString( this.UISetting.MonthTitleFormat ), this.UISetting.FontMonthName ).Width;
                Rectangle bounds = this.view.Months[ i ].MonthNameBounds;
                this.MonthNameBounds[ i ] = new Rectangle( bounds.X + ( bounds.Width - textWidth ) / 2, bounds.Top, textWidth, this.MonthNameHeight );
            }


            // Months[0] always exists because monthCount is at least 1. The navigation buttons sit
            // only on this top-left month.
            var firstDayMonth = this.view.Months[ 0 ];

            int margin = 2;

            // The buttons are squares of MonthNameHeight minus 4, inset 2 px from the title row's
            // left and right corners.
            this.BackwardButtonBounds =
                new Rectangle(
                    firstDayMonth.Bounds.Left + margin,
                    firstDayMonth.Bounds.Top + margin,
                    this.MonthNameHeight - margin * 2,
                    this.MonthNameHeight - margin * 2 );

            this.ForwardButtonBounds =
                new Rectangle(
                    firstDayMonth.Bounds.Right - margin - this.BackwardButtonBounds.Width,
                    firstDayMonth.Bounds.Top + margin,
                    this.BackwardButtonBounds.Width,
                    this.BackwardButtonBounds.Height );



            return true;
        }

        /// <summary>
        /// Places one month at the given point. It fills its title bounds, seven weekday-header
        /// cells and its day cells, all relative to that point.
        /// </summary>
        private void SetCalendarLocation( CalendarMonth month, Point location )
        {
            int startX = location.X;
            int startY = location.Y;

            int currentX = startX;
            int currentY = startY;


            month.Location = location;

            month.MonthNameBounds =
                new Rectangle(
                    location,
                    new Size(
                        month.Size.Width,
                        this.MonthNameHeight
                    )
                );

            month.DayNamesBounds = new Rectangle[ 7 ];

            // The weekday header row sits directly below the month title.
            currentY = location.Y + this.MonthNameHeight;


            for ( int i = 0; i < month.DayNamesBounds.Length; i++ )
            {
                month.DayNamesBounds[ i ] =
                    new Rectangle(
                        currentX,
                        currentY,
                        this.DaySize.Width,
                        this.DayNameHeight );

                currentX += this.DaySize.Width;
            }


            currentX = startX;
            // The day grid starts below both the title and the weekday header.
            currentY = startY + this.MonthNameHeight + this.DayNameHeight;

            for ( int i = 0; i < month.Days.Length; i++ )
            {
                month.Days[ i ].Bounds =
                    new Rectangle(
                        new Point( currentX, currentY ),
                        this.DaySize );

                currentX += this.DaySize.Width;

                // The position wraps after every 7 cells, so 42 days make 6 rows of DaySize.Height
                // each.
                if ( ( i + 1 ) % 7 == 0 )
                {
                    currentX = startX;
                    currentY += this.DaySize.Height;
                }

            }
        }
    }
}
