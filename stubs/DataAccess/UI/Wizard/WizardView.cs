/*
 * Stand-in for the data layer's wizard window: it shows one page at a time with Back, Next, Finish
 * and Cancel buttons. Next writes the page's choices into the model and moves to the page that
 * follows, or finishes on the last page; Finish writes the current page's choices and ends the
 * wizard; Back returns to the previous page. A page that refuses its choices shows the error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class WizardView : Form, IWizardView {
		readonly Panel content = new Panel() { Name = "content", Dock = DockStyle.Fill };
		readonly Button buttonPrevious = new Button() { Name = "buttonPrevious", Text = "Back" };
		readonly Button buttonNext = new Button() { Name = "buttonNext", Text = "Next" };
		readonly Button buttonFinish = new Button() { Name = "buttonFinish", Text = "Finish" };
		readonly Button buttonCancel = new Button() { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
		readonly Stack<IWizardPage> history = new Stack<IWizardPage>();
		Func<Type, IWizardPage> createPage;
		public WizardView() {
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { buttonCancel, buttonFinish, buttonNext, buttonPrevious });
			Controls.Add(content);
			Controls.Add(buttons);
			CancelButton = buttonCancel;
			StartPosition = FormStartPosition.CenterParent;
			buttonPrevious.Click += (sender, e) => ShowPage(history.Pop());
			buttonNext.Click += (sender, e) => MoveNext();
			buttonFinish.Click += (sender, e) => Finish();
		}
		public UserLookAndFeel LookAndFeel { get; set; }
		internal IWin32Window OwnerWindow { get; set; }
		public IWizardPage CurrentPage { get; private set; }
		public virtual void ShowError(string error) {
			if(!string.IsNullOrEmpty(error))
				MessageBox.Show(this, error, Text);
		}
		internal bool Run(Type startPage, Func<Type, IWizardPage> createPage) {
			this.createPage = createPage;
			ShowPage(createPage(startPage));
			return ShowDialog(OwnerWindow) == DialogResult.OK;
		}
		void ShowPage(IWizardPage page) {
			content.Controls.Clear();
			page.View.Dock = DockStyle.Fill;
			content.Controls.Add(page.View);
			CurrentPage = page;
			buttonPrevious.Enabled = history.Count > 0;
		}
		bool TryCommit() {
			try {
				CurrentPage.Commit();
				return true;
			}
			catch(Exception e) {
				ShowError(e.Message);
				return false;
			}
		}
		void MoveNext() {
			if(!TryCommit())
				return;
			Type next = CurrentPage.GetNextPageType();
			if(next == null) {
				DialogResult = DialogResult.OK;
				return;
			}
			history.Push(CurrentPage);
			ShowPage(createPage(next));
		}
		void Finish() {
			if(TryCommit())
				DialogResult = DialogResult.OK;
		}
	}
}
