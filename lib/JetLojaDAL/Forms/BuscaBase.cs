using System;
using System.Drawing;
using System.Windows.Forms;
using NtClass.Controls;

namespace JetLojaDAL.Forms
{
    /// <summary>
    /// Base das telas de pesquisa (F11): uma caixa de filtro e uma grade. Cada alteração do filtro
    /// refaz a pesquisa; Enter ou duplo clique escolhe a linha atual e fecha; Esc fecha sem escolha.
    /// </summary>
    public abstract class BuscaBase : Form
    {
        /// <summary>Linhas no máximo por pesquisa.</summary>
        protected const int Limite = 200;

        protected readonly ntText txtFiltro = new ntText();
        protected readonly ntGrid grdBusca = new ntGrid();

        protected BuscaBase(string titulo, params string[] colunas)
        {
            Text = titulo;
            Size = new Size(720, 440);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Panel topo = new Panel() { Dock = DockStyle.Top, Height = 34, Width = ClientSize.Width };
            topo.Controls.Add(new Label() { Text = "Pesquisar:", AutoSize = true, Location = new Point(8, 10) });
            txtFiltro.Location = new Point(80, 6);
            txtFiltro.Width = topo.Width - 88;
            txtFiltro.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            topo.Controls.Add(txtFiltro);

            grdBusca.Dock = DockStyle.Fill;
            grdBusca.ReadOnly = true;
            grdBusca.AllowUserToAddRows = false;
            grdBusca.AllowUserToDeleteRows = false;
            grdBusca.AllowUserToResizeRows = false;
            grdBusca.RowHeadersVisible = false;
            grdBusca.MultiSelect = false;
            grdBusca.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdBusca.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string c in colunas)
                grdBusca.Columns.Add(c, c);
            grdBusca.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) EscolherAtual(); };

            // a grade (Fill) antes do painel (Top), para o painel ser posicionado primeiro
            Controls.Add(grdBusca);
            Controls.Add(topo);
        }

        /// <summary>Preenche a grade com Adicionar; o filtro chega aparado e em maiúsculas.</summary>
        protected abstract void Pesquisar(string filtro);

        /// <summary>Guarda o item da linha escolhida no resultado da tela.</summary>
        protected abstract void Escolher(object item);

        /// <summary>Uma linha: o item que Escolher recebe e os valores das colunas.</summary>
        protected void Adicionar(object item, params object[] valores)
        {
            grdBusca.Rows[grdBusca.Rows.Add(valores)].Tag = item;
        }

        /// <summary>Larguras relativas das colunas, na ordem.</summary>
        protected void Pesos(params float[] pesos)
        {
            for (int i = 0; i < pesos.Length; i++)
                grdBusca.Columns[i].FillWeight = pesos[i];
        }

        /// <summary>O filtro como código numérico; -1 se não for um número.</summary>
        protected static int Codigo(string filtro)
        {
            int codigo;
            return int.TryParse(filtro, out codigo) ? codigo : -1;
        }

        protected void EscolherAtual()
        {
            if (grdBusca.CurrentRow == null) return;
            Escolher(grdBusca.CurrentRow.Tag);
            DialogResult = DialogResult.OK;
        }

        private void Atualizar()
        {
            grdBusca.Rows.Clear();
            Pesquisar(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>Como em ntFormBase: só um Dispose explícito solta a tela do dono (não o finalizador do Mono na saída).</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // o filtro inicial (posto no construtor) só é pesquisado aqui, com a tela pronta
            Atualizar();
            txtFiltro.TextChanged += (s, a) => Atualizar();
            txtFiltro.Select();
            txtFiltro.SelectionStart = txtFiltro.Text.Length;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    EscolherAtual();
                    return true;
                case Keys.Escape:
                    Close();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
