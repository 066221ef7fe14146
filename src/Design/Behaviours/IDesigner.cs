using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Behaviours {
}
