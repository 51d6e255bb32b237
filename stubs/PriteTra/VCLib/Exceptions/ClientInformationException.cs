// Stand-in for the platform (not in the repository): an error meant to be shown to the user as a message
// with a caption and an icon.
using System;
using PriteTra.Common.UI;
using VCLib.Common;

namespace VCLib.Exceptions
{
    public class ClientInformationException : Exception
    {
        public ClientInformationException(string message, string caption = null, MessageBoxIcon icon = MessageBoxIcon.Error,
            Exception innerException = null, Process process = null)
            : base(message, innerException)
        {
            Caption = caption;
            Icon = icon;
            Process = process;
        }

        public string Caption { get; }
        public MessageBoxIcon Icon { get; }
        public Process Process { get; }
    }
}
