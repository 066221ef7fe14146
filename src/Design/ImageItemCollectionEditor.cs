/*
 * Collection editor for ImageItem collections that previews the selected image in a zoomable
 * picture box. The editor supplies its own form, panel widths and preview control through its UI
 * settings. The preview refreshes when the selection or an item's ImageSource changes, and its
 * zoom resets when the collection is cleared. New items get an Id unique among the existing ones
 * and an image picked through the ImageSource type editor, which uses the service provider saved
 * by the last EditValue call, so CreateInstance depends on EditValue having run first.
 */
using DevExpress.Utils.Controls;
using DevExpress.Utils.Design;
using DevExpress.Utils.Design.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Serialization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public class ImageItemCollectionEditor : DXCollectionEditorBase {
        class ImageItemCollectionEditorContent : DXCollectionEditorContent {
            protected override int ListBoxPanelDefaultWidth { get { return 265; } }
            protected override int GridPanelDefaultWidth { get { return 315; } }
            protected override int ToolbarGroupIndent { get { return 10; } }
            /// <summary>
            /// Overridden with an empty body, so the base handling of the preview container size is
            /// skipped.
            /// </summary>
            protected override void UpdateParentSize(Size previewContainerSize) { }
        }
        class ImageItemCollectionEditorForm : DXCollectionEditorBaseForm {
            public ImageItemCollectionEditorForm(ImageItemCollectionEditor collectionEditor) : base(collectionEditor) {
                this.ShowAssemblyVersion = false;
                StartPosition = FormStartPosition.CenterParent;
                HelpButton = false;
                Size = new Size(920, 560);
            }
            /// <summary>
            /// The form runs without a property store.
            /// </summary>
            protected override PropertyStore CreatePropertyStore() {
                return null;
            }
            protected override DXCollectionEditorContent CreateContentControl() {
                return new ImageItemCollectionEditorContent();
            }
        }
        /// <summary>
        /// Preview shown next to the collection: a read-only PictureEdit exposed through the
        /// preview and resizable-control interfaces.
        /// </summary>
        class ImageItemCollectionEditorPreviewControl : IDXCollectionEditorPreviewControl, IXtraResizableControl {
            PictureEdit pictureEdit;

            public Control Control { get { return pictureEdit; } }

            Size IXtraResizableControl.MinSize { get { return this.pictureEdit.MinimumSize; } }
            Size IXtraResizableControl.MaxSize { get { return this.pictureEdit.MaximumSize; } }
            bool IXtraResizableControl.IsCaptionVisible { get { return true; } }
            /// <summary>
            /// Size changes of the picture edit are forwarded as the resizable control's Changed
            /// event.
            /// </summary>
            event EventHandler IXtraResizableControl.Changed {
                add { this.pictureEdit.SizeChanged += value; }
                remove { this.pictureEdit.SizeChanged -= value; }
            }

            public ImageItemCollectionEditorPreviewControl() {
                this.pictureEdit = new PictureEdit();
                this.pictureEdit.BackColor = Color.White;
                this.pictureEdit.ForeColor = Color.Black;
                this.pictureEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                this.pictureEdit.Properties.AllowScrollViaMouseDrag = true;
                this.pictureEdit.Properties.AllowZoomOnMouseWheel = Utils.DefaultBoolean.True;
                this.pictureEdit.Properties.ZoomingOperationMode = ZoomingOperationMode.MouseWheel;
                this.pictureEdit.Properties.ShowMenu = false;
                this.pictureEdit.ReadOnly = true;

                InitializeContextButtons();
            }
            private void InitializeContextButtons() {
                // A track bar at the bottom centre of the picture serves as a zoom slider.
                var byMenusContextButton = new Utils.TrackBarContextButton() { AllowUseMiddleValue = true, ShowZoomButtons = false };
                byMenusContextButton.AlignmentOptions.Panel = Utils.ContextItemPanel.Bottom;
                byMenusContextButton.AlignmentOptions.Position = Utils.ContextItemPosition.Center;
                pictureEdit.Properties.ContextButtons.Add(byMenusContextButton);
                pictureEdit.Properties.ContextButtonOptions.BottomPanelColor = Color.FromArgb(128, Color.Gray);
                // Slider and zoom are synced both ways: moving the slider sets ZoomPercent, and
                // zoom changes such as mouse-wheel zooming move the slider.
                pictureEdit.Properties.ContextButtonValueChanged += (s, e) => { if (e.Item is Utils.TrackBarContextButton) pictureEdit.Properties.ZoomPercent = Convert.ToDouble(e.Value); };
                pictureEdit.ZoomPercentChanged += (s, e) => { byMenusContextButton.Value = Convert.ToInt32(pictureEdit.Properties.ZoomPercent); };
            }
            void IDXCollectionEditorPreviewControl.OnCollectionChanged(CollectionChangedEventArgs args) {
                // Clearing only resets zoom to 100 percent; the shown image changes through
                // selection events.
                if (args.Action == CollectionAction.Clear)
                    pictureEdit.Properties.ZoomPercent = 100;
            }
            void IDXCollectionEditorPreviewControl.OnCollectionChanging(CollectionChangingEventArgs args) {
            }
            void IDXCollectionEditorPreviewControl.OnItemChanged(PropertyItemChangedEventArgs args) {
                // Only ImageSource edits refresh the preview; changes to Id or other properties
                // leave it as is.
                if (args.PropertyName == "ImageSource")
                    UpdatePreviewImage(args.Item as ImageItem);
            }
            void IDXCollectionEditorPreviewControl.OnSelectedItemChanged(SelectedItemChangedEventArgs args) {
                UpdatePreviewImage(args.SelectedItem as ImageItem);
            }
            void UpdatePreviewImage(ImageItem imageItem) {
                ImageSource imageSource = imageItem == null ? null : imageItem.ImageSource;
                // A null item, a null source or an empty source clears the picture.
                pictureEdit.EditValue = ImageSource.IsNullOrEmpty(imageSource) ? null : imageSource.ImageInstance;
            }
        }

        /// <summary>
        /// Saved on each EditValue call and used by CreateInstance to open the image source editor.
        /// </summary>
        IServiceProvider serviceProvider;
        protected override bool AllowLiveUpdates { get { return true; } }
        public ImageItemCollectionEditor(Type type) : base(type) {
        }
        protected override UISettings GetCollectionEditorUISettings() {
            var settings = base.GetCollectionEditorUISettings();
            settings.AllowMultiSelect = true;
            settings.PreviewControl = new ImageItemCollectionEditorPreviewControl();
            return settings;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            serviceProvider = provider;
            return base.EditValue(context, provider, value);
        }
        protected override DXCollectionEditorBaseForm CreateCollectionForm() {
            return new ImageItemCollectionEditorForm(this);
        }
        protected override object CreateInstance(Type itemType) {
            // The collection being edited supplies the existing Ids, so a new Id does not collide
            // with them.
            ImageItemCollection imageItemCollection = Context.PropertyDescriptor.GetValue(Context.Instance) as ImageItemCollection;
            if (imageItemCollection != null) {
                string imageId = XRNameCreationService.CreateNameByType(imageItemCollection.Select(item => item.Id), typeof(ImageItem));
                UITypeEditor imageSourceEditor = TypeDescriptor.GetEditor(typeof(ImageSource), typeof(UITypeEditor)) as UITypeEditor;
                // Opens the ImageSource editor with no starting value; if the editor is missing or
                // returns no ImageSource, null is returned instead of an item without an image.
                ImageSource imageSource = imageSourceEditor?.EditValue(serviceProvider, null) as ImageSource;
                return imageSource == null ? null : new ImageItem(imageId, imageSource);
            }
            // Fallback when the edited property value is not an ImageItemCollection.
            return base.CreateInstance(itemType);
        }
        protected override string GetDisplayText(object value) {
            var imageItem = value as ImageItem;
            // Items are listed by Id; values that are not ImageItems use the base text.
            return imageItem == null ? base.GetDisplayText(value) : imageItem.Id;
        }
    }
}
