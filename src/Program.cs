using System;
using System.Windows.Forms;

namespace ConfigReaderWriter
{
    static class Program
    {
        /// <summary>
        /// Startet das Programm mit dem Hauptfenster.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
