using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NtClass.Controls
{
    /// <summary>
    /// Number box. It is typed freely (digits, one decimal separator, a minus sign when
    /// HabilitarValorNegativo) and its Text is always the number with QuantidadeCasasDecimais
    /// decimals in the current culture, without thousands separators ("1234,50" in pt-BR), so a
    /// Binding to a decimal or int parses it back. Empty text stays empty until the box is left,
    /// then it shows zero.
    /// </summary>
    public class ntTextNumber : MaskedTextBox
    {
        private int casasDecimais;
        private string mascara = "";
        private Color corFundoSemFoco;

        public ntTextNumber()
        {
            AtualizacaoBindings.Acompanhar(this);
        }

        /// <summary>
        /// The text the box held before the current edit, taken when it gets focus; empty before
        /// that (Mono may validate a box whose Enter it never raised).
        /// </summary>
        public string TextAnterior { get; set; } = "";

        public int QuantidadeCasasDecimais
        {
            get { return casasDecimais; }
            set
            {
                casasDecimais = Math.Max(0, value);
                base.Text = Formatar(base.Text);
            }
        }

        public bool HabilitarValorNegativo { get; set; }

        /// <summary>
        /// Font colour of positive and negative values; Color.Empty is the default colour. With
        /// both empty ForeColor is left alone.
        /// </summary>
        public Color CorFontePositivo { get; set; }
        public Color CorFonteNegativo { get; set; }

        /// <summary>
        /// Background colour while the box has focus; Color.Empty leaves BackColor alone.
        /// </summary>
        public Color ColorOnFocus { get; set; }

        /// <summary>
        /// The layout mask the designer writes ("999999999.99"). It is kept only as text: the box
        /// itself has no mask, and the decimals come from QuantidadeCasasDecimais.
        /// </summary>
        public new string Mask
        {
            get { return mascara; }
            set { mascara = value ?? ""; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Formatar(value); }
        }

        /// <summary>
        /// The value of the box; 0 when it is empty or not a number.
        /// </summary>
        public decimal getValor()
        {
            decimal valor;
            return Converter(base.Text, out valor) ? valor : 0m;
        }

        private static bool Converter(string texto, out decimal valor)
        {
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out valor);
        }

        /// <summary>
        /// The text as a number with the set decimals; empty stays empty and text that is not a
        /// number is kept as it is.
        /// </summary>
        private string Formatar(string texto)
        {
            decimal valor;
            if (string.IsNullOrWhiteSpace(texto) || !Converter(texto, out valor)) return texto ?? "";
            return Math.Round(valor, casasDecimais, MidpointRounding.AwayFromZero).ToString("F" + casasDecimais, CultureInfo.CurrentCulture);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;

            e.Handled = true;
            string separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string sinal = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                // Either key types the culture's decimal separator, once.
                string resto = base.Text.Remove(SelectionStart, SelectionLength);
                if (casasDecimais > 0 && !resto.Contains(separador))
                    SelectedText = separador;
            }
            else if (e.KeyChar.ToString() == sinal && HabilitarValorNegativo && SelectionStart == 0
                     && !base.Text.Remove(SelectionStart, SelectionLength).Contains(sinal))
            {
                SelectedText = sinal;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!CorFonteNegativo.IsEmpty || !CorFontePositivo.IsEmpty)
                ForeColor = getValor() < 0 ? CorFonteNegativo : CorFontePositivo;
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            TextAnterior = Text;
            if (!ColorOnFocus.IsEmpty)
            {
                corFundoSemFoco = BackColor;
                BackColor = ColorOnFocus;
            }
            base.OnEnter(e);
        }

        /// <summary>
        /// Leaving the box lays out the value before Validating, where a Binding reads Text.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (!ReadOnly) base.Text = Formatar(string.IsNullOrWhiteSpace(base.Text) ? "0" : base.Text);
            if (!ColorOnFocus.IsEmpty) BackColor = corFundoSemFoco;
            base.OnLeave(e);
        }
    }
}
