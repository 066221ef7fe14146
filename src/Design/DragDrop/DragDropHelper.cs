/*
 * Classifies a dragged data field by its type to choose a placeholder drag control and the command
 * that binds it. The type comes from a fresh data context that resolves the field's source and
 * member. Several fields become a table. Image types or byte arrays map to a picture box. In the
 * bind command, bool maps to a check box and everything else to a label.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
#pragma warning disable 1591

namespace DevExpress.XtraReports.Design.DragDrop
{
    static class DragDropHelper
    {
        public static bool IsPictureBoxAssociatedType(Type type)
        {
            return DataContext.IsImageType(type) || typeof(byte[]).Equals(type);
        }
        public static XRControl CreateFakeDragControl(IDesignerHost host, DataInfo[] dataInfo)
        {
            // Several fields dropped together become one table, without any type lookup.
            if (dataInfo.Length > 1)
                return new XRTable();

            // Expects at least one entry, because indexing an empty array throws.
            Type dataInfoObjectType = GetDataInfoObjectType(host, dataInfo[0]);
            return IsPictureBoxAssociatedType(dataInfoObjectType) ? new XRPictureBox() : new XRControl();
        }
        public static CommandID GetBindFieldCommandID(IDesignerHost host, DataInfo[] dataInfo)
        {
            // Only the first field decides the command.
            Type dataInfoObjectType = GetDataInfoObjectType(host, dataInfo[0]);
            // Bool is checked before image types, so a bool field always binds to a check box.
            if (typeof(bool).Equals(dataInfoObjectType))
                return BandCommands.BindFieldToXRCheckBox;
            if (IsPictureBoxAssociatedType(dataInfoObjectType))
                return BandCommands.BindFieldToXRPictureBox;
            return BandCommands.BindFieldToXRLabel;
        }

        private static Type GetDataInfoObjectType(IDesignerHost host, DataInfo dataInfo)
        {
            var service = host.GetService<IDataContextService>();
            var dataContextOptions = new DataContextOptions(false, true);
            // The cast assumes the service returns a DataContext.
            DataContext context = (DataContext)service.CreateDataContext(dataContextOptions);
            return context.GetPropertyType(dataInfo.Source, dataInfo.Member);
        }
    }
}
