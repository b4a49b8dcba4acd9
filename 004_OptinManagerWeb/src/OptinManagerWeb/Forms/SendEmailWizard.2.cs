using MailManager4Act.Config;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using AWAI.Framework.Classes;
using DevExpress.XtraGrid.Columns;
using Mailmerge4Act.Merge;
using MailManager4Act.Lang;

namespace OptinManagerWeb.Forms
{
    public partial class SendEmailWizard : RibbonForm
    {
    }
}
