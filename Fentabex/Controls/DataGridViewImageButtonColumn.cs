/*
 * Button column whose new cells come from a DataGridViewImageButtonCell template, fixed at 35
 * pixels wide and not resizable by the user.
 */
using System.Windows.Forms;

namespace Fentabex.Controls
{
    public class DataGridViewImageButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewImageButtonColumn()
            : base()
        {
            //CellTemplateを作っておく
            this.CellTemplate = new DataGridViewImageButtonCell();
            //ボタンの幅
            this.Width = 35; 
            // リサイズ無効
            this.Resizable = DataGridViewTriState.False;
        }

    }
}
