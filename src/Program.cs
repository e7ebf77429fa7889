using System;
using System.Windows.Forms;

namespace iDBFShow
{
    static class Program
    {
        /// <summary>
        /// Точка входа: первый аргумент - файл таблицы для открытия
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            if (args.Length > 0) form.FileNameArgs = args[0];
            Application.Run(form);
        }
    }
}
