/*
 * Opens the help file in an external viewer process and replaces any viewer it started earlier.
 * DisplayWindow holds a lock while it first closes the previous process and then starts a new one
 * for the help file beside the application. The Exited handler takes the same lock, clears the
 * stored process if it is still the current one, and disposes it. Errors in that handler go to the
 * messages service.
 */
using System;
using System.Diagnostics;
using System.IO;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    class HelpWindowBubble : IBubble
    {
        /// <summary>
        /// Joined to the directory from GetApplicationLocation to build the path that
        /// StartNewProcess checks and opens.
        /// </summary>
        private const string HelpFileName = "Calmedor.chm";
        private Process helpProcess;
        private readonly IMessagesService messagesService;
        private readonly IApplicationService applicationService;
        private bool disposed;
        /// <summary>
        /// Guards helpProcess between DisplayWindow and the Exited handler, which may run on
        /// another thread.
        /// </summary>
        private readonly object synchronizer = new object();

        public HelpWindowBubble(IMessagesService messagesService, IApplicationService applicationService)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");
            if (applicationService == null)
                throw new ArgumentNullException("applicationService");

            this.messagesService = messagesService;
            this.applicationService = applicationService;
        }

        public void DisplayWindow()
        {
            lock (synchronizer)
            {
                // Closing comes before starting, so the earlier viewer is dealt with before its
                // field is overwritten.
                CloseProcessIfRunning();
                StartNewProcess();
            }
        }

        private void CloseProcessIfRunning()
        {
            if (helpProcess == null)
                return;

            if (helpProcess.HasExited)
                return;

            // A true result means a close message reached the main window, and the viewer then
            // exits on its own. False, for example when there is no main window, falls through to
            // Kill.
            if (helpProcess.CloseMainWindow())
                return;

            helpProcess.Kill();
            helpProcess.Dispose();
        }

        private void StartNewProcess()
        {
            string helpFilePath = Path.Combine(applicationService.GetApplicationLocation(), HelpFileName);

            // A missing file is reported before any process is created.
            if (!File.Exists(helpFilePath))
                throw new HelpFileMissingException();

            Process process = new Process();
            process.StartInfo.FileName = helpFilePath;
            // Mono does not hand a document to the desktop's opener, so on Unix xdg-open opens it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                process.StartInfo.FileName = "xdg-open";
                process.StartInfo.Arguments = "\"" + helpFilePath + "\"";
            }
            // Without this the Exited event never fires, so HandleProcessExited would never clear
            // or release the process.
            process.EnableRaisingEvents = true;
            process.Exited += HandleProcessExited;
            process.Start();
            // Kept only once started: a process that failed to start has no state to ask, and
            // would make every later call fail in CloseProcessIfRunning.
            helpProcess = process;
        }

        private void HandleProcessExited(object sender, EventArgs e)
        {
            try
            {
                lock (synchronizer)
                {
                    // The exited viewer is released; one that DisplayWindow has since replaced
                    // must not clear the current one.
                    if (sender == helpProcess)
                        helpProcess = null;
                    ((Process)sender).Dispose();
                }
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            // The finalizer passes false and leaves helpProcess alone, since that managed object
            // may already be finalized.
            if (disposing)
            {
                if (helpProcess != null)
                    helpProcess.Dispose();
            }

            disposed = true;
        }

        ~HelpWindowBubble()
        {
            Dispose(false);
        }
    }
}
