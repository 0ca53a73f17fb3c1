using System;
using System.ComponentModel;
using System.Threading;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.FileProviding;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// Reads the version document at the configured update address on a worker thread, and raises
    /// CheckCompleted on the thread that started the check.
    /// </summary>
    internal class CalmedorVersionChecker : ICalmedorVersionChecker
    {
        private readonly IConfigurationManager configurationManager;
        private readonly IApplicationService applicationService;

        /// <summary>
        /// Set while a check runs, and only touched on the thread that started it.
        /// </summary>
        private AsyncOperation operation;

        public event EventHandler<CheckCompletedEventArgs> CheckCompleted;

        public CalmedorVersionChecker(IConfigurationManager configurationManager, IApplicationService applicationService)
        {
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");
            if (applicationService == null)
                throw new ArgumentNullException("applicationService");

            this.configurationManager = configurationManager;
            this.applicationService = applicationService;
        }

        /// <summary>
        /// Read from the configuration at each call, which is loaded only after this checker is
        /// built.
        /// </summary>
        public string Url
        {
            get { return configurationManager.CalmedorConfig.Update.Url; }
        }

        public bool IsBusy
        {
            get { return operation != null; }
        }

        /// <summary>
        /// Null until the first check completes.
        /// </summary>
        public VersionCheckingResult LastCheckingResult { get; private set; }

        public bool CheckAsync()
        {
            if (IsBusy)
                return false;

            string url = Url;
            AsyncOperation checkOperation = AsyncOperationManager.CreateOperation(null);
            operation = checkOperation;

            ThreadPool.QueueUserWorkItem(state => Check(checkOperation, url));
            return true;
        }

        /// <summary>
        /// Every failure, a bad address included, ends up in the result instead of escaping.
        /// </summary>
        private void Check(AsyncOperation checkOperation, string url)
        {
            VersionInformation latestVersion = null;
            Exception error = null;

            try
            {
                var provider = new XmlVersionInformationProvider(new UriFileProvider(new Uri(url)));
                latestVersion = provider.GetVersionInformation(applicationService.GetApplicationName());
            }
            catch (Exception exception)
            {
                error = exception;
            }

            var result = new VersionCheckingResult(applicationService.GetCurrentVersion(), latestVersion, error);
            checkOperation.PostOperationCompleted(state => OnCheckCompleted((CheckCompletedEventArgs)state), new CheckCompletedEventArgs(result));
        }

        private void OnCheckCompleted(CheckCompletedEventArgs e)
        {
            operation = null;
            LastCheckingResult = e.Result;

            EventHandler<CheckCompletedEventArgs> handler = CheckCompleted;
            if (handler != null)
                handler(this, e);
        }
    }
}
