/*
 * Defines a ListView subclass with its own component container and image list.
 */
using System.Windows.Forms;

namespace App.Controls.Lists {
    public class ListViewPanel : ListView {
        private System.ComponentModel.IContainer components;
        private ImageList imageList;
    }
}
