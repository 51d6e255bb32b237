/*
 * Defines a splash form on DataFormBase whose only field is its component container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Forms.Splash {
    public class SplashForm : global::Forms.DataFormBase {
        private IContainer components;
    }
}
