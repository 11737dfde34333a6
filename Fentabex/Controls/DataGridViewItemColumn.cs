/*
 * Grid column whose cells are DataGridViewItemCell instances, with a CellTemplate setter that
 * checks the template's type.
 */
using System;
using System.Windows.Forms;

namespace Fentabex.Controls
{
    /// <summary>
    /// Column of DataGridViewItemCell; ValueType is taken from the template, so the grid expects
    /// Fentabex.Schedule.Item values.
    /// </summary>
    public class DataGridViewItemColumn : DataGridViewColumn
    {
        public DataGridViewItemColumn()
            : base()
        {
            CellTemplate = new DataGridViewItemCell();
            // The template must be in place first, because ValueType is read from it.
            this.ValueType = this.CellTemplate.ValueType;
        }
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // A template passes when its runtime type is DataGridViewItemCell or one of that
                // class's base types; null also passes.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewItemCell)))
                {
                    throw new InvalidCastException("DataGridViewImageCellではありません。");
                }
                base.CellTemplate = value;
            }
        }
    }
}
