using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NtClass.Controls
{
    /// <summary>
    /// Mono's simple Binding does not listen to INotifyPropertyChanged, so a model property that
    /// changes after binding never reaches the control. The nt controls listen themselves and
    /// re-read the binding of the property that changed. Off Mono nothing is done.
    /// </summary>
    internal static class AtualizacaoBindings
    {
        private static readonly bool emMono = Type.GetType("Mono.Runtime") != null;

        public static void Acompanhar(Control controle)
        {
            if (!emMono) return;

            var fontes = new List<INotifyPropertyChanged>();
            PropertyChangedEventHandler aoMudar = (origem, e) =>
            {
                foreach (Binding b in controle.DataBindings)
                    if (b.DataSource == origem && (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == b.BindingMemberInfo.BindingField))
                        Ler(controle, b);
            };
            Action desligar = () =>
            {
                foreach (INotifyPropertyChanged f in fontes) f.PropertyChanged -= aoMudar;
                fontes.Clear();
            };

            // Raised for Add, Remove and Clear (and twice for Add on Mono): listen again to the
            // sources of whatever bindings there are now.
            controle.DataBindings.CollectionChanged += (s, e) =>
            {
                desligar();
                foreach (Binding b in controle.DataBindings)
                {
                    var fonte = b.DataSource as INotifyPropertyChanged;
                    if (fonte != null && !fontes.Contains(fonte))
                    {
                        fontes.Add(fonte);
                        fonte.PropertyChanged += aoMudar;
                    }
                }
            };
            controle.Disposed += (s, e) => desligar();
        }

        private static void Ler(Control controle, Binding b)
        {
            if (controle.IsDisposed) return;
            if (controle.InvokeRequired) controle.BeginInvoke((Action)b.ReadValue);
            else b.ReadValue();
        }
    }
}
