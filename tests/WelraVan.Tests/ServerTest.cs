using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SharedProject;
using WelraVan.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelraVan.Tests
{
    /// <summary>
    /// Each test gets a fresh server replacement on a free port, WELRAVAN_SERVER pointing at it, and
    /// a fresh user database in a temporary folder (the phone's storage).
    /// </summary>
    public abstract class ServerTest : IDisposable
    {
        protected readonly string ServerAddress;
        private readonly int port;
        private ApiServer server;

        static ServerTest()
        {
            string home = Path.Combine(Path.GetTempPath(), "welravan-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", home);
        }

        protected ServerTest()
        {
            port = FreePort();
            server = new ApiServer(Path.Combine(AppContext.BaseDirectory, "data.json"), port);
            server.Start();
            ServerAddress = "http://127.0.0.1:" + port + "/api_middleware/public/api/";
            Environment.SetEnvironmentVariable("WELRAVAN_SERVER", ServerAddress);
            UserHolder.CreateOrOpenDatabase(UserHolder.DefaultDbPath, UserHolder.DefaultDbName);
            UserHolder.DeleteAllData();
        }

        public virtual void Dispose()
        {
            server.Dispose();
            UserHolder.CloseDatabase();
        }

        /// <summary>Stops the server replacement and starts a new one on the same port.</summary>
        protected void RestartServer()
        {
            server.Dispose();
            server = new ApiServer(Path.Combine(AppContext.BaseDirectory, "data.json"), port);
            server.Start();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return free;
        }

        /// <summary>Points the client at a server that answers every request with this code and body.</summary>
        protected static HttpListener Answering(int code, string body)
        {
            string address = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = await listener.GetContextAsync();
                        context.Response.StatusCode = code;
                        context.Response.Close(System.Text.Encoding.UTF8.GetBytes(body), false);
                    }
                    catch (Exception) { return; }
                }
            });
            Environment.SetEnvironmentVariable("WELRAVAN_SERVER", address);
            return listener;
        }

        /// <summary>Runs a call and returns what its callback reported.</summary>
        protected static async Task<T> Result<T>(Action<EventHandler<T>> subscribe, Func<Task<bool>> call)
        {
            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            subscribe((sender, e) => result.TrySetResult(e));
            await call();
            return await result.Task.WaitAsync(TimeSpan.FromSeconds(20));
        }

        /// <summary>Signs in and loads the profile, as the login and home screens do.</summary>
        protected static async Task SignIn(string username, string password)
        {
            var login = new API_Login(new System.Collections.Specialized.NameValueCollection { { "username", username }, { "password", password } });
            Assert.True((await Result<API_Login.DataRecievdEventArgs>(h => login.DataCallBack += h, login.Call)).Status);
            var profile = new API_Profile(username);
            Assert.True((await Result<API_Profile.DataRecievdEventArgs>(h => profile.DataCallBack += h, profile.Call)).Status);
        }
    }
}
