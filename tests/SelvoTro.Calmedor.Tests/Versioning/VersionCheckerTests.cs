/*
 * Runs version checks against a local HttpListener, or against a port with nothing listening, to
 * cover both success and network failure. Check sets the update URL, starts CheckAsync with no
 * synchronization context, waits for CheckCompleted and returns its arguments. WindowKernel
 * prepares a kernel with the real checker window for the menu and window tests. FreePort supplies
 * a loopback port that was free a moment earlier.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ninject;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Tests.App;
using SelvoTro.Calmedor.UI.Bubbles;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Views.Forms;
using SelvoTro.Calmedor.Versioning;
using Xunit;

namespace SelvoTro.Calmedor.Tests.Versioning
{
    public class VersionCheckerTests
    {
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void CheckComparesTheServedVersionWithTheRunningOne(int majorStep, bool newer)
        {
            IKernel kernel = AppKernel.Create();
            Version current = kernel.Get<IApplicationService>().GetCurrentVersion();
            // The document lists another application first, so the checker has to pick the
            // Calmedor entry. With majorStep 1 and a running version of 2.3, it serves 3.3 and a
            // newer version is expected; with 0 it serves 2.3 and none is.
            string document = string.Format("<applications><application name=\"Other\" version=\"9.0\" download=\"http://127.0.0.1/other.zip\"/>"
                + "<application name=\"Calmedor\" version=\"{0}.{1}\" download=\"http://127.0.0.1/calmedor.zip\"/></applications>", current.Major + majorStep, current.Minor);
            int port = FreePort();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // BeginGetContext is called once, so the listener answers a single request.
                listener.BeginGetContext(result => Answer(listener.EndGetContext(result), document), null);

                CheckCompletedEventArgs e = Check(kernel, "http://127.0.0.1:" + port + "/versions.xml");

                Assert.Null(e.Error);
                Assert.Equal(current, e.Result.CurrentVersion);
                Assert.Equal(new Version(current.Major + majorStep, current.Minor), e.Result.LatestVersion.Version);
                Assert.Equal(new Uri("http://127.0.0.1/calmedor.zip"), e.Result.LatestVersion.DownloadUri);
                Assert.Equal(newer, e.Result.IsNewVersionAvailable);
            }
        }

        [Fact]
        public void UnreachableServerEndsInTheResultsError()
        {
            IKernel kernel = AppKernel.Create();

            // Nothing listens on the port once FreePort has stopped its listener, so the request
            // fails.
            CheckCompletedEventArgs e = Check(kernel, "http://127.0.0.1:" + FreePort() + "/versions.xml");

            // The failure is kept in the result as a WebException, the same object the event's
            // Error carries, and no latest version is set.
            Assert.IsType<WebException>(e.Result.Error);
            Assert.Same(e.Result.Error, e.Error);
            Assert.Null(e.Result.LatestVersion);
            Assert.False(e.Result.IsNewVersionAvailable);
        }

        [Fact]
        public void TheMenuAndTheCheckAtStartShareOneWindow()
        {
            IKernel kernel = WindowKernel("http://127.0.0.1:" + FreePort() + "/versions.xml");

            // The menu command and the bubble both open the checker window; closing every window
            // before the assertion keeps a failure from leaving forms open.
            kernel.Get<VersionCheckCommand>().Execute();
            kernel.Get<IVersionCheckerWindowBubble>().DisplayWindow();

            VersionCheckerForm[] windows = Application.OpenForms.OfType<VersionCheckerForm>().ToArray();
            Array.ForEach(windows, window => window.Close());
            Assert.Single(windows);
        }

        [Fact]
        public void OpeningTheWindowAgainRetriesAFailedCheck()
        {
            IKernel kernel = WindowKernel("http://127.0.0.1:" + FreePort() + "/versions.xml");
            var checker = kernel.Get<ICalmedorVersionChecker>();

            using (AutoResetEvent completed = new AutoResetEvent(false))
            {
                checker.CheckCompleted += (sender, e) => completed.Set();

                // Each round opens a window, shows it and waits for a completed check. An
                // AutoResetEvent rearms after each wait, so the second wait needs a second check.
                for (int i = 0; i < 2; i++)
                {
                    var presenter = kernel.Get<IGuiCreator>().CreateWindow<IVersionCheckerView, VersionCheckerPresenter, VersionCheckerPresenter>();
                    SynchronizationContext context = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(null);
                    presenter.ViewShown();
                    SynchronizationContext.SetSynchronizationContext(context);

                    Assert.True(completed.WaitOne(TimeSpan.FromSeconds(60)));
                    presenter.ViewWasClosed();
                }
            }

            // Both checks fail because nothing listens, so the last result holds the network
            // error.
            Assert.IsType<WebException>(checker.LastCheckingResult.Error);
        }

        private static IKernel WindowKernel(string url)
        {
            IKernel kernel = AppKernel.Create();
            kernel.Bind<IMessagesService>().ToConstant(new AnsweringMessagesService());
            kernel.Bind<IVersionCheckerView>().To<VersionCheckerForm>();
            var configuration = kernel.Get<ICalmedorConfiguration>();
            configuration.Initialize();
            // The URL is changed in memory after Initialize loads the configuration.
            configuration.CalmedorConfig.Update.Url = url;
            return kernel;
        }

        private static CheckCompletedEventArgs Check(IKernel kernel, string url)
        {
            var configuration = kernel.Get<ICalmedorConfiguration>();
            configuration.Initialize();
            configuration.CalmedorConfig.Update.Url = url;
            var checker = kernel.Get<CalmedorVersionChecker>();
            CheckCompletedEventArgs result = null;

            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                checker.CheckCompleted += (sender, e) =>
                {
                    result = e;
                    completed.Set();
                };

                // As in DiskCreatorTests: the completion goes to the thread pool, not to xunit's
                // context.
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                // CheckAsync returns true here, when it starts a check.
                Assert.True(checker.CheckAsync());
                SynchronizationContext.SetSynchronizationContext(context);

                Assert.True(completed.WaitOne(TimeSpan.FromSeconds(60)));
            }

            Assert.False(checker.IsBusy);
            // The stored last result is the very object delivered with the event.
            Assert.Same(result.Result, checker.LastCheckingResult);
            return result;
        }

        private static void Answer(HttpListenerContext context, string document)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(document);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            // Closing the response sends the body with the default status code.
            context.Response.Close();
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose; the listener is stopped at once, so the port is only
            // likely, not certain, to stay free.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
