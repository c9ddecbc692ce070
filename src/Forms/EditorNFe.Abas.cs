/*
 * Binds the billing, information, totals and details tabs of the invoice editor to the fields of
 * nfeAtual, and handles their buttons and grids. The Load_ methods connect model fields to
 * controls through SetBindingControl, so nfeAtual must be set before they run. Click handlers
 * change the model's duplicata, payment and referenced-note collections, directly or through modal
 * dialogs. A double-click on the error grid takes the user to the tab and control for that kind of
 * error. VerificarNFe decides whether the invoice may go to SEFAZ.
 */
using NtClass;
using FennoTra.Class;
using System;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class EditorNFe : NtClass.Forms.ntFormBase
    {
        /// <summary>
        /// Amount fields write to the model only on validation, when focus leaves the box. The
        /// fatura number writes on every property change instead.
        /// </summary>
        private void Load_Cobranca()
        {
            nfeAtual.Pagamento.SetBindingControl(cmbFormaPgto);
            
            nfeAtual.Cobranca.Desconto.SetBindingControl(txtCobrancaDesconto, DataSourceUpdateMode.OnValidation);

            nfeAtual.Cobranca.FaturaValorOriginal.SetBindingControl(txtCobranca_ValorOrigFatura, DataSourceUpdateMode.OnValidation);
            nfeAtual.Cobranca.FaturaDesconto.SetBindingControl(txtCobranca_DescontoFatura, DataSourceUpdateMode.OnValidation);
            nfeAtual.Cobranca.FaturaValorLiquido.SetBindingControl(txtCobranca_ValorLiqFatura, DataSourceUpdateMode.OnValidation);
            nfeAtual.Cobranca.FaturaNumero.SetBindingControl(txtCobrancaFatura, DataSourceUpdateMode.OnPropertyChanged);
            nfeAtual.Cobranca.TotalPagamentos.SetBindingControl(txtCobranca_TotalPago, DataSourceUpdateMode.OnValidation);
            nfeAtual.Cobranca.Troco.SetBindingControl(txtCobranca_Troco, DataSourceUpdateMode.OnValidation);

            // Binding Enabled to Pagamento.Habilitado keeps these four buttons in step with that
            // flag as it changes.
            cmdAddDuplicata.DataBindings.Add("Enabled", nfeAtual.Pagamento, "Habilitado");
            cmdDeleteDuplicata.DataBindings.Add("Enabled", nfeAtual.Pagamento, "Habilitado");
            cmdAddPagamento.DataBindings.Add("Enabled", nfeAtual.Pagamento, "Habilitado");
            cmdDeletePagamento.DataBindings.Add("Enabled", nfeAtual.Pagamento, "Habilitado");
        }

        private void cmdAddDuplicata_Click(object sender, EventArgs e)
        {
            // A duplicata needs a fatura number first, so an empty or whitespace number only
            // returns focus to that box and opens no dialog.
            if (string.IsNullOrWhiteSpace(txtCobrancaFatura.Text))
            {
                txtCobrancaFatura.Focus();
                return;
            }


            // A null duplicata opens the dialog for a new entry. This handler adds nothing itself;
            // any change is left to frmDuplicata, which receives nfeAtual.
            frmDuplicata f = new frmDuplicata(nfeAtual, null);
            f.ShowDialog();
        }

        private void cmdDeleteDuplicata_Click(object sender, EventArgs e)
        {
            if (grdDuplicatas.SelectedRows.Count == 0)
                return;

            // Only the first selected row is used, and the cast expects the grid's rows to be
            // bound to nfeDuplicata objects.
            var dup = (nfeDuplicata)grdDuplicatas.SelectedRows[0].DataBoundItem;

            nfeAtual.Cobranca.Duplicatas.Remove(dup);
        }

        private void grdDuplicatas_DoubleClick(object sender, EventArgs e)
        {
            // Double-click is not covered by the button bindings, so it checks Habilitado itself
            // before allowing an edit.
            if (!nfeAtual.Pagamento.Habilitado)
                return;

            if (grdDuplicatas.SelectedRows.Count == 0)
                return;

            var dup = (nfeDuplicata)grdDuplicatas.SelectedRows[0].DataBoundItem;
            frmDuplicata f = new frmDuplicata(nfeAtual, dup);
            f.ShowDialog();
        }

        private void cmdAddPagamento_Click(object sender, EventArgs e)
        {
            var pgto = new nfePagamento();

            // Prefills the amount still unpaid. For example, TotalNota 150.00 with 100.00 already
            // paid gives Valor 50.00. If payments already cover the total, Valor keeps its
            // default.
            if (nfeAtual.Totais.TotalNota.Value > nfeAtual.Cobranca.TotalPagamentos.Value)
                pgto.Valor = nfeAtual.Totais.TotalNota.Value - nfeAtual.Cobranca.TotalPagamentos.Value;

            frmPagamento f = new frmPagamento(pgto);
            f.ShowDialog();
            // A null result from Salvou counts as cancelled, so nothing is added to Pagamentos.
            pgto = f.Salvou();

            if (pgto != null)
                nfeAtual.Cobranca.Pagamentos.Add(pgto);
        }

        private void cmdDeletePagamento_Click(object sender, EventArgs e)
        {
            if (grdPagamentos.SelectedRows.Count == 0)
                return;

            var pgto = (nfePagamento)grdPagamentos.SelectedRows[0].DataBoundItem;

            nfeAtual.Cobranca.Pagamentos.Remove(pgto);
        }

        private void grdPagamentos_DoubleClick(object sender, EventArgs e)
        {
            if (!nfeAtual.Pagamento.Habilitado)
                return;

            if (grdPagamentos.SelectedRows.Count == 0)
                return;

            var pgto = (nfePagamento)grdPagamentos.SelectedRows[0].DataBoundItem;
            frmPagamento f = new frmPagamento(pgto);
            f.ShowDialog();

            // On save, the original entry is removed and the object returned by the dialog is
            // added. The handler does not rely on the dialog having edited pgto in place.
            var p = f.Salvou();

            if (p != null)
            {
                nfeAtual.Cobranca.Pagamentos.Remove(pgto);
                nfeAtual.Cobranca.Pagamentos.Add(p);
            }
        }

        private void Load_Informações()
        {
            nfeAtual.Informacoes.InformacaoContribuinte.SetBindingControl(txtInformacaoContribuinte, DataSourceUpdateMode.OnValidation);
            nfeAtual.Informacoes.InformacaoFisco.SetBindingControl(txtInformacaoFisco, DataSourceUpdateMode.OnValidation);
        }

        private void cmdAddChaveNFe_Click(object sender, System.EventArgs e)
        {
            // Spaces and dots are stripped so a formatted key is accepted, but exactly 44
            // characters must remain.
            var chave = txtChaveNFeRef.Text.Replace(" ", "").Replace(".", "");

            if (chave.Length != 44)
            {
                ntClass.Forms.Message_Box.Error("Número de chave incorreto", "Erro", false);
                txtChaveNFeRef.SelectAll();
                txtChaveNFeRef.Focus();
                return;
            }

            // The check digit is computed from the first 43 characters and compared, as a string,
            // with the 44th.
            var dv = ntClass.Code.DigitoModulos.Modulo11(chave.Substring(0, 43));

            if (dv != chave.Substring(43, 1))
            {
                ntClass.Forms.Message_Box.Error("Dígito verificador da chave incorreto", "Erro", false);
                txtChaveNFeRef.SelectAll();
                txtChaveNFeRef.Focus();
                return;
            }

            var nr = new nfeNotaRef();
            nr.ChaveNFe.Value = chave;
            nfeAtual.NotaRef.Add(nr);
            // The box is cleared only after the reference is added, so rejected input stays
            // selected for correction.
            txtChaveNFeRef.Text = "";
        }


        private void cmdAddEcfRef_Click(object sender, EventArgs e)
        {
            // Both ECF sequence and COO must be positive before a reference is built.
            if (txtEcfSeq.getValor() <= 0)
            {
                ntClass.Forms.Message_Box.Error("Número de sequencia incorreto", "Erro", false);
                txtEcfSeq.SelectAll();
                txtEcfSeq.Focus();
                return;
            }

            if (txtEcfCOO.getValor() <= 0)
            {
                ntClass.Forms.Message_Box.Error("Número de COO incorreto", "Erro", false);
                txtEcfCOO.SelectAll();
                txtEcfCOO.Focus();
                return;
            }

            var nr = new nfeNotaRef();
            // The int cast drops any fractional part returned by getValor.
            nr.EcfSeq.Value = (int)txtEcfSeq.getValor();
            nr.EcfCOO.Value = (int)txtEcfCOO.getValor();
            nfeAtual.NotaRef.Add(nr);

            txtEcfSeq.Text = "";
            txtEcfCOO.Text = "";
        }
        
        /// <summary>
        /// Key and ECF references are both nfeNotaRef items in the same NotaRef list, so one delete
        /// button serves both.
        /// </summary>
        private void cmdDeleteNotaRef_Click(object sender, EventArgs e)
        {
            if (grdNotaRef.SelectedRows.Count == 0)
                return;

            var nr = (nfeNotaRef)grdNotaRef.SelectedRows[0].DataBoundItem;
            nfeAtual.NotaRef.Remove(nr);
        }

        /// <summary>
        /// Every total commits to the model on validation, not on each keystroke.
        /// </summary>
        public void Load_Totais()
        {
            nfeAtual.Totais.BcIcms.SetBindingControl(txtTotalBcIcms, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Cofins.SetBindingControl(txtTotalCofins, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Descontos.SetBindingControl(txtTotalDescontos, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Despesas.SetBindingControl(txtTotalDespesas, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.FCP.SetBindingControl(txtTotalFcp, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Frete.SetBindingControl(txtTotalFrete, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Icms.SetBindingControl(txtTotalIcms, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Ipi.SetBindingControl(txtTotalIpi, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.IpiDevolvido.SetBindingControl(txtTotalIpiDevolvido, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Pis.SetBindingControl(txtTotalPis, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Produtos.SetBindingControl(txtTotalProdutos, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.Seguro.SetBindingControl(txtTotalSeguro, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.BcIcmsST.SetBindingControl(txtTotalBcIcmsST, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.IcmsST.SetBindingControl(txtTotalIcmsST, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.FcpST.SetBindingControl(txtTotalFcpST, DataSourceUpdateMode.OnValidation);
            nfeAtual.Totais.TotalNota.SetBindingControl(txtTotalNota, DataSourceUpdateMode.OnValidation);
        }


        public void Load_Detalhes()
        {
            grdCartaCorrecao.DataSource = nfeAtual.CartaCorrecao;

            // Cancelling and correction letters are offered only for an emitted invoice.
            if (nfeAtual.Status.Emitida)
            {
                cmdCancelarNFe.Enabled = true;
                cmdAddCartaCorrecao.Enabled = true;
            }
            else
            {
                cmdCancelarNFe.Enabled = false;
                cmdAddCartaCorrecao.Enabled = false;
            }

            // Outside edit mode, every add and delete button on the editor is switched off.
            if (!EditMode)
            {
                cmdAddChaveNFe.Enabled = false;
                cmdAddDuplicata.Enabled = false;
                cmdAddEcfRef.Enabled = false;
                cmdAddItem.Enabled = false;
                cmdImport.Enabled = false;
                cmdOrcamento.Enabled = false;
                cmdAddPagamento.Enabled = false;
                cmdDeleteDuplicata.Enabled = false;
                cmdDeleteItem.Enabled = false;
                cmdDeleteNotaRef.Enabled = false;
                cmdDeletePagamento.Enabled = false;
            }


            nfeAtual.ChaveAcesso.SetBindingControl(txtChaveNFe, DataSourceUpdateMode.OnValidation);
            // The authorization date is copied once as text, not bound, so later changes to the
            // model do not reach this box.
            if(nfeAtual.DataAutorizacao.Value.HasValue) txtDataHoraAutorizacao.Text = nfeAtual.DataAutorizacao.Value.ToString();

            nfeAtual.Cancelamento.IdCancelamento.SetBindingControl(txtChaveCancelamento, DataSourceUpdateMode.OnValidation);
            nfeAtual.Cancelamento.Justificativa.SetBindingControl(txtMotivoCancelamento, DataSourceUpdateMode.OnValidation);

        }

        private void cmdCancelarNFe_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the dialog and cancellation run, so a second click
            // cannot start another one.
            cmdCancelarNFe.Enabled = false;
            frmTexto f = new frmTexto("Justificativa");
            // An existing justification is shown so the user can reuse or change it.
            f.Texto = nfeAtual.Cancelamento.Justificativa.Value;
            f.ShowDialog();

            if (!f.OK)
            {
                cmdCancelarNFe.Enabled = true;
                return;
            }

            // WaitProcess runs CancelarNFe behind a wait message and returns its result. A true
            // result closes the editor.
            if (ntClass.Forms.WaitWindow.WaitProcess<bool>(() => nfeAtual.CancelarNFe(f.Texto), "Aguarde... Cancelando NFe"))
                Close();

            cmdCancelarNFe.Enabled = true;
        }

        private void cmdAddCartaCorrecao_Click(object sender, EventArgs e)
        {
            cmdAddCartaCorrecao.Enabled = false;
            frmTexto f = new frmTexto("Texto");
            f.ShowDialog();

            if (!f.OK)
            {
                cmdAddCartaCorrecao.Enabled = true;
                return;
            }

            // pdf is initialized because the lambda assigns it through out. It is read only after
            // WaitProcess returns.
            string pdf = "";
            if (ntClass.Forms.WaitWindow.WaitProcess<bool>(() => nfeAtual.CartaCorrecaoNFe(f.Texto, out pdf), "Aguarde... Emitindo Carta de Correção"))
            {
                if (!string.IsNullOrWhiteSpace(pdf))
                {
                    // A non-blank path is opened with Process.Start and the program associated
                    // with the file.
                    System.Diagnostics.Process.Start(pdf);
                }

                Close();
            }

            cmdAddCartaCorrecao.Enabled = true;
        }


        private void grdErros_DoubleClick(object sender, EventArgs e)
        {
            if (grdErros.SelectedRows.Count == 0)
                return;

            nfeErro erro = (nfeErro) grdErros.SelectedRows[0].DataBoundItem;
            // The selection is cleared before handling so the same row can be double-clicked again
            // later.
            grdErros.ClearSelection();
            grdErros.Refresh();


            // Cases that return skip the recheck below. FaltaPagamento and the product cases
            // break, so the invoice is checked again after their dialogs close.
            switch (erro.TipoErro)
            {
                case eTipoErro.NaturezaDaOperacao:
                    // Example: Saída, Normal and Interestadual give "Venda de Mercadorias para
                    // fora do Estado". For any other Finalidade the text is not replaced, though
                    // the interstate suffix may still be appended to what is there.
                    if (nfeAtual.Tipo.Value == nfeTipoDoc.Saída)
                    {
                        if (nfeAtual.Finalidade.Value == nfeFinalidade.Normal) txtNaturezaOperacao.Text = "Venda de Mercadorias";
                        else if (nfeAtual.Finalidade.Value == nfeFinalidade.Devolução) txtNaturezaOperacao.Text = "Devolução de Mercadorias ao Fornecedor";
                        if (nfeAtual.DestinoOperacao.Value == nfeDestino.Interestadual) txtNaturezaOperacao.Text += " para fora do Estado";
                    }
                    else
                    {
                        if (nfeAtual.Finalidade.Value == nfeFinalidade.Normal) txtNaturezaOperacao.Text = "Compra de Mercadorias";
                        else if (nfeAtual.Finalidade.Value == nfeFinalidade.Devolução) txtNaturezaOperacao.Text = "Retorno de Mercadorias";
                        if (nfeAtual.DestinoOperacao.Value == nfeDestino.Interestadual) txtNaturezaOperacao.Text += " de fora do Estado";
                    }

                    abas.SelectTab(tabPage1);
                    txtNaturezaOperacao.Focus();
                    txtNaturezaOperacao.SelectAll();
                    return;
                case eTipoErro.FaltaPagamento:
                    abas.SelectTab(tabPage6);
                    // Reuses the add-payment handler, which prefills the unpaid remainder.
                    cmdAddPagamento_Click(sender, e);
                    break;
                case eTipoErro.Duplicatas:
                    abas.SelectTab(tabPage6);
                    txtCobranca_ValorOrigFatura.Focus();
                    return;
                case eTipoErro.SemNcm:
                case eTipoErro.SemCest:
                case eTipoErro.CfopIncompatível:
                case eTipoErro.PisCofins:
                case eTipoErro.Imposto:
                    abas.SelectTab(tabPage1);
                    // The product dialog opens on the item that caused the error, and the grid is
                    // refreshed to show any edits.
                    frmProduto f = new frmProduto(nfeAtual, erro.ItemComErro);
                    f.ShowDialog();
                    grdProdutos.Refresh();
                    break;
                case eTipoErro.ConsumidorFinal:
                    abas.SelectTab(tabPage3);
                    cmbConsumidorFinal.Focus();
                    return;
                case eTipoErro.DataSaída:
                    abas.SelectTab(tabPage1);
                    txtDataEmissao.Focus();
                    return;
                case eTipoErro.EnderecoDestino:
                    abas.SelectTab(tabPage3);
                    ucEnderecoDestinatario.Focus();
                    return;
                case eTipoErro.NotaRef:
                    abas.SelectTab(tabNotasRef);
                    txtChaveNFeRef.Focus();
                    return;
            }

            if (!nfeAtual.Erros.VerificarNFe()) //Verifica se existe mais erros. Se não, abre a análise
                abas.SelectTab(tabDetalhes);
        }

        private void txtDestCpfCnpj_Validated(object sender, EventArgs e)
        {
            // Both values are compared with punctuation and spaces removed, so a reformatted but
            // identical number changes nothing.
            if (NtClass.Code.Util.ChrTran(txtDestCpfCnpj.Text, ".,-/\\ ", "") == NtClass.Code.Util.ChrTran(nfeAtual.Destinatario.CpfCnpj.Value, ".,-/\\ ", ""))
                return;

            nfeAtual.Destinatario.CpfCnpj.Value = txtDestCpfCnpj.Text;

            // A number that is blank once stripped clears the whole recipient.
            if (string.IsNullOrWhiteSpace(NtClass.Code.Util.ChrTran(nfeAtual.Destinatario.CpfCnpj.Value, ".,-/\\ ", "")))
            {
                nfeAtual.Destinatario.Clear();
                return;
            }

            nfeAtual.Destinatario.CpfCnpj_Atualizar();

            // After CpfCnpj_Atualizar, an empty name together with an empty number is reported as
            // invalid. An empty name alone sends the user to the name field on tabPage3.
            if (string.IsNullOrWhiteSpace(nfeAtual.Destinatario.NomeRazao.Value) && string.IsNullOrWhiteSpace(nfeAtual.Destinatario.CpfCnpj.Value))
            {
                ntClass.Forms.Message_Box.Error("Cpf / Cnpj incorreto", "Erro", false);
            }
            else if (string.IsNullOrWhiteSpace(nfeAtual.Destinatario.NomeRazao.Value))
            {
                abas.SelectTab("tabPage3");
                txtDestNomeRazao.Focus();
            }

            // Mask and text are reloaded from the model, which may return the number in a
            // different format.
            txtDestCpfCnpj.Mask = nfeAtual.Destinatario.CpfCnpj.Mascara;
            txtDestCpfCnpj.Text = nfeAtual.Destinatario.CpfCnpj.Value;
        }

        private void txtDestCpfCnpj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                // F11 opens the client search. The chosen client's Id_Cliente is put in the field
                // and run through the Validated handler as if typed.
                var f = new JetLojaDAL.Forms.BuscaClientes("JetLoja NFe: Pesquisa");
                f.ShowDialog();
                if (f.cliente != null)
                {
                    txtDestCpfCnpj.Text = f.cliente.Id_Cliente.ToString();
                    txtDestCpfCnpj_Validated(sender, e);
                    txtDestNomeRazao.Focus();
                }
                // A form shown with ShowDialog is not disposed on close, so it is disposed here.
                f.Dispose();
            }
        }

        private void txtDestNomeRazao_Validated(object sender, EventArgs e)
        {
            abas.SelectedTab.Focus();
            // Moves focus forward in tab order from abas, wrapping around, once the name is
            // validated.
            this.SelectNextControl(abas, true, true, true, true);
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            // A false return from salvarNFeSQL is shown to the user; the form stays open either
            // way.
            if (!FennoTra.Class.DAL.daoVendas.salvarNFeSQL(nfeAtual))
                ntClass.Forms.Message_Box.Error("Falha ao salvar os dados no Banco de Dados.\nVerifique o arquivo de log para mais detalhes", "Erro", false);
        }

        /// <summary>
        /// Returns true when sending may go ahead. If errors are found, it shows the details tab
        /// and either asks the user, with No as the default, or refuses when PodeTentarNaSefaz is
        /// false. With no errors, the grid is rebound to the empty list.
        /// </summary>
        private bool VerificarNFe()
        {
            grdErros.ClearSelection();
            grdErros.Refresh();

            nfeAtual.Erros.VerificarNFe();
            if (nfeAtual.Erros.ListagemErros.Count > 0)
            {
                abas.SelectTab(tabDetalhes);
                grdErros.Refresh();

                if (nfeAtual.Erros.PodeTentarNaSefaz)
                {
                    if (!ntClass.Forms.Message_Box.SN("Foi identificado possíveis erros nesta NF-e. Enviar para a SEFAZ assim mesmo ?", "NF-e com erro", MessageBoxDefaultButton.Button2))
                        return false;
                }
                else
                {
                    ntClass.Forms.Message_Box.Error("Foi identificado erros nesta NF-e. É necessário corrigi-los antes de enviar para a SEFAZ", "Erro", false);
                    return false;
                }
            }
            else
            {
                grdErros.DataSource = nfeAtual.Erros.ListagemErros;
                grdErros.Refresh();
            }

            return true;
        }

    }
}
