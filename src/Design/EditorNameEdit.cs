/*
 * Drop-down contents for choosing an editor by name from a set of RepositoryItemInfo entries.
 * Start matches the incoming value against the item names. EditValue reports the chosen Name, or
 * an empty string, and End clears the choice. EditorNameTextEdit groups the text-edit entries into
 * one tab per Category, each tab holding a list box. EditorNameImageEdit shows the image-edit
 * entries in a single list box. In both, a list box's ItemSelected event stores the selected
 * entry, if there is one, and then closes the drop-down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTab;
namespace DevExpress.XtraReports.Design {
    abstract class EditorNameEdit : XtraUserControl {
        /// <summary>
        /// Set only in Start; while it is null, CloseEditor does nothing.
        /// </summary>
        IWindowsFormsEditorService editServ;
        protected RepositoryItemInfo editValue;
        protected IEnumerable<RepositoryItemInfo> items;
        /// <summary>
        /// An empty string stands for "no editor chosen", both when Start found no match and after
        /// End.
        /// </summary>
        public object EditValue { get { return (editValue == null) ? string.Empty : editValue.Name; } }
        protected EditorNameEdit() {
            editValue = null;
        }
        public virtual void Start(IWindowsFormsEditorService editServ, object value) {
            this.editServ = editServ;
            // Each subclass constructor must fill items before Start runs. The comparison uses
            // object.Equals on the names, and no match leaves editValue null.
            editValue = items.FirstOrDefault(item => Equals(item.Name, value));
        }
        public void End() {
            editValue = null;
        }
        protected void CloseEditor() {
            if(editServ != null)
                editServ.CloseDropDown();
        }
        /// <summary>
        /// A borderless list box that raises ItemSelected on a click over an item, on Return, and
        /// on Escape. Its items are the RepositoryItemInfo objects themselves, shown by their
        /// DisplayName.
        /// </summary>
        protected class EditorNameListBox : ListBoxControl {
            public event EventHandler ItemSelected;
            public EditorNameListBox(IEnumerable<RepositoryItemInfo> list) {
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                Dock = DockStyle.Fill;
                ShowFocusRect = false;
                // ToArray copies the sequence at once, so a deferred Where query passed in is
                // evaluated here, in order.
                Items.AddRange(list.ToArray());
                CustomItemDisplayText += new CustomItemDisplayTextEventHandler(listBoxControl_CustomItemDisplayText);
            }
            void listBoxControl_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e) {
                e.DisplayText = ((RepositoryItemInfo)e.Item).DisplayName;
            }
            protected override void OnClick(EventArgs e) {
                base.OnClick(e);
                Point position = Cursor.Position;
                Point clientPoint = PointToClient(position);
                // IndexFromPoint returns -1 for a click outside any item, and then no selection is
                // reported.
                int index = IndexFromPoint(clientPoint);
                if(index != -1)
                    RaiseItemSelected(EventArgs.Empty);
            }
            protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e) {
                base.OnPreviewKeyDown(e);
                if(e.KeyCode == Keys.Return) {
                    RaiseItemSelected(EventArgs.Empty);
                }
                else if(e.KeyCode == Keys.Escape) {
                    // Escape clears the selection before raising the event, so handlers find no
                    // selected item, leave editValue as it was, and only close the drop-down.
                    SelectedIndex = -1;
                    RaiseItemSelected(EventArgs.Empty);
                }
            }
            void RaiseItemSelected(EventArgs e) {
                if(ItemSelected != null)
                    ItemSelected(this, e);
            }
        }
    }
    [ToolboxItem(false)]
    class EditorNameTextEdit : EditorNameEdit {
        XtraTabControl tabControl;
        class EditorTabPage : XtraTabPage {
            EditorNameListBox listBoxControl;
            public RepositoryItemInfo SelectedItem {
                get { return listBoxControl.SelectedItem as RepositoryItemInfo; }
                set { listBoxControl.SelectedItem = value; }
            }
            public EditorTabPage(string category, IEnumerable<RepositoryItemInfo> list) {
                Text = category;
                listBoxControl = new EditorNameListBox(list);
                listBoxControl.LookAndFeel.ParentLookAndFeel = TabControlLookAndFeel;
                listBoxControl.PreviewKeyDown += new PreviewKeyDownEventHandler(listBoxControl_PreviewKeyDown);
                listBoxControl.ItemSelected += ListBoxControl_ItemSelected;
                Controls.Add(listBoxControl);
            }
            protected override void OnGotFocus(EventArgs e) {
                listBoxControl.Focus();
            }
            void listBoxControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
                if(e.KeyCode == Keys.Tab) {
                    var shift = (ModifierKeys & Keys.Shift) > 0;
                    var direction = shift ? -1 : 1;
                    // Tab moves to the next page and Shift+Tab to the previous one, wrapping
                    // around at the ends. Adding Count keeps the operand non-negative. With 3
                    // pages, Shift+Tab on page 0 gives (0 - 1 + 3) % 3 = 2, and Tab on page 2
                    // gives (2 + 1 + 3) % 3 = 0.
                    TabControl.SelectedTabPageIndex = (TabControl.SelectedTabPageIndex + direction + TabControl.TabPages.Count) % TabControl.TabPages.Count;
                }
            }
            /// <summary>
            /// Re-raises the event with the page as sender, so the owner can read this page's
            /// SelectedItem.
            /// </summary>
            void ListBoxControl_ItemSelected(object sender, EventArgs e) {
                if(ItemSelected != null)
                    ItemSelected(this, e);
            }
            public event EventHandler ItemSelected;
            internal int HeaderWidth {
                get {
                    // The page's header width in the tab control's current layout, plus 4 pixels
                    // of margin.
                    return ViewInfo.HeaderInfo.AllPages[this].Bounds.Width + 4;
                }
            }
        }
        public EditorNameTextEdit() {
            items = EditingFieldExtensionsWin.Instance.GetTextEditInfos();
            tabControl = new XtraTabControl() { Dock = DockStyle.Fill, HeaderButtonsShowMode = TabButtonShowMode.Never };
            // Distinct keeps the order in which categories first appear, so the tabs follow the
            // order of the items.
            IEnumerable<string> categories = items.Select(item => item.Category).Distinct();
            List<EditorTabPage> pages = new List<EditorTabPage>();
            foreach(string category in categories) {
                IEnumerable<RepositoryItemInfo> itemsInCategory = items.Where(item => item.Category == category);
                EditorTabPage page = new EditorTabPage(category, itemsInCategory);
                page.ItemSelected += new EventHandler(tabPage_ItemSelected);
                pages.Add(page);
            }
            tabControl.TabPages.AddRange(pages.ToArray());
            tabControl.LookAndFeel.ParentLookAndFeel = LookAndFeel;
            tabControl.GotFocus += new EventHandler(tabControl_GotFocus);
            Controls.Add(tabControl);
            // The minimum width is the sum of the tab header widths plus 1, so every header fits;
            // for headers 60 and 80 wide, that gives 141. The tab control's own width is used if
            // it is larger.
            var minWidth = 1;
            foreach(EditorTabPage page in tabControl.TabPages)
                minWidth += page.HeaderWidth;
            MinimumSize = new Size(Math.Max(tabControl.Width, minWidth), 0);
        }
        public override void Start(IWindowsFormsEditorService editServ, object value) {
            base.Start(editServ, value);
            if(editValue != null) {
                // Picks the tab whose Text equals the current item's Category. If none matches,
                // this gives null, and the list selection is skipped.
                tabControl.SelectedTabPage = tabControl.TabPages.FirstOrDefault(item => item.Text == editValue.Category);
                if(tabControl.SelectedTabPage != null)
                    ((EditorTabPage)tabControl.SelectedTabPage).SelectedItem = editValue;
            }
        }
        void tabControl_GotFocus(object sender, EventArgs e) {
            // Passes focus to the selected page, whose OnGotFocus then focuses its list box.
            tabControl.SelectedTabPage.Focus();
        }
        void tabPage_ItemSelected(object sender, EventArgs e) {
            EditorTabPage page = sender as EditorTabPage;
            if(page != null && page.SelectedItem != null)
                editValue = page.SelectedItem;
            // The drop-down closes even when nothing is selected, for example after Escape.
            CloseEditor();
        }
    }
    [ToolboxItem(false)]
    class EditorNameImageEdit : EditorNameEdit {
        EditorNameListBox listBox;
        public EditorNameImageEdit() {
            items = EditingFieldExtensionsWin.Instance.GetImageEditInfos();
            listBox = new EditorNameListBox(items);
            listBox.LookAndFeel.ParentLookAndFeel = LookAndFeel;
            listBox.ItemSelected += ListBox_ItemSelected;
            Controls.Add(listBox);
        }
        private void ListBox_ItemSelected(object sender, EventArgs e) {
            // A click, Return or Escape with no selected item leaves editValue unchanged.
            RepositoryItemInfo info = listBox.SelectedItem as RepositoryItemInfo;
            if(info != null)
                editValue = info;
            CloseEditor();
        }
    }
}
