/*
 * Stand-in for the embedded web browser control (AxSHDocVw / SHDocVw), a renderer that can't be
 * had here. It shows the text of the page it is given, read-only, and for print and print
 * preview says which command it was asked for which page; it renders and prints nothing.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : TextBox, ISupportInitialize
    {
        private string locationURL;

        public AxWebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Navigate(string url)
        {
            locationURL = url;
            Text = File.ReadAllText(url);
        }

        public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt)
        {
            MessageBox.Show(cmdID + " (" + cmdexecopt + "): " + locationURL, "Web browser stand-in");
        }
    }
}

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_PRINT = 6,
        OLECMDID_PRINTPREVIEW = 7,
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_PROMPTUSER = 1,
    }
}
