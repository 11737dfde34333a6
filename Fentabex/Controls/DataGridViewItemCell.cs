/*
 * Grid cell holding a schedule Item and drawing it through the schedule view's shared renderer.
 * Null or int values format to null, so a new row, whose default value is the int 0, shows
 * nothing. Painting fills the background, shrinks the area by the cell padding, and then hands the
 * item to the renderer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Fentabex.Schedule;
using Fentabex.Schedule.Render;

namespace Fentabex.Controls
{
    public class DataGridViewItemCell : DataGridViewCell
    {
        public DataGridViewItemCell()
            : base()
        {
        }

        public override Type ValueType
        {
            get
            {
                return typeof(Fentabex.Schedule.Item);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // This int is the placeholder that GetFormattedValue and Paint both treat as an
                // empty cell.
                return 0;
            }
        }

        public override object Clone()
        {
            return (DataGridViewItemCell)base.Clone();
        }

        protected override object GetFormattedValue(object value,
            int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            if (value == null || value.GetType() == typeof(int))
            {
                return null;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        protected override void Paint(
            Graphics g,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle borderStyle,
            DataGridViewPaintParts paintParts)
        {
            // The item is drawn below, so the base paints no content: Mono's base content paint
            // reads the cell's own Style, which is null here, and throws.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value,
                formattedValue, errorText, cellStyle, borderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            var item = value as Item;
            if( item==null ){
                return;
            }

            //描画するセルの座標
            var borderWidth = BorderWidths(borderStyle);
            // The left and top border widths move the origin, and only the right and bottom widths
            // are taken from the size.
            var rect = new Rectangle(
                cellBounds.Left + borderWidth.Left,
                cellBounds.Top + borderWidth.Top,
                cellBounds.Width - borderWidth.Right,
                cellBounds.Height - borderWidth.Bottom);

            Color color;
            //描画するセルの背景色
            if ((cellState & DataGridViewElementStates.Selected)
                == DataGridViewElementStates.Selected
                && (paintParts & DataGridViewPaintParts.SelectionBackground)
                == DataGridViewPaintParts.SelectionBackground)
            {
                color = cellStyle.SelectionBackColor;
            }
            else
            {
                color = cellStyle.BackColor;
            }

            //描画するセルの背景色で塗りつぶす
            if ((paintParts & DataGridViewPaintParts.Background)
                == DataGridViewPaintParts.Background)
            {
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            // The rectangle shrinks by the total horizontal and vertical padding so the item is
            // drawn inside the cell style's padding.
            rect.Offset(cellStyle.Padding.Right, cellStyle.Padding.Top);
            rect.Width -= cellStyle.Padding.Horizontal;
            rect.Height -= cellStyle.Padding.Vertical;

            Renderer r = ScheduleView.Instance.Renderer;
            // Bounds and SearchMode are written onto the Item object itself before rendering, so
            // they remain set on it after painting.
            item.Bounds = rect;
            item.SearchMode = true;
            r.OnDrawItem(new RendererItemEventArgs(g, item, rect));
        }    
    }
}
