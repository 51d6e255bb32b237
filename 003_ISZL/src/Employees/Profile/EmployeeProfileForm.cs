/*
 * A DataFormBase form that declares one date box, one link box and a component container.
 */
using PriteTra.UI;
using Forms;

namespace Employees.Profile
{
    public class EmployeeProfileForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private VCLibDateBox dateBox1;
        private VCLibLinkBox linkBox1;
    }
}
