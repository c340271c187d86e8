using System;
using System.Windows.Forms;
namespace _3DFunctions
{
    static class Program
    {
        /// <summary>
        /// The main entry point: opens the grapher window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
