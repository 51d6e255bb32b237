/*
 * Extends ListView with in-place edit state and two P/Invoke overloads of the Win32 SendMessage
 * for sending raw messages to the list's window. The edit state is an editing flag, the edit
 * control, and the item and column being edited.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Controls.SortableListView
{
    public class SortableListView2 : ListView
    {
        private System.ComponentModel.Container components;
        private bool isEditing;
        private Control editControl;
        private ListViewItem currentItem;
        private int currentColumn;

        /// <summary>
        /// Both overloads bind to the same user32 SendMessage entry point and differ only in how
        /// wParam and lParam are passed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Ansi)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref int[] lParam);

        private struct ListViewItemInfo
        {
            public IntPtr itemHandle;
            public int columnIndex;
            public int stateFlags;
        }
    }
}
