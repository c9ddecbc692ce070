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
    }
}
