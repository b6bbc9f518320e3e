/*
 * Checks the registration form frmSpalsh and the frmBamCallStatus status against the web service,
 * which the tests reach through the default proxy. Tests that must not reach the service, or must
 * fail to reach it, point WebRequest.DefaultWebProxy at a local port and restore the previous
 * proxy in finally, so later tests in the same process still reach it. The saved registration code
 * ends empty in each test that touches it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BamLog.Tests
{
    /// <summary>
    /// The registration check (frmSpalsh) and the BamCall server status (frmBamCallStatus). The
    /// web-service stand-in must be running, reached through http_proxy.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void SavedCodeRefusedByTheServiceIsUnregistered()
        {
            // A random GUID is well-formed, so the check does call the service, and the service
            // refuses it.
            Properties.Settings.Default.RegistrationCode = Guid.NewGuid().ToString();
            try
            {
                using (frmSpalsh registrationCheck = new frmSpalsh())
                {
                    Assert.Equal(frmSpalsh.ScreenState.UNREGISTERED, registrationCheck.SetDisplayFormStatus());
                    Assert.False(registrationCheck.IsRegistrationValid);
                }
            }
            finally
            {
                // The code is cleared in finally, so later tests start unregistered even when an
                // assertion fails.
                Properties.Settings.Default.RegistrationCode = string.Empty;
            }
        }

        [Fact]
        public void EmptyOrMalformedCodeIsRefusedWithoutACall()
        {
            // Any call would reach this listener instead of the stand-in.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            listener.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                using (frmSpalsh registrationCheck = new frmSpalsh())
                {
                    foreach (string code in new[] { "", "12345-not-a-guid" })
                    {
                        Control.ControlCollection controls = registrationCheck.Controls;
                        controls["tbRegistrationCode"].Text = code;
                        // Clearing the label before each click makes the assertion see only this
                        // click's message.
                        controls["lblRegisterResult"].Text = string.Empty;
                        typeof(frmSpalsh).GetMethod("btnRegister_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(registrationCheck, new object[] { null, EventArgs.Empty });

                        Assert.Contains("not accepted", controls["lblRegisterResult"].Text);
                    }
                    Assert.False(registrationCheck.IsRegistrationValid);
                }
                // With no connection pending, neither code led to a request through the proxy.
                Assert.False(listener.Pending());
                // Neither refused code was saved to the settings.
                Assert.Equal(string.Empty, Properties.Settings.Default.RegistrationCode);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                listener.Stop();
            }
        }

        [Fact]
        public void BamCallStatusHasTheServiceLinesAndIsEmptyWhenUnreachable()
        {
            using (frmBamCallStatus bamStatus = new frmBamCallStatus())
            {
                bamStatus.GetBamCallStatus();
                Assert.NotEmpty(bamStatus.Status);

                // A port nobody listens on stands for a stopped service.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                // Starting and at once stopping a listener yields a free port number with nothing
                // behind it, so connections through it are refused.
                listener.Start();
                int deadPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + deadPort);
                try
                {
                    bamStatus.GetBamCallStatus();
                    // An unreachable service leaves Status empty rather than null.
                    Assert.NotNull(bamStatus.Status);
                    Assert.Empty(bamStatus.Status);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }
    }
}
