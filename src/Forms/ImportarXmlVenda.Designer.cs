namespace FennoTra.Forms
{
    partial class ImportarXmlVenda
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ntLabel1 = new NtClass.Controls.ntLabel();
            this.txtArquivo = new NtClass.Controls.ntText();
            this.cmdArquivo = new NtClass.Controls.ntButton();
            this.cmdImportar = new NtClass.Controls.ntButton();
            this.cmdFechar = new NtClass.Controls.ntButton();
            this.SuspendLayout();
            // 
            // ntLabel1
            // 
            this.ntLabel1.AutoSize = true;
            this.ntLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ntLabel1.Location = new System.Drawing.Point(9, 25);
            this.ntLabel1.Name = "ntLabel1";
            this.ntLabel1.Size = new System.Drawing.Size(80, 14);
            this.ntLabel1.TabIndex = 0;
            this.ntLabel1.Text = "Arquivo XML";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArquivo.Location = new System.Drawing.Point(12, 42);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.ReadOnly = true;
            this.txtArquivo.Size = new System.Drawing.Size(484, 22);
            this.txtArquivo.TabIndex = 1;
            this.txtArquivo.TabStop = false;
            this.txtArquivo.TextAnterior = null;
            // 
            // cmdArquivo
            // 
            this.cmdArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdArquivo.Location = new System.Drawing.Point(502, 41);
            this.cmdArquivo.Name = "cmdArquivo";
            this.cmdArquivo.Size = new System.Drawing.Size(34, 24);
            this.cmdArquivo.TabIndex = 2;
            this.cmdArquivo.Text = "...";
            this.cmdArquivo.UseVisualStyleBackColor = true;
            this.cmdArquivo.Click += new System.EventHandler(this.cmdArquivo_Click);
            // 
            // cmdImportar
            // 
            this.cmdImportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImportar.Location = new System.Drawing.Point(454, 86);
            this.cmdImportar.Name = "cmdImportar";
            this.cmdImportar.Size = new System.Drawing.Size(82, 25);
            this.cmdImportar.TabIndex = 3;
            this.cmdImportar.Text = "Importar";
            this.cmdImportar.UseVisualStyleBackColor = true;
            this.cmdImportar.Click += new System.EventHandler(this.cmdImportar_Click);
            // 
            // cmdFechar
            // 
            this.cmdFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFechar.Location = new System.Drawing.Point(366, 86);
            this.cmdFechar.Name = "cmdFechar";
            this.cmdFechar.Size = new System.Drawing.Size(82, 25);
            this.cmdFechar.TabIndex = 4;
            this.cmdFechar.Text = "Fechar";
            this.cmdFechar.UseVisualStyleBackColor = true;
            this.cmdFechar.Click += new System.EventHandler(this.cmdFechar_Click);
            // 
            // ImportarXmlVenda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 123);
            this.Controls.Add(this.cmdFechar);
            this.Controls.Add(this.cmdImportar);
            this.Controls.Add(this.cmdArquivo);
            this.Controls.Add(this.txtArquivo);
            this.Controls.Add(this.ntLabel1);
            this.EnterProximoCampo = true;
            this.Name = "ImportarXmlVenda";
            this.SempreEditando = true;
            this.Text = "Importar XML Venda";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NtClass.Controls.ntLabel ntLabel1;
        private NtClass.Controls.ntText txtArquivo;
        private NtClass.Controls.ntButton cmdArquivo;
        private NtClass.Controls.ntButton cmdImportar;
        private NtClass.Controls.ntButton cmdFechar;
    }
}
