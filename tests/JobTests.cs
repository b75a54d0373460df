namespace AssistenteParaGeracaoDeEtiquetas.Tests {
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using Microsoft.Win32;
	using Xunit;

	/// <summary>One test per job of the wizard, run against the SQL Server, registry and printer stand-ins.</summary>
	public class JobTests {
		private const string Next = "Próximo >";

		/// <summary>
		/// Descriptions of the visible records; filter row 0 is a plain DataGridViewRow, so the
		/// GridEXRow filter leaves it out, and column 2 holds the description.
		/// </summary>
		private static string[] Shown(GridEX grid) => grid.Rows.OfType<GridEXRow>().Where(r => r.Visible).Select(r => (string)r.Cells[2].Value).ToArray();

		/// <summary>
		/// OnKeyDown is protected, so reflection calls it to run the grid's key handling as a real
		/// keystroke would.
		/// </summary>
		private static void Press(GridEX grid, Keys keys) => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(keys) });

		[Fact]
		public void StartListsPrintersAndWritesTheConnectionStringFromTheRegistry() {
			using (WizardDriver wizard = new WizardDriver()) {
				Assert.Contains("Zebra", wizard.Find<ComboBox>("cbImpressora").Items.Cast<string>());
				Assert.Contains("data source=127.0.0.1,14330;initial catalog=Etiquetas;", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
				Assert.Empty(wizard.Messages);
				Assert.True(wizard.Form.Visible);
			}
		}

		[Fact]
		public void StartWithoutTheRegistryValueWarnsAndCloses() {
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\FenteDex\TechPosto", true)) {
				object value = key.GetValue("Local_MDB");
				// The value is removed for this test only; the finally puts it back so the other
				// tests still start normally.
				key.DeleteValue("Local_MDB");
				try {
					using (WizardDriver wizard = new WizardDriver()) {
						Assert.StartsWith("Para que esta aplicação funcione", wizard.Messages.Single());
						Assert.False(wizard.Form.Visible);
					}
				} finally {
					key.SetValue("Local_MDB", value);
				}
			}
		}

		[Fact]
		public void PrinterPageNeedsAPrinterThenFillsTheFooterFromTheCompany() {
			using (WizardDriver wizard = new WizardDriver()) {
				wizard.Click(Next);
				// The first Next leaves the welcome page; this one comes with no printer chosen,
				// so it is refused with a message and page 1 stays shown.
				wizard.Click(Next);
				Assert.Equal(new[] { "Por Favor selecione uma impressora para continuar." }, wizard.Messages);
				Assert.Equal(1, wizard.Page);
				wizard.Find<ComboBox>("cbImpressora").SelectedItem = "Zebra";
				wizard.Click(Next);
				Assert.Equal(2, wizard.Page);
				Assert.Equal("Auto Posto Boa Viagem", wizard.Find<TextBox>("txtRodape").Text);
			}
		}

		[Fact]
		public void GridListsOnlySaleableProductsInSqlServerOrderAndFiltersByDescription() {
			using (WizardDriver wizard = new WizardDriver()) {
				GridEX grid = wizard.ToGrid();
				// Culture-aware, case-insensitive order: accented initials sort with their base
				// letter (Água after Aditivo, Óleo before Pão), and lower-case chiclete falls
				// among the C entries.
				Assert.Equal(new[] { @"Aditivo Radiador C:\Frota", "Água Mineral 500ml", "Balas de Menta", "Cabo USB 1,5m \"Turbo\"", "Café Expresso", "chiclete hortelã", "Óleo Lubrificante 1L", "Pão de Queijo" }, Shown(grid));
				Assert.False(grid.RootTable.Columns["Código"].Visible);
				// Row 0 is the filter row; upper-case QUEIJO still keeps Pão de Queijo because
				// matching ignores case.
				WizardDriver.Type(grid, 0, 2, "QUEIJO");
				Assert.Equal(new[] { "Pão de Queijo" }, Shown(grid));
			}
		}

		[Fact]
		public void GridKeysTickTheCurrentRowAllRowsAndNone() {
			using (WizardDriver wizard = new WizardDriver()) {
				GridEX grid = wizard.ToGrid();
				// Rows[2] is the second record, since row 0 is the filter row.
				grid.CurrentCell = grid.Rows[2].Cells[2];
				Press(grid, Keys.Space);
				Assert.Equal(new[] { grid.Rows[2] }, grid.GetCheckedRows());
				Press(grid, Keys.Control | Keys.T);
				Assert.Equal(8, grid.GetCheckedRows().Length);
				Press(grid, Keys.Control | Keys.U);
				Assert.Empty(grid.GetCheckedRows());
			}
		}

		[Fact]
		public void FinishNeedsATickedQuantityAsksThenPrintsTheEplAndCloses() {
			string path = Environment.GetEnvironmentVariable("ZEBRA_FILE");
			File.Delete(path);
			using (WizardDriver wizard = new WizardDriver()) {
				GridEX grid = wizard.ToGrid();
				// Row 5 gets a quantity but stays unticked, and row 3 is ticked with no quantity,
				// so no ticked row has a quantity above zero.
				WizardDriver.Type(grid, 5, 3, "5");
				((GridEXRow)grid.Rows[3]).IsChecked = true;
				wizard.Click("Concluir");
				Assert.Equal(new[] { "Selecione ao menos um produto com quantidade maior que 0(zero) para continuar." }, wizard.Messages);
				WizardDriver.Type(grid, 1, 3, "2");
				WizardDriver.Type(grid, 4, 3, "1");
				((GridEXRow)grid.Rows[1]).IsChecked = true;
				((GridEXRow)grid.Rows[4]).IsChecked = true;
				// No to the confirmation keeps the form open; the Yes below then prints and closes
				// it.
				wizard.Click("Concluir", DialogResult.No);
				Assert.True(wizard.Form.Visible);
				wizard.Click("Concluir", DialogResult.Yes);
				Assert.Equal("Impressão enviada com sucesso para impressora!", wizard.Messages.Last());
				Assert.True(wizard.Form.IsDisposed);
			}
			string label = "A140,215,0,3,1,1,N,\"AUTO POSTO BOA VIAGEM\"\n";
			// One block per ticked product with a quantity, in grid order, each ending in P and
			// its quantity (2, then 1). Row 3, ticked without a quantity, prints nothing.
			// Backslashes and quotes in descriptions are escaped, and the footer is the company
			// name in upper case.
			string expected = "q812Q1218,20\n"
				+ "\nN\nA140,25,0,4,1,2,N,\"Aditivo Radiador C:\\\\Frota\"\nB140,85,0,E30,2,2,100,B,\"7891112223334\"\nA400,85,0,5,1,2,N,\"R$ 12,50\"\n" + label + "P2,0\n"
				+ "\nN\nA140,25,0,4,1,2,N,\"Cabo USB 1,5m \\\"Turbo\\\"\"\nB140,85,0,E30,2,2,100,B,\"7897654321001\"\nA400,85,0,5,1,2,N,\"R$ 19,90\"\n" + label + "P1,0\n";
			// Polls up to 100 times, 100 ms apart (about ten seconds), since the output file can
			// fill after the form has closed.
			for (int i = 0; i < 100 && !(File.Exists(path) && new FileInfo(path).Length >= expected.Length); i++) {
				Thread.Sleep(100);
			}
			Assert.Equal(expected, File.ReadAllText(path));
		}

		[Fact]
		public void CancelAsksAndClosesOnlyOnYes() {
			using (WizardDriver wizard = new WizardDriver()) {
				wizard.Click("Cancelar", DialogResult.No);
				Assert.Equal(new[] { "Deseja cancelar todo procedimento de impressão de etiquetas?" }, wizard.Messages);
				Assert.True(wizard.Form.Visible);
				wizard.Click("Cancelar", DialogResult.Yes);
				Assert.True(wizard.Form.IsDisposed);
			}
		}

		[Fact]
		public void BackReturnsToThePreviousPagesWithWhatWasTyped() {
			using (WizardDriver wizard = new WizardDriver()) {
				wizard.ToGrid();
				wizard.Find<TextBox>("txtRodape").Text = "Minha Loja";
				wizard.Click("< Voltar");
				Assert.Equal(2, wizard.Page);
				Assert.Equal("Minha Loja", wizard.Find<TextBox>("txtRodape").Text);
				wizard.Click("< Voltar");
				Assert.Equal("Zebra", wizard.Find<ComboBox>("cbImpressora").Text);
			}
		}
	}
}
