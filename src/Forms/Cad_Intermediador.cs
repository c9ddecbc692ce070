/*
 * Lets the user search, create, edit and delete intermediary records, and pick one when the form
 * is opened modally. The Pesquisa tab reloads every record from daoIntermediador each time it is
 * selected. Selecting the Manutenção tab copies the grid's selected row into intermediador, and
 * AtualizarTela then fills the fields from it. EditMode controls which fields and buttons are
 * enabled, and hides the search tab while editing. Save or Undo must end editing before Exit is
 * enabled again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JetLojaDAL;
using JetLojaDAL.DAL;
using ntClass.Forms;

namespace FennoTra.Forms
{
    public partial class Cad_Intermediador : NtClass.Forms.ntFormBase
	{
        /// <summary>
        /// Holds the record shown on the form. After the form closes, it holds the row chosen with
        /// Select, or null if the form was closed with Exit.
        /// </summary>
        public Intermediador intermediador = null;

        public Cad_Intermediador()
        {
            InitializeComponent();
        }

        private void Cad_Intermediador_Load(object sender, EventArgs e)
        {
            // With AutoGenerateColumns off, only these two bound columns appear, even though the
            // grid is bound to whole Intermediador objects.
            this.grdIntermediadores.Columns["Codigo"].DataPropertyName = "Id_Intermed";
            this.grdIntermediadores.Columns["Nome"].DataPropertyName = "Nome";
            this.grdIntermediadores.ReadOnly = true;
            this.grdIntermediadores.AutoGenerateColumns = false;
            
            AtualizarTela();
            // Switching to the search tab fires abas_Selected, which loads the grid. In a
            // non-modal form the grid stays empty until the user opens that tab.
            if (this.Modal) this.abas.SelectedTab = this.tabPage2;
        }

        private void AtualizarTela()
        {
            if (this.intermediador == null)
            {
                this.txtCodigo.Text = "";
                this.txtNome.Text = "";
                this.txtCnpj.Text = "";
                this.txtIdentificador.Text = "";
                this.chkResponsavelPgto.Checked = false;
            }
            else
            {
                this.txtCodigo.Text = this.intermediador.Id_Intermed.ToString();
                this.txtNome.Text = this.intermediador.Nome;
                this.txtCnpj.Text = this.intermediador.CNPJ_Intermed;
                this.txtIdentificador.Text = this.intermediador.Id_CadIntTran;
                this.chkResponsavelPgto.Checked = this.intermediador.ResponsavelPgto;
            }
            // Code is never editable. The other fields can be changed only in EditMode.
            this.txtCodigo.Enabled = false;
            this.txtNome.Enabled = this.EditMode;
            this.txtCnpj.Enabled = this.EditMode;
            this.txtIdentificador.Enabled = this.EditMode;
            this.chkResponsavelPgto.Enabled = this.EditMode;

            
            if (this.EditMode)
            {
                // New and Edit have already shown the form tab (and loaded the grid's selected
                // row), so no abas_Selected fires here while the search tab is removed.
                this.abas.SelectedTab = this.tabPage1;
                // Removing the tab stops the user from going to the grid mid-edit, since returning
                // to the form tab would replace intermediador with the grid's row.
                if (this.abas.TabPages.IndexOf(this.tabPage2) >= 0) this.abas.TabPages.Remove(this.tabPage2);
            }
            else
            {
                
                // Add appends the tab, so it comes back after tabPage1.
                if (this.abas.TabPages.IndexOf(this.tabPage2) == -1) this.abas.TabPages.Add(this.tabPage2);
            }

            this.cmdNew.Enabled = !this.EditMode;
            this.cmdEdit.Enabled = !this.EditMode;
            this.cmdDelete.Enabled = !this.EditMode;
            this.cmdSelect.Enabled = !this.EditMode;
            // Select is only offered when a caller is waiting on a modal result.
            this.cmdSelect.Visible = this.Modal;
            this.cmdSave.Enabled = this.EditMode;
            this.cmdUndo.Enabled = this.EditMode;
            this.cmdExit.Enabled = !this.EditMode;
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.abas.SelectedTab = this.tabPage1;
            this.EditMode = true;
            // A null record makes Save pass a null id, so a new record is created.
            this.intermediador = null;
            AtualizarTela();
            this.txtNome.Focus();
            this.txtNome.Select();
            // Set after AtualizarTela, which cleared it, so new records default to checked.
            this.chkResponsavelPgto.Checked = true;
        }
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            this.abas.SelectedTab = this.tabPage1;
            this.EditMode = true;
            AtualizarTela();
            this.txtNome.Focus();
            this.txtNome.Select();
        }
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Switching to the form tab fires abas_Selected, which loads the grid's selected row
            // into intermediador. DoEvents lets that run before the null check.
            if (this.abas.SelectedTab == this.tabPage2)
            {
                this.abas.SelectedTab = this.tabPage1;
                Application.DoEvents();
            }
            if (this.intermediador == null) return;
            if (!ntClass.Forms.Message_Box.SN("Deseja excluir este intermediador ?", "Excluir Intermediador", MessageBoxDefaultButton.Button2)) return;
            daoIntermediador.Excluir(this.intermediador.Id_Intermed);
            this.intermediador = null;
            AtualizarTela();
            // Returning to the search tab reloads the list, so the deleted row disappears.
            this.abas.SelectedTab = this.tabPage2;
        }
        private void abas_Selected(object sender, TabControlEventArgs e)
        {
            if (this.abas.SelectedTab == this.tabPage1)
            {
                // With no selected row, the current record and fields are kept.
                if (this.grdIntermediadores.SelectedRows.Count == 0) return;
                this.intermediador = (Intermediador)this.grdIntermediadores.SelectedRows[0].DataBoundItem;
                AtualizarTela();
            }
            else if (this.abas.SelectedTab == this.tabPage2)
            {
                // Reloaded on every visit, so saves and deletes show up without a manual refresh.
                grdIntermediadores.DataSourceSortable<Intermediador>(daoIntermediador.Listar());
                this.grdIntermediadores.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        private void cmdSelect_Click(object sender, EventArgs e)
        {
            // On the form tab, the record already shown is returned as it is.
            if (this.abas.SelectedTab == this.tabPage2)
                if (this.grdIntermediadores.SelectedRows.Count != 0)
                    this.intermediador = (Intermediador)this.grdIntermediadores.SelectedRows[0].DataBoundItem;
            this.Close();
        }
        private void cmdSave_Click(object sender, EventArgs e)
        {
            int? id = null;
            // A null id creates a record; otherwise the record with this id is updated.
            if (this.intermediador != null) id = this.intermediador.Id_Intermed;
            Intermediador rsIntermediador = daoIntermediador.Salvar(id, this.txtNome.Text, this.txtCnpj.Text,this.txtIdentificador.Text, this.chkResponsavelPgto.Checked);
            // A null result leaves the form in edit mode with the typed values, so the user can
            // retry or undo.
            if (rsIntermediador == null)
            {
                ntClass.Forms.Message_Box.Error("Não foi possível salvar o registro", "Intermediador", false);
                return;
            }
            this.intermediador = rsIntermediador;
            this.EditMode = false;
            AtualizarTela();
        }
        private void cmdUndo_Click(object sender, EventArgs e)
        {
            // intermediador was not changed by editing, so AtualizarTela restores its stored
            // values, or blank fields after New.
            this.EditMode = false;
            AtualizarTela();
        }
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.intermediador = null;
            this.Close();
        }

        private void grdIntermediadores_DoubleClick(object sender, EventArgs e)
        {
            SelecionarRegistro(sender, e);
        }
        private void grdIntermediadores_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SelecionarRegistro(sender, e);
        }

        /// <summary>
        /// A modal form picks the row and closes. Otherwise the row is opened for editing if Edit
        /// is enabled.
        /// </summary>
        private void SelecionarRegistro(object sender, EventArgs e)
        {
            if (this.grdIntermediadores.SelectedRows.Count > 0)
            {
                if (this.cmdSelect.Visible)
                    cmdSelect_Click(sender, e);
                else if (this.cmdEdit.Enabled)
                    cmdEdit_Click(sender, e);
            }
        }
    }
}
