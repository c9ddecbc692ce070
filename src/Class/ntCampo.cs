/*
 * Wraps one field's value together with an enabled flag, a mask and a maximum length, and binds
 * them to WinForms controls. Binding writes from a control go through the Value setter. The setter
 * ignores null and unchanged values, then runs the owner's valueChanged callback before raising
 * PropertyChanged, so dependent fields are recalculated before bound controls refresh. Each
 * SetBindingControl overload clears the control's bindings first, so calling it again replaces the
 * earlier binding.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using ntClass;
using NtClass.Controls;
using System;
using System.ComponentModel;

namespace FennoTra.Class
{
    public class ntCampo<T> : INotifyPropertyChanged
    {
        private T value;
        public delegate void atualizar();
        /// <summary>
        /// A plain delegate field, so assigning it with = replaces any earlier callback.
        /// </summary>
        public atualizar valueChanged;
        private ntComboBox comboBoxDoHell;

        public bool Habilitado { get { return habilitado; }
            set 
            {
                // Raising only on a change avoids needless refreshes of bound Enabled properties.
                if (habilitado != value)
                {
                    habilitado = value;
                    RaisePropertyChanged("Habilitado");
                }
            }
        }
        private bool habilitado = true;

        public string Mascara
        {
            get { return mascara; }
            set
            {
                if (mascara != value)
                {
                    mascara = value;
                    RaisePropertyChanged("Mascara");
                }
            }
        }
        private string mascara = "";

        public T Value
        {
            get { return value; }
            set
            {
                // A null is dropped and the old value stays, so a string field keeps its previous
                // text.
                if (value == null) return;
                // An equal value returns early. That is what ends re-entrant Atualizar chains,
                // such as zeroing a base that is already zero.
                if (!EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    this.value = value;
                    if (valueChanged != null) valueChanged();

                    RaisePropertyChanged("Value");
                }
            }
        }

        public ntCampo(T valorIni)
        {
            // Goes through the setter while no callback or listener is attached yet, so
            // construction notifies no one.
            Value = valorIni;
        }
        public int MaxLength { get; set; }

        /// <summary>
        /// With OnValidation, the typed value reaches Value, and its recalculations, when the
        /// control validates.
        /// </summary>
        public void SetBindingControl(ntTextNumber control, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnValidation)
        {
            control.DataBindings.Clear();

            if (Value is decimal || Value is int)
            {
                control.DataBindings.Add("Text", this, "Value", false, updateMode);
                control.DataBindings["Text"].FormattingEnabled = true;
            }
            else
            {
                control.DataBindings.Add("Text", this, "Value", false, updateMode);
                control.DataBindings["Text"].FormattingEnabled = true;
            }

            // Binding Enabled to Habilitado lets Atualizar grey out the control.
            control.DataBindings.Add("Enabled", this, "Habilitado");

        }
        public void SetBindingControl(ntMaskedTextBox control)
        {
            control.DataBindings.Clear();

            if (Value is decimal)
            {
                control.DataBindings.Add("Text", this, "Value", false, DataSourceUpdateMode.OnValidation);
                control.DataBindings["Text"].FormattingEnabled = true;
                // Shows decimals as pt-BR currency, for example 1234.5 as "R$ 1.234,50".
                control.DataBindings["Text"].FormatInfo = CultureInfo.GetCultureInfo("Pt-BR").NumberFormat;
                control.DataBindings["Text"].FormatString = "C";
            }
            else if (Value is int)
            {
                control.DataBindings.Add("Text", this, "Value", false, DataSourceUpdateMode.OnValidation);
                control.DataBindings["Text"].FormattingEnabled = true;
                control.DataBindings["Text"].FormatInfo = CultureInfo.GetCultureInfo("Pt-BR").NumberFormat;
            }
            else
            {
                control.DataBindings.Add("Text", this, "Value", false, DataSourceUpdateMode.OnValidation);
                control.DataBindings["Text"].FormattingEnabled = true;
            }

            control.DataBindings.Add("Mask", this, "Mascara");

            control.DataBindings.Add("Enabled", this, "Habilitado");
        }
        public void SetBindingControl(ntText control, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnValidation)
        {
            control.DataBindings.Clear();

            control.DataBindings.Add("Text", this, "Value", false, updateMode);

            control.DataBindings.Add("Enabled", this, "Habilitado");
            // A MaxLength of 0 leaves the control's own limit in place.
            if (MaxLength > 0) control.MaxLength = MaxLength;
        }
        public void SetBindingControl(ntTextDate control)
        {
            control.DataBindings.Clear();

            // A nullable date that is still null isn't a DateTime here, so only Enabled gets
            // bound.
            if(Value is DateTime) control.DataBindings.Add("Value", this, "Value", false, DataSourceUpdateMode.OnValidation);

            control.DataBindings.Add("Enabled", this, "Habilitado");
        }
        public void SetBindingControl(ntComboBox control)
        {
            // The combo is remembered so that every property change resyncs its selection. A
            // combo bound before lets go of this field, so a rebinding adds no second handler.
            if (comboBoxDoHell != null) comboBoxDoHell.SelectedValueChanged -= control_SelectedValueChanged;
            comboBoxDoHell = control;
            control.DataBindings.Clear();
            // Only enum fields get a list and a value binding; other types get just the Enabled
            // binding.
            if (typeof(T).IsEnum)
            {
                control.DropDownStyle = ComboBoxStyle.DropDownList;
                control.FlatStyle = FlatStyle.Popup;
                control.DataSource = Enum.GetValues(typeof(T));
                control.DataBindings.Add("SelectedValue", this, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
                control.SelectedValueChanged += control_SelectedValueChanged;
                // Removing first keeps a single refresh subscription across repeated bindings.
                PropertyChanged -= comboBoxDoHell_Refresh;
                PropertyChanged += comboBoxDoHell_Refresh;
                // Syncs the selection with the current Value right away.
                comboBoxDoHell_Refresh(new object(), new EventArgs());
            }

            control.DataBindings.Add("Enabled", this, "Habilitado");
        }

        /// <summary>
        /// Writes each of the combo's bindings back, so a new selection reaches Value without
        /// waiting for validation.
        /// </summary>
        private void control_SelectedValueChanged(object sender, EventArgs e)
        {
            if (sender is ntComboBox)
            {
                ntComboBox cbx = (ntComboBox)sender;
                foreach (Binding bind in cbx.DataBindings)
                {
                    bind.WriteValue();
                }
            }
        }
        private void control_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ntComboBox)
            {
                ntComboBox cbx = (ntComboBox)sender;
                foreach (Binding bind in cbx.DataBindings)
                {
                    bind.WriteValue();
                }
            }
        }
        private void comboBoxDoHell_Refresh(object sender, EventArgs e)
        {
            if (comboBoxDoHell == null) return;
            try
            {
                // Runs on every property change, including Habilitado and Mascara, and selects the
                // entry whose text exactly matches Value.
                comboBoxDoHell.SelectedIndex = comboBoxDoHell.FindStringExact(Value.ToString());
            }
            catch (Exception)
            {
                // If the lookup throws, the first entry is selected instead.
                comboBoxDoHell.SelectedIndex = 0;
            }
        }

        public void SetBindingControl(ntCheckBox control)
        {
            control.DataBindings.Clear();

            // A non-bool field gets only the Enabled binding. For a bool, each click writes
            // through at once.
            if (Value is bool)
            {
                control.DataBindings.Add("Checked", this, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
            }

            control.DataBindings.Add("Enabled", this, "Habilitado");
        }

        public void SetBindingControl(NumericUpDown control)
        {
            control.DataBindings.Clear();

            // A non-numeric field leaves this control with no bindings at all, not even Enabled.
            if (Value is decimal || Value is int)
            {
                control.DataBindings.Add("Value", this, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
                control.DataBindings.Add("Enabled", this, "Habilitado");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string prop)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public override string ToString()
        {
            // Forwards to Value, so a field holding null, which is possible for nullable or
            // reference T, has nothing to call ToString on.
            return Value.ToString();
        }
    }

    
}
