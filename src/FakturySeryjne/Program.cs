using System;
using System.Configuration;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Start zestawienia. Subiekt GT podaje mu otwarte połączenie ADO, magazyn i identyfikator operatora;
    /// tu podaje je plik konfiguracyjny programu (appSettings), także przy ponownym uruchomieniu.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            // The connection only gets its string here and is never opened in this method.
            ADODB.Connection Con = new ADODB.Connection();
            Con.ConnectionString = ConfigurationManager.AppSettings["Polaczenie"];

            // MagId must be present and numeric in appSettings; int.Parse throws before the main
            // form is created.
            Application.Run(new frmMain(Con, int.Parse(ConfigurationManager.AppSettings["MagId"]), ConfigurationManager.AppSettings["Operator"]));
        }
    }
}
