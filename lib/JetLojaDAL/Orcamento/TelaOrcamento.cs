/*
 * Lists the budgets in the import folder in the BuscaBase grid and sets the chosen one as
 * OrcamentoAtivo on the BaseOrcamento passed in. The folder is read once, and each later search
 * filters that list in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JetLojaDAL.Forms;
using static JetLojaDAL.Orcamento.BaseOrcamento;

namespace JetLojaDAL.Orcamento
{
    /// <summary>
    /// Lista os orçamentos da pasta de importação; o escolhido (Emitir, Enter ou duplo clique)
    /// passa a ser o OrcamentoAtivo e Emitir fica true.
    /// </summary>
    public class TelaOrcamento : BuscaBase
    {
        private readonly BaseOrcamento orc;
        private List<dadosOrcamento> orcamentos;

        /// <summary>true quando um orçamento foi escolhido para emitir.</summary>
        public bool Emitir;

        public TelaOrcamento(BaseOrcamento orc) : base("Orçamentos", "Código", "Cliente", "Total", "Data")
        {
            this.orc = orc;
            Pesos(100, 300, 100, 130);

            Panel rodape = new Panel() { Dock = DockStyle.Bottom, Height = 38 };
            Button cmdEmitir = new Button() { Text = "Emitir", Width = 90, Height = 28, Top = 5, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Left comes from the panel's starting width, and the Right anchor keeps the button at
            // that offset as the form resizes.
            cmdEmitir.Left = rodape.Width - cmdEmitir.Width - 8;
            cmdEmitir.Click += (s, e) => EscolherAtual();
            rodape.Controls.Add(cmdEmitir);
            Controls.Add(rodape);
        }

        protected override void Pesquisar(string filtro)
        {
            // Files added while the screen is open don't appear, since only the first search reads
            // the folder.
            if (orcamentos == null) orcamentos = orc.ListarOrcamentos();
            // A null code or client name counts as empty, so a budget without a client name
            // matches only by its code.
            foreach (dadosOrcamento o in orcamentos.Where(o => (o.Codigo ?? "").ToUpper().Contains(filtro) || (o.Cliente.Nome ?? "").ToUpper().Contains(filtro)))
                Adicionar(o, o.Codigo, o.Cliente.Nome, o.Total.ToString("N2"), o.Data.ToString("dd/MM/yyyy HH:mm"));
        }

        protected override void Escolher(object item)
        {
            orc.OrcamentoAtivo = (dadosOrcamento)item;
            Emitir = true;
        }
    }
}
