using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace NtClass.Controls
{
    /// <summary>
    /// BindingList that sorts, so a grid bound to it sorts when a column header is clicked.
    /// Sorting reorders the underlying list itself (stable, like OrderBy) and raises
    /// ListChanged with Reset.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>, IListaRecarregavel
    {
        private bool ordenada;
        private PropertyDescriptor propriedadeOrdem;
        private ListSortDirection direcaoOrdem;

        public SortableBindingList()
        {
        }

        /// <summary>
        /// Wraps the given list without copying it: changes made through this object reach the
        /// list, and the list's order is the order shown.
        /// </summary>
        public SortableBindingList(IList<T> lista) : base(lista)
        {
        }

        /// <summary>
        /// Sorts by the named public property of T.
        /// </summary>
        public void Sort(string propertyName, ListSortDirection direction)
        {
            PropertyDescriptor propriedade = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, false);
            ApplySortCore(propriedade, direction);
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return ordenada; } }
        protected override PropertyDescriptor SortPropertyCore { get { return propriedadeOrdem; } }
        protected override ListSortDirection SortDirectionCore { get { return direcaoOrdem; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Comparer<object>.Default puts nulls first and compares through IComparable.
            var itens = direction == ListSortDirection.Ascending
                ? Items.OrderBy(i => prop.GetValue(i), Comparer<object>.Default).ToList()
                : Items.OrderByDescending(i => prop.GetValue(i), Comparer<object>.Default).ToList();

            // Written back into Items directly, so no per-item events are raised.
            for (int i = 0; i < itens.Count; i++)
                Items[i] = itens[i];

            ordenada = true;
            propriedadeOrdem = prop;
            direcaoOrdem = direction;
            // Sorted from inside a ListChanged handler (an Add or Remove still being announced),
            // the Reset waits until that announcement is over: Mono's grid would otherwise rebuild
            // its rows and then apply the Add or Remove once more, and lose step with the list.
            if (avisando > 0) resetPendente = true;
            else OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int avisando;
        private bool resetPendente;

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            avisando++;
            try { base.OnListChanged(e); }
            finally { avisando--; }
            if (avisando == 0 && resetPendente)
            {
                resetPendente = false;
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        protected override void RemoveSortCore()
        {
            ordenada = false;
            propriedadeOrdem = null;
        }
    }

    /// <summary>
    /// Lets ntGrid ask its data source, whatever its T, to announce a full reset.
    /// </summary>
    internal interface IListaRecarregavel
    {
        void ResetBindings();
    }
}
