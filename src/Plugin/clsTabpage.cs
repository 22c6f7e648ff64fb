/*
 * Hosts one WebBrowser that fills the control and loads the address passed to ChangePage.
 */
using System;
using System.Windows.Forms;

namespace neta
{
    /// <summary>
    /// タブ内に表示するウェブページ
    /// </summary>
    public class clsTabpage : UserControl
    {
        private WebBrowser webBrowser;

        public clsTabpage()
        {
            this.webBrowser = new WebBrowser();
            // Fill docking keeps the browser sized to the whole control as it resizes.
            this.webBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(this.webBrowser);
        }

        public void ChangePage(string name, Uri url)
        {
            this.webBrowser.Navigate(url);          // ページを表示する
        }
    }
}
