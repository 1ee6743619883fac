/*
 * Runs the Windows Forms message loop on an STA thread, with one Form1 as its window.
 */
namespace BRATEDOR
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 程序入口
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
