// Stand-in for the DevComponents.DotNetBar wizard control, which no registry serves: a small
// Windows Forms wizard with only the members that the label wizard's form uses.
namespace DevComponents.DotNetBar {
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	public enum eStyleBorderType { Solid }

	public enum eStyleTextAlignment { Center }

	public enum eColorSchemePart { PanelText }

	public enum eStyleBackgroundImage { TopLeft }

	/// <summary>Colours, borders and alignment of a wizard part; only the colours and image are drawn.</summary>
	public class WizardStyle {
		public Color BackColor { get; set; }
		public int BackColorGradientAngle { get; set; }
		public Color BorderColor { get; set; }
		public eStyleBorderType BorderTop { get; set; }
		public eStyleBorderType BorderBottom { get; set; }
		public Color BorderTopColor { get; set; }
		public int BorderTopWidth { get; set; }
		public int BorderBottomWidth { get; set; }
		public int BorderLeftWidth { get; set; }
		public int BorderRightWidth { get; set; }
		public eStyleTextAlignment TextAlignment { get; set; }
		public eColorSchemePart TextColorSchemePart { get; set; }
		public Image BackgroundImage { get; set; }
		public eStyleBackgroundImage BackgroundImagePosition { get; set; }
	}

	/// <summary>The wizard's pages; added pages become its child controls.</summary>
	public class WizardPageCollection : List<WizardPage> {
		private readonly Control owner;

		internal WizardPageCollection(Control owner) => this.owner = owner;

		public new void AddRange(IEnumerable<WizardPage> pages) {
			base.AddRange(pages);
			owner.Controls.AddRange(pages.ToArray());
		}
	}

	public class WizardPage : Panel {
		public bool InteriorPage { get; set; } = true;
		public bool AntiAlias { get; set; }
		public DialogResult DialogResult { get; set; }
		public string PageTitle { get; set; }
		public string PageDescription { get; set; }
		public Image PageHeaderImage { get; set; }
		public WizardStyle Style { get; } = new WizardStyle();
	}

	/// <summary>
	/// Shows one page at a time: interior pages under a header with their title, description and
	/// image, the welcome page over the whole area above the footer's buttons.
	/// </summary>
	public class Wizard : Control {
		private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 66 };
		private readonly Label title = new Label { Location = new Point(10, 8), AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
		private readonly Label description = new Label { Location = new Point(24, 30), AutoSize = true };
		private readonly PictureBox image = new PictureBox { Dock = DockStyle.Right, SizeMode = PictureBoxSizeMode.CenterImage };
		private readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 46, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8, 2, 8, 0) };
		private readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button();

		public Wizard() {
			WizardPages = new WizardPageCollection(this);
			header.Controls.AddRange(new Control[] { title, description, image });
			footer.Controls.AddRange(new Control[] { cancel, finish, next, back });
			Controls.AddRange(new Control[] { header, footer });
			back.Click += (s, e) => ShowPage(SelectedPageIndex - 1);
			next.Click += (s, e) => {
				CancelEventArgs args = new CancelEventArgs();
				NextButtonClick?.Invoke(this, args);
				if (!args.Cancel) {
					ShowPage(SelectedPageIndex + 1);
				}
			};
			finish.Click += (s, e) => FinishButtonClick?.Invoke(this, new CancelEventArgs());
			cancel.Click += (s, e) => CancelButtonClick?.Invoke(this, new CancelEventArgs());
		}

		public event CancelEventHandler NextButtonClick;
		public event CancelEventHandler FinishButtonClick;
		public event CancelEventHandler CancelButtonClick;

		public WizardPageCollection WizardPages { get; }
		public int SelectedPageIndex { get; private set; }
		public WizardStyle HeaderStyle { get; } = new WizardStyle();
		public WizardStyle FooterStyle { get; } = new WizardStyle();
		/// <summary>
		/// Only stored: this stub draws no help button, while DotNetBar's wizard shows one when
		/// this is true.
		/// </summary>
		public bool HelpButtonVisible { get; set; }
		public string BackButtonText { get => back.Text; set => back.Text = value; }
		public string NextButtonText { get => next.Text; set => next.Text = value; }
		public string FinishButtonText { get => finish.Text; set => finish.Text = value; }
		public string CancelButtonText { get => cancel.Text; set => cancel.Text = value; }
		public int FinishButtonTabIndex { get => finish.TabIndex; set => finish.TabIndex = value; }
		public Size HeaderImageSize { get => image.Size; set => image.Size = value; }

		protected override void OnCreateControl() {
			base.OnCreateControl();
			header.BackColor = HeaderStyle.BackColor;
			footer.BackColor = FooterStyle.BackColor;
			ShowPage(0);
		}

		private void ShowPage(int index) {
			SelectedPageIndex = index;
			WizardPage page = WizardPages[index];
			foreach (WizardPage other in WizardPages) {
				other.Visible = other == page;
			}
			if (!page.Style.BackColor.IsEmpty) {
				page.BackColor = page.Style.BackColor;
			}
			page.BackgroundImage = page.Style.BackgroundImage;
			page.BackgroundImageLayout = ImageLayout.None;
			header.Visible = page.InteriorPage;
			title.Text = page.PageTitle;
			description.Text = page.PageDescription;
			image.Image = page.PageHeaderImage;
			back.Enabled = index > 0;
			next.Enabled = index < WizardPages.Count - 1;
			finish.Enabled = !next.Enabled;
		}
	}
}
