using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NtClass.Controls
{
    public class ntGrid : DataGridView
    {
        /// <summary>
        /// Shows a copy of the items in a SortableBindingList, so the header click sorts. Each
        /// row's DataBoundItem is the T object itself.
        /// </summary>
        public void DataSourceSortable<T>(IEnumerable<T> lista)
        {
            DataSource = new SortableBindingList<T>(lista.ToList());
        }

        /// <summary>
        /// Shows the list itself, wrapped and not copied: it stays the grid's data source, a
        /// header-click sort reorders it, and rows inserted into it directly appear on Refresh.
        /// </summary>
        public void DataSourceSortableAsync<T>(IList<T> lista)
        {
            DataSource = new SortableBindingList<T>(lista);
        }

        /// <summary>
        /// Repaints. When rows were added to or removed from the bound list behind the grid's back,
        /// the list is reset first so the grid shows them.
        /// </summary>
        public override void Refresh()
        {
            var lista = DataSource as IListaRecarregavel;
            if (lista != null && ((System.Collections.IList)lista).Count != Rows.Count)
                lista.ResetBindings();
            base.Refresh();
        }

        /// <summary>
        /// .NET fills a DefaultCellStyle given without a font or colours from the grid; Mono paints
        /// with it as it is and throws on the null font (a style set in code, as the error grid's).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (DefaultCellStyle.Font == null) DefaultCellStyle.Font = Font;
            if (DefaultCellStyle.ForeColor.IsEmpty) DefaultCellStyle.ForeColor = ForeColor;
            if (DefaultCellStyle.SelectionBackColor.IsEmpty) DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            if (DefaultCellStyle.SelectionForeColor.IsEmpty) DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            base.OnPaint(e);
        }

        /// <summary>
        /// Mono draws a struck-out font without its line (a row marked as cancelled, as in the
        /// import dialog), so the line is drawn over the cell's text here.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.CellStyle.Font == null || !e.CellStyle.Font.Strikeout) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            int y = e.CellBounds.Top + e.CellBounds.Height / 2;
            bool selecionada = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var caneta = new System.Drawing.Pen(selecionada ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
                e.Graphics.DrawLine(caneta, e.CellBounds.Left + 2, y, e.CellBounds.Right - 3, y);
            e.Handled = true;
        }
    }
}
