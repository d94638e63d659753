/*
 * Drives frmProspect.UpdateApp against an HttpListener on the loopback address that serves a
 * manifest and an installer and logs every path requested. The test points the updateURL setting
 * at that server and gives the form a progress dialog. It also installs a SynchronizationContext
 * whose Post only queues, then pumps that queue until the download completes or about ten seconds
 * pass. Finally it checks that the installer arrived unchanged in the temp folder, that exactly
 * the manifest and then the installer were requested, and that the dialog reached 100%.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Informator.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// The update server on 127.0.0.1: manifest.dat and SetupZALVITROInformator.msi. It records
        /// the paths asked for.
        /// </summary>
        private class UpdateServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Request path to response body; any other path gets a 404.
            /// </summary>
            private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            /// <summary>
            /// Written on the server thread and read on the test thread, so both sides lock it.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            public readonly string Url;

            public UpdateServer(string manifest, byte[] installer)
            {
                files["/manifest.dat"] = Encoding.ASCII.GetBytes(manifest);
                files["/SetupZALVITROInformator.msi"] = installer;
                // Port 0 makes the system pick a free port, which is read and released so that the
                // HttpListener can bind it.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                // HttpListener prefixes must end with a slash.
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // A background thread does not keep the process alive after the tests finish.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                try
                {
                    while (listener.IsListening)
                    {
                        // GetContext blocks until a request arrives; once the listener is closed
                        // it throws, which ends the loop through the catch below.
                        HttpListenerContext context = listener.GetContext();
                        // AbsolutePath drops any query string, so the path serves both as the
                        // recorded request and as the lookup key.
                        string path = context.Request.Url.AbsolutePath;
                        lock (Requests)
                            Requests.Add(path);
                        byte[] body;
                        if (files.TryGetValue(path, out body))
                        {
                            // The length is set before the body is written, so the response is
                            // sent with a Content-Length header.
                            context.Response.ContentLength64 = body.Length;
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        else
                        {
                            // Unknown paths are still recorded before the 404 is sent.
                            context.Response.StatusCode = 404;
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            public void Dispose()
            {
                // Closing makes the blocked GetContext throw, which stops the serving thread.
                listener.Close();
            }
        }

        /// <summary>
        /// Runs the WebClient's callbacks on the test thread when the test pumps them. The
        /// completion is held back: its handler offers the installer in a message box, which a test
        /// does not open.
        /// </summary>
        private class TestThreadCallbacks : SynchronizationContext
        {
            /// <summary>
            /// Post is called from the download's threads while Pump runs on the test thread, so
            /// the queue is locked on both sides.
            /// </summary>
            private readonly Queue<KeyValuePair<SendOrPostCallback, object>> posted = new Queue<KeyValuePair<SendOrPostCallback, object>>();
            public AsyncCompletedEventArgs Completed;

            /// <summary>
            /// Only queues the callback; nothing runs until Pump is called.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                lock (posted)
                    posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
            }

            /// <summary>
            /// Takes one item at a time under the lock and runs it outside the lock, so a callback
            /// that posts again cannot deadlock; it returns once the queue is empty.
            /// </summary>
            public void Pump()
            {
                while (true)
                {
                    KeyValuePair<SendOrPostCallback, object> callback;
                    lock (posted)
                    {
                        if (posted.Count == 0)
                            return;
                        callback = posted.Dequeue();
                    }
                    // Completion is recognised by its AsyncCompletedEventArgs state and kept for
                    // the test instead of being run; progress arguments are not of that type and
                    // run normally.
                    if (callback.Value is AsyncCompletedEventArgs)
                        Completed = (AsyncCompletedEventArgs)callback.Value;
                    else
                        callback.Key(callback.Value);
                }
            }
        }

        /// <summary>
        /// The runner's configuration is not the program's, so updateURL is put into the
        /// appSettings the runtime has read. Mono builds AppSettings anew from the configuration
        /// it keeps; the .NET Framework hands out one read-only collection.
        /// </summary>
        private static void SetUpdateUrl(string url)
        {
            // The private configSystem field gives access to the runtime's loaded configuration;
            // when either lookup fails, the branch below is skipped.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object system = configSystem != null ? configSystem.GetValue(null) : null;
            PropertyInfo configuration = system != null ? system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance) : null;
            if (configuration != null)
            {
                KeyValueConfigurationCollection settings = ((Configuration)configuration.GetValue(system, null)).AppSettings.Settings;
                // Removing the key first leaves updateURL holding only the new URL.
                settings.Remove("updateURL");
                settings.Add("updateURL", url);
                return;
            }
            NameValueCollection appSettings = ConfigurationManager.AppSettings;
            // Clearing the collection's read-only flag lets the indexer below set the value
            // instead of throwing.
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(appSettings, false, null);
            appSettings["updateURL"] = url;
        }

        /// <summary>
        /// UpdateApp reports to the update dialog, which barButtonItem4_ItemClick opens modally;
        /// the test gives the form the dialog without showing it.
        /// </summary>
        private static void SetProgressDialog(frmProspect form)
        {
            // UpdateApp reports its progress through this field, so it must be set before the
            // download starts.
            FieldInfo progres = typeof(frmProspect).GetField("progres", BindingFlags.Instance | BindingFlags.NonPublic);
            progres.SetValue(form, new Prospekt.frmProgresBar(form));
        }

        [Fact]
        public void UpdateAppDownloadsTheNewVersionIntoTheTempFolder()
        {
            byte[] installer = Encoding.ASCII.GetBytes("SetupZALVITROInformator.msi placeholder");
            // The location where the test expects UpdateApp to save the installer.
            string tempInstallFile = Path.Combine(Path.GetTempPath(), "ZALVITROInformatorInstall", "SetupZALVITROInformator.msi");
            // Restored in finally, so other code on this thread is not left with the test's
            // context.
            SynchronizationContext previous = SynchronizationContext.Current;
            using (UpdateServer server = new UpdateServer(Application.ProductVersion + ".1", installer))
            using (frmProspect form = new frmProspect())
            {
                try
                {
                    SetUpdateUrl(server.Url);
                    SetProgressDialog(form);
                    TestThreadCallbacks callbacks = new TestThreadCallbacks();
                    // Set before UpdateApp so that the download's callbacks are posted to this
                    // queue.
                    SynchronizationContext.SetSynchronizationContext(callbacks);

                    form.UpdateApp(false, false);

                    // At most 200 rounds of 50 ms, which is about ten seconds; each round runs the
                    // progress callbacks posted so far.
                    for (int i = 0; i < 200 && callbacks.Completed == null; i++)
                    {
                        Thread.Sleep(50);
                        callbacks.Pump();
                    }
                    Assert.NotNull(callbacks.Completed);
                    // A null Error means the download finished without failing.
                    Assert.Null(callbacks.Completed.Error);
                    // The saved file must match the served bytes exactly.
                    Assert.Equal(installer, File.ReadAllBytes(tempInstallFile));
                    lock (server.Requests)
                        Assert.Equal(new[] { "/manifest.dat", "/SetupZALVITROInformator.msi" }, server.Requests.ToArray());
                    // wc_DownloadProgressChanged showed the progress in the update dialog.
                    Prospekt.frmProgresBar dialog = (Prospekt.frmProgresBar)typeof(frmProspect).GetField("progres", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // The progress callbacks that ran during Pump left the bar at 100.
                    Assert.Equal(100, dialog.progresBar.EditValue);
                    Assert.StartsWith("Preuzeto: ", dialog.labelControl1.Text);
                    Assert.EndsWith("(100%)", dialog.labelControl1.Text);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }
    }
}
