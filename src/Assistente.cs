/*
 * A four-page wizard form that sends product labels straight to a chosen printer. On load it lists
 * printers, reads a database server and catalog from the registry, and rewrites the app config's
 * "DBModel" connection string, so every DBModel opened later uses that server. Moving forward from
 * the printer page fills the footer from the company record, and moving forward from the options
 * page loads eligible products into a checkable grid. On finish, it builds one text job from the
 * checked rows that have a positive quantity and sends it in a single call to
 * RawPrinterHelperZebra.
 */
namespace AssistenteParaGeracaoDeEtiquetas {
	using AssistenteParaGeracaoDeEtiquetas.Model;
	using DevComponents.DotNetBar;
	using Janus.Windows.GridEX;
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	public partial class Assistente : Form {
		public Assistente() {
			InitializeComponent();
		}

		private void wizard1_NextButtonClick(object sender, CancelEventArgs e) {
			// Index 1 is the printer page and index 2 is the options page, so the grid is filled
			// before the last page is shown. The cursor is reset after the branch on every path
			// that does not throw.
			int selectedPageIndex = wizard1.SelectedPageIndex;
			if (selectedPageIndex == 1) {
				if (string.IsNullOrEmpty(cbImpressora.Text)) {
					MessageBox.Show("Por Favor selecione uma impressora para continuar.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.Cancel = true;
				} else {
					Cursor = Cursors.WaitCursor;
					// Any database error is swallowed here, so the footer text is simply left as
					// it was.
					try {
						using (DBModel dBModel = new DBModel()) {
							txtRodape.Text = dBModel.Empresa.AsNoTracking().FirstOrDefault()?.Fantasia;
						}
					} catch { }
				}
			} else if (selectedPageIndex == 2) {
				Cursor = Cursors.WaitCursor;
				using (DBModel dBModel = new DBModel()) {
					gridEX1.DataSource = (from a in dBModel.Produtos.AsNoTracking()
							      where !a.IsCombustivel
							      where !a.IsSomenteDeUsoInterno
							      where !(a.Arquivo_Morto ?? false)
							      where !(a.Serviço ?? false)
							      select new {
								      // Anonymous fields fix the grid's cell order: IsSelector 0,
								      // Código 1, Descrição 2, Quantidade 3. The finish handler
								      // reads cells by these indexes.
								      IsSelector = false,
								      a.Código,
								      a.Descrição,
								      Quantidade = (int?)null
							      }).OrderBy(a => a.Descrição).ToList();
				}
				gridEX1.RetrieveStructure();
				gridEX1.AutoSizeColumns();
				gridEX1.RootTable.Columns["IsSelector"].ActAsSelector = true;
				gridEX1.RootTable.Columns["IsSelector"].Width = 20;
				gridEX1.RootTable.Columns["Código"].Visible = false;
				gridEX1.RootTable.Columns["Descrição"].Caption = "Descrição";
				gridEX1.RootTable.Columns["Descrição"].FilterEditType = FilterEditType.TextBox;
				gridEX1.RootTable.Columns["Quantidade"].BoundMode = ColumnBoundMode.Unbound;
				gridEX1.RootTable.Columns["Quantidade"].Caption = "Quantidade";
				gridEX1.RootTable.Columns["Quantidade"].EditType = EditType.NumericEdit;
				gridEX1.RootTable.Columns["Quantidade"].FilterEditType = FilterEditType.TextBox;
			}
			Cursor = Cursors.Default;
		}

		private void wizard1_CancelButtonClick(object sender, CancelEventArgs e) {
			if (MessageBox.Show("Deseja cancelar todo procedimento de impressão de etiquetas?", "ATENÇÃO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				e.Cancel = true;
			} else {
				Close();
			}
		}

		private void wizard1_FinishButtonClick(object sender, CancelEventArgs e) {
			// A null quantity makes `num > 0` false, so checked rows without a quantity are
			// ignored. For example, one checked row with 0 and another with null still blocks
			// finishing.
			if (!(from a in gridEX1.GetCheckedRows()
			      let num = (int?)a.Cells[3].Value
			      where num > 0
			      select a).Any()) {
				e.Cancel = true;
				MessageBox.Show("Selecione ao menos um produto com quantidade maior que 0(zero) para continuar.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} else if (MessageBox.Show("Deseja confirmar a impressão de etiqueta para os produtos selecionados?", "Impressão de etiqueta.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
				e.Cancel = true;
			} else {
				Cursor = Cursors.WaitCursor;
				IFormatProvider provider = CultureInfo.GetCultureInfo("pt-BR");
				using (DBModel dBModel = new DBModel()) {
					// The header is written once, and each product then appends its own block
					// ending with a P line that carries the row quantity.
					StringBuilder stringBuilder = new StringBuilder("q812Q1218,20\n");
					foreach (GridEXRow item in from a in gridEX1.GetCheckedRows()
								   let num = (int?)a.Cells[3].Value
								   where num > 0
								   select a) {
						string key = (string)item.Cells[1].Value;
						// Rows are looked up again by Código, and a product that is no longer
						// found is skipped without a message.
						Produtos produtos = dBModel.Produtos.Find(key);
						if (produtos != null) {
							stringBuilder.Append("\nN\n");
							stringBuilder.Append("A140,25,0,4,1,2,N,\"" + EscapeEpl(produtos.Descrição) + "\"\n");
							stringBuilder.Append("B140,85,0,E30,2,2,100,B,\"" + produtos.CodigoDeBarra + "\"\n");
							// The price is formatted as currency with the pt-BR culture, whatever
							// culture the machine uses.
							stringBuilder.Append("A400,85,0,5,1,2,N,\"" + string.Format(provider, "{0:C}", produtos.Valor_Venda) + "\"\n");
							stringBuilder.Append("A140,215,0,3,1,1,N,\"" + EscapeEpl(txtRodape.Text.ToUpper()) + "\"\n");
							stringBuilder.Append(string.Format("P{0},0\n", (int)item.Cells[3].Value));
						}
					}
					RawPrinterHelperZebra.SendStringToPrinter(cbImpressora.Text, stringBuilder.ToString());
				}
				Cursor = Cursors.Default;
				MessageBox.Show("Impressão enviada com sucesso para impressora!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
			}
		}

		/// <summary>
		/// Backslashes are doubled first so that the backslashes added before quotes are not
		/// doubled again. For example, a"b becomes a\"b, and a null value stays null.
		/// </summary>
		private static string EscapeEpl(string value) => value?.Replace("\\", "\\\\").Replace("\"", "\\\"");

		private void SelectSpaceEvents(object sender, KeyEventArgs e) {
			if (!(sender is GridEX gridEX)) {
				return;
			}
			switch (e.KeyCode) {
			case Keys.Space:
				// Space toggles the check mark only when the current column is not the first one.
				if (gridEX.Row >= 0 && gridEX.CurrentColumn != null && gridEX.CurrentColumn.Position > 0) {
					gridEX.CurrentRow.IsChecked = !gridEX.CurrentRow.IsChecked;
				}
				break;
			case Keys.T:
				if (e.Control) {
					gridEX.CheckAllRecords();
				}
				break;
			case Keys.U:
				if (e.Control) {
					gridEX.UnCheckAllRecords();
				}
				break;
			}
		}

		/// <summary>
		/// The WOW6432Node key is read first and the native key second. The value is split on '*',
		/// and null is returned when neither key exists.
		/// </summary>
		private static string[] GetStringConnection() => ((string)(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\FenteDex\\TechPosto", "Local_MDB", null) ?? Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\FenteDex\\TechPosto", "Local_MDB", null)))?.Split('*');

		private void UpdateConnectionString(string server, string database) {
			try {
				Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				// The whole Entity Framework string is rebuilt from the server and catalog,
				// replacing whatever the config held.
				configuration.ConnectionStrings.ConnectionStrings["DBModel"].ConnectionString = "metadata = res://*/Model.Model.csdl|res://*/Model.Model.ssdl|res://*/Model.Model.msl;provider=System.Data.SqlClient;provider connection string=\"data source=" + server + ";initial catalog=" + database + ";persist security info=True;user id=sa;password=<password>;MultipleActiveResultSets=True;App=EntityFramework\"";
				configuration.Save();
				// Refreshing the section makes DBModel instances created later in this process
				// read the new value.
				ConfigurationManager.RefreshSection("connectionStrings");
			} catch (Exception) {
				MessageBox.Show("O Arquivo de configuração não foi encontrado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
			}
		}

		private void Assistente_Load(object sender, EventArgs e) {
			foreach (string item in RawPrinterHelperZebra.Devices()) {
				cbImpressora.Items.Add(item);
			}
			string[] stringConnection = GetStringConnection();
			if (stringConnection is null) {
				MessageBox.Show("Para que esta aplicação funcione é necessario ter o TechPosto instalado e configurado nesta estação.", "Assistente para geração de etiquetas.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
			} else {
				// Single needs exactly one segment containing the marker. Split('=')[1] keeps the
				// text between the first and second '=', so "Data Source=SRV" yields "SRV".
				string server = stringConnection.Single(a => a.Contains("Data Source=")).Split('=')[1];
				string database = stringConnection.Single(a => a.Contains("Initial Catalog=")).Split('=')[1];
				UpdateConnectionString(server, database);
			}
		}
	}
}
