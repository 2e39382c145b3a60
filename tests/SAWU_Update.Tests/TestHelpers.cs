using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// The tests share one loopback port and one WinForms display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SAWU_Update.Tests
{
    /// <summary>
    /// Loopback server at the address that UpdaterTests gives both GitHub settings; it answers
    /// each path in Routes and 404 to anything else.
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        public const string BaseUrl = "http://127.0.0.1:48642";
        public Dictionary<string, string> Routes { get; } = new Dictionary<string, string>();
        private readonly HttpListener listener = new HttpListener();

        public LoopbackServer()
        {
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                bool found = Routes.TryGetValue(context.Request.Url.AbsolutePath, out string text);
                byte[] body = Encoding.UTF8.GetBytes(found ? text : "Not Found");
                context.Response.StatusCode = found ? 200 : 404;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    internal static class MessageLoop
    {
        private static readonly Lazy<Control> invoker = new Lazy<Control>(StartUiThread);

        /// <summary>
        /// One STA thread runs a WinForms message loop for all the tests, as the program runs its
        /// window on one thread; the control returned marshals jobs to it.
        /// </summary>
        private static Control StartUiThread()
        {
            Control control = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return control;
        }

        /// <summary>
        /// Runs the job inside the message loop. Every message box that opens meanwhile is closed
        /// by a timer; returns how many were.
        /// </summary>
        public static int Run(Func<Task> job)
        {
            TaskCompletionSource<int> done = new TaskCompletionSource<int>();
            invoker.Value.BeginInvoke(new Action(async () =>
            {
                int boxesClosed = 0;
                System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer { Interval = 100 };
                boxCloser.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(MessageBox).Assembly).ToList())
                    {
                        boxesClosed++;
                        box.Close();
                    }
                };
                boxCloser.Start();
                try
                {
                    await job();
                    done.SetResult(boxesClosed);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
                finally
                {
                    boxCloser.Dispose();
                }
            }));
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(30)), "The job did not end within 30 seconds.");
            return done.Task.Result;
        }
    }
}
