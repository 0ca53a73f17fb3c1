/*
 * Entry point: enables visual styles, then runs a Bootstrapper with the arguments and disposes of
 * it afterwards.
 */
using System;
using System.Windows.Forms;

namespace SelvoTro.Calmedor
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (var bootstrapper = new Bootstrapper())
                bootstrapper.Run(args);
        }
    }
}
