using System;
using System.Windows.Forms;

namespace FakturySeryjne
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
        }
    }
}
