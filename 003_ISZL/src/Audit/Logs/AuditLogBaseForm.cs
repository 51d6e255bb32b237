/*
 * Extends AccountForm with a component container and a single group box field.
 */
using System.Windows.Forms;
using App.Forms.Account;

namespace Audit.Logs
{
    public class AuditLogBaseForm : AccountForm
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
    }
}
