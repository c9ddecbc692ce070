/*
 * Drives the boleto settings form through a full create, save, list and delete cycle, calling its
 * handlers and reading its private fields by name through the Tela helpers. It checks both the
 * form's own list and the Entities database. A random suffix in the description keeps each run's
 * row apart from others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FennoTra.Boleto;
using JetLojaDAL;
using Xunit;
using static FennoTra.Tests.Tela;

namespace FennoTra.Tests
{
    public class BoletoTests
    {
        [Fact]
        public void TelaCriaListaEditaEApagaConfiguracao()
        {
            using (var frm = new frmCfgBoleto())
            {
                frm.Show();
                Chamar(frm, "CmdNew_Click");
                Campo<Control>(frm, "txtDescricao").Text = "Teste boleto " + Guid.NewGuid().ToString("N").Substring(0, 8);
                Campo<Control>(frm, "txtBanco").Text = "341";
                Campo<Control>(frm, "txtCedente").Text = "CEDENTE TESTE";
                Campo<ComboBox>(frm, "cmbCarteiraTipo").SelectedIndex = 1;
                Chamar(frm, "CmdSave_Click");

                var cfg = Campo<clBoletoCFG>(frm, "cfgBoleto");
                Assert.NotEqual(0, cfg.Id_Boleto);
                var lista = Campo<List<clBoletoCFG>>(frm, "ListaBoletosCFG");
                var listada = lista.Single(c => c.Id_Boleto == cfg.Id_Boleto);
                // Combo index 1 is expected to be saved as CarteiraTipo 2, and the bank text "341"
                // as the number 341.
                Assert.Equal(new object[] { 341, "CEDENTE TESTE", 2 }, new object[] { listada.Banco, listada.Cedente, listada.CarteiraTipo });

                Chamar(frm, "CmdDelete_Click");
                // A fresh context reads the database directly, so the check does not rely on the
                // form's cached list.
                using (var ent = new Entities())
                    Assert.False(ent.BoletoCFG.Any(b => b.id_BoletoCFG == cfg.Id_Boleto));
                Assert.DoesNotContain(Campo<List<clBoletoCFG>>(frm, "ListaBoletosCFG"), c => c.Id_Boleto == cfg.Id_Boleto);
            }
        }
    }
}
