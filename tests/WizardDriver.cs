namespace AssistenteParaGeracaoDeEtiquetas.Tests {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using Janus.Windows.GridEX;

	/// <summary>Shows Assistente as Program.Main does, clicks the wizard's buttons and answers its message boxes.</summary>
	internal sealed class WizardDriver : IDisposable {
		public readonly Assistente Form = new Assistente();
		public readonly List<string> Messages = new List<string>();
		private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
		private readonly Timer timer = new Timer { Interval = 20 };

		public WizardDriver() {
			timer.Tick += (s, e) => {
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList()) {
					Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					box.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
				}
			};
			timer.Start();
			Form.Show();
			Application.DoEvents();
		}

		public int Page => Find<Wizard>("wizard1").SelectedPageIndex;

		public T Find<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

		/// <summary>Clicks the wizard button with this text; message boxes it opens get these answers, then OK.</summary>
		public void Click(string text, params DialogResult[] replies) {
			foreach (DialogResult reply in replies) {
				answers.Enqueue(reply);
			}
			Buttons(Form).First(b => b.Text == text).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Walks to the product page with the Zebra printer picked.</summary>
		public GridEX ToGrid() {
			Click("Próximo >");
			Find<ComboBox>("cbImpressora").SelectedItem = "Zebra";
			Click("Próximo >");
			Click("Próximo >");
			return Find<GridEX>("gridEX1");
		}

		/// <summary>Types the text into a grid cell as its editing box would.</summary>
		public static void Type(GridEX grid, int row, int column, string text) {
			grid.CurrentCell = grid.Rows[row].Cells[column];
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
		}

		private static IEnumerable<Button> Buttons(Control parent) => parent.Controls.OfType<Button>().Concat(parent.Controls.Cast<Control>().SelectMany(Buttons));

		public void Dispose() {
			timer.Dispose();
			Form.Dispose();
		}
	}
}
