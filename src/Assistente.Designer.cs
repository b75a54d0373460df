namespace AssistenteParaGeracaoDeEtiquetas
{
    partial class Assistente
    {
        private global::System.ComponentModel.IContainer components = null;
        private global::DevComponents.DotNetBar.Wizard wizard1;
        private global::DevComponents.DotNetBar.WizardPage wizardPage1;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.Label label3;
        private global::DevComponents.DotNetBar.WizardPage wizardPage2;
        private global::System.Windows.Forms.Label label5;
        private global::System.Windows.Forms.ComboBox cbImpressora;
        private global::DevComponents.DotNetBar.WizardPage wizardPage3;
        private global::DevComponents.DotNetBar.WizardPage wizardPage4;
        private global::Janus.Windows.GridEX.GridEX gridEX1;
        private global::System.Windows.Forms.RadioButton radioButton1;
        private global::System.Windows.Forms.GroupBox groupBox2;
        private global::System.Windows.Forms.Label label4;
        private global::System.Windows.Forms.TextBox txtRodape;
        private global::System.Windows.Forms.GroupBox groupBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::AssistenteParaGeracaoDeEtiquetas.Assistente));
            this.wizard1 = new global::DevComponents.DotNetBar.Wizard();
            this.wizardPage1 = new global::DevComponents.DotNetBar.WizardPage();
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.wizardPage2 = new global::DevComponents.DotNetBar.WizardPage();
            this.label5 = new global::System.Windows.Forms.Label();
            this.cbImpressora = new global::System.Windows.Forms.ComboBox();
            this.wizardPage3 = new global::DevComponents.DotNetBar.WizardPage();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.txtRodape = new global::System.Windows.Forms.TextBox();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.radioButton1 = new global::System.Windows.Forms.RadioButton();
            this.wizardPage4 = new global::DevComponents.DotNetBar.WizardPage();
            this.gridEX1 = new global::Janus.Windows.GridEX.GridEX();
            this.wizard1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.wizardPage4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.gridEX1).BeginInit();
            this.SuspendLayout();
            // wizard1
            this.wizard1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.wizard1.BackButtonText = "< Voltar";
            this.wizard1.CancelButtonText = "Cancelar";
            this.wizard1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.wizard1.FinishButtonTabIndex = 3;
            this.wizard1.FinishButtonText = "Concluir";
            this.wizard1.FooterStyle.BackColor = global::System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BackColorGradientAngle = 90;
            this.wizard1.FooterStyle.BorderBottomWidth = 1;
            this.wizard1.FooterStyle.BorderColor = global::System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderLeftWidth = 1;
            this.wizard1.FooterStyle.BorderRightWidth = 1;
            this.wizard1.FooterStyle.BorderTop = global::DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard1.FooterStyle.BorderTopColor = global::System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderTopWidth = 1;
            this.wizard1.FooterStyle.TextAlignment = global::DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.FooterStyle.TextColorSchemePart = global::DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HeaderImageSize = new global::System.Drawing.Size(48, 48);
            this.wizard1.HeaderStyle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = global::DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = global::System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.TextAlignment = global::DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = global::DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.Location = new global::System.Drawing.Point(-1, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.NextButtonText = "Próximo >";
            this.wizard1.Size = new global::System.Drawing.Size(535, 450);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new global::DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4});
            this.wizard1.NextButtonClick += new global::System.ComponentModel.CancelEventHandler(this.wizard1_NextButtonClick);
            this.wizard1.FinishButtonClick += new global::System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.wizard1.CancelButtonClick += new global::System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
            // wizardPage1
            this.wizardPage1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.Controls.Add(this.label2);
            this.wizardPage1.Controls.Add(this.label3);
            this.wizardPage1.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.wizardPage1.InteriorPage = false;
            this.wizardPage1.Location = new global::System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new global::System.Drawing.Size(535, 404);
            this.wizardPage1.Style.BackColor = global::System.Drawing.Color.White;
            this.wizardPage1.Style.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("resource.BackgroundImage")));
            this.wizardPage1.Style.BackgroundImagePosition = global::DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.wizardPage1.TabIndex = 7;
            // label1
            this.label1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = global::System.Drawing.Color.Transparent;
            this.label1.Font = new global::System.Drawing.Font("Tahoma", 16F);
            this.label1.Location = new global::System.Drawing.Point(210, 18);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(311, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bem-vindo ao assistente de geração de etiquetas";
            // label2
            this.label2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = global::System.Drawing.Color.Transparent;
            this.label2.Location = new global::System.Drawing.Point(210, 100);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(310, 272);
            this.label2.TabIndex = 1;
            this.label2.Text = "Este assistente guiará você atravez do processo de geração de etiquetas.";
            // label3
            this.label3.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = global::System.Drawing.Color.Transparent;
            this.label3.Location = new global::System.Drawing.Point(210, 381);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(180, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Para continuar, clique em Próximo.";
            // wizardPage2
            this.wizardPage2.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.wizardPage2.AntiAlias = false;
            this.wizardPage2.Controls.Add(this.label5);
            this.wizardPage2.Controls.Add(this.cbImpressora);
            this.wizardPage2.Location = new global::System.Drawing.Point(7, 72);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.PageDescription = "Define as configurações da impressora.";
            this.wizardPage2.PageHeaderImage = ((global::System.Drawing.Image)(resources.GetObject("wizardPage2.PageHeaderImage")));
            this.wizardPage2.PageTitle = "Configurações sobre a impressão";
            this.wizardPage2.Size = new global::System.Drawing.Size(521, 320);
            this.wizardPage2.TabIndex = 8;
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(182, 142);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(119, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Selecione a impressora:";
            // cbImpressora
            this.cbImpressora.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImpressora.FormattingEnabled = true;
            this.cbImpressora.Location = new global::System.Drawing.Point(185, 158);
            this.cbImpressora.Name = "cbImpressora";
            this.cbImpressora.Size = new global::System.Drawing.Size(153, 21);
            this.cbImpressora.TabIndex = 1;
            // wizardPage3
            this.wizardPage3.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.wizardPage3.AntiAlias = false;
            this.wizardPage3.Controls.Add(this.groupBox2);
            this.wizardPage3.Controls.Add(this.groupBox1);
            this.wizardPage3.Location = new global::System.Drawing.Point(7, 72);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.PageDescription = "Define o tipo de etiqueta e de saida de dados";
            this.wizardPage3.PageHeaderImage = ((global::System.Drawing.Image)(resources.GetObject("wizardPage3.PageHeaderImage")));
            this.wizardPage3.PageTitle = "Selecione o tipo de etiqueta e de dados.";
            this.wizardPage3.Size = new global::System.Drawing.Size(521, 320);
            this.wizardPage3.TabIndex = 9;
            // groupBox2
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtRodape);
            this.groupBox2.Location = new global::System.Drawing.Point(85, 109);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new global::System.Drawing.Size(354, 123);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Outros";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(12, 43);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(48, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Rodapé:";
            // txtRodape
            this.txtRodape.Location = new global::System.Drawing.Point(15, 59);
            this.txtRodape.Name = "txtRodape";
            this.txtRodape.Size = new global::System.Drawing.Size(297, 20);
            this.txtRodape.TabIndex = 0;
            // groupBox1
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new global::System.Drawing.Point(85, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(354, 100);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Etiquetas";
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new global::System.Drawing.Point(15, 40);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new global::System.Drawing.Size(174, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Etiquetas lacunas por produtos.";
            this.radioButton1.UseVisualStyleBackColor = true;
            // wizardPage4
            this.wizardPage4.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.wizardPage4.AntiAlias = false;
            this.wizardPage4.Controls.Add(this.gridEX1);
            this.wizardPage4.Location = new global::System.Drawing.Point(7, 72);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.PageDescription = "Define os dados de impressão";
            this.wizardPage4.PageHeaderImage = ((global::System.Drawing.Image)(resources.GetObject("wizardPage4.PageHeaderImage")));
            this.wizardPage4.PageTitle = "Selecione os dados para geração";
            this.wizardPage4.Size = new global::System.Drawing.Size(521, 320);
            this.wizardPage4.TabIndex = 10;
            // gridEX1
            this.gridEX1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX1.DefaultFilterRowComparison = global::Janus.Windows.GridEX.FilterConditionOperator.Contains;
            this.gridEX1.FilterMode = global::Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX1.FilterRowButtonStyle = global::Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.gridEX1.FilterRowUpdateMode = global::Janus.Windows.GridEX.FilterRowUpdateMode.CellEditValidating;
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Location = new global::System.Drawing.Point(5, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new global::System.Drawing.Size(511, 320);
            this.gridEX1.TabIndex = 0;
            this.gridEX1.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.SelectSpaceEvents);
            // Assistente
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(533, 450);
            this.ControlBox = false;
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Assistente";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assistente de geração de Etiquetas.";
            this.Load += new global::System.EventHandler(this.Assistente_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.wizardPage4.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
