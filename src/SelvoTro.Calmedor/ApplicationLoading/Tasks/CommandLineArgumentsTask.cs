/*
 * Copies the raw argument strings from Args into the shared Arguments object, where CatalogsTask
 * reads them as catalog file paths; Args must be set before Run.
 */
using System;
using SelvoTro.Calmedor.CommandArguments;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.ApplicationLoading.Tasks
{
    /// <summary>
    /// Takes the catalog files named on the command line.
    /// </summary>
    internal class CommandLineArgumentsTask : LoaderTaskBase
    {
        private readonly Arguments arguments;

        public CommandLineArgumentsTask(Arguments arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");

            this.arguments = arguments;
        }

        public string[] Args { get; set; }

        public override void Run()
        {
            ReportStatus(Resources.LoaderTask_CommandLine_StatusText);
            // Stored as given, without parsing or checking the files.
            arguments.CatalogFiles = Args;
        }
    }
}
