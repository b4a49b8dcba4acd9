using MailManager4Act.Config;
using DevExpress.XtraBars.Ribbon;
using MailmergeAddIn;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CALDAVIO.Framework.Classes;
using DevExpress.XtraGrid.Columns;
using Mailmerge4Act.Merge;
using MailManager4Act.Lang;
using MailManager4Act.Logger;
using MailManager4Act.Lic;
using OptinManager.Classes;

namespace OptinManagerWeb.Forms
{
    public partial class SendEmailWizard : RibbonForm
    {
    }
}
