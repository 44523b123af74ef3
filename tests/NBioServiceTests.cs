/*
 * Tests run NBioService inside the test process by calling its non-public OnStart and OnStop
 * through reflection, then read its private host field to inspect the ServiceHost. One test calls
 * the contract over net.tcp with a finger file named by NBIO_FINGER, and the other checks where
 * the endpoint's host name comes from.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using NBioServicex64;
using Xunit;

namespace NBiox64Host.Tests
{
    public class NBioServiceTests
    {
        static NBioService Start()
        {
            NBioService mService = new NBioService();
            // OnStart takes the startup arguments, so an empty array stands for a start with no
            // arguments.
            typeof(NBioService).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mService, new object[] { new string[0] });
            return mService;
        }

        static void Stop(NBioService mService)
        {
            typeof(NBioService).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mService, null);
        }

        static ServiceHost Host(NBioService mService)
        {
            // The field can still be read after Stop, which lets the tests check the closed state
            // and the endpoint address.
            return (ServiceHost)typeof(NBioService).GetField("host", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mService);
        }

        [Fact]
        public void ClientCapturesAndVerifiesTheFingerOnTheScanner()
        {
            string mFinger = Path.GetTempFileName();
            File.WriteAllBytes(mFinger, new byte[] { 10, 20, 30, 40 });
            // The service runs in this process, so it sees this variable, and Capture reads it
            // again on every call.
            Environment.SetEnvironmentVariable("NBIO_FINGER", mFinger);
            NBioService mService = Start();
            try
            {
                // The client uses no security and no reliable session, and its address must match
                // where the started host listens.
                ChannelFactory<INBioSrvx64> mFactory = new ChannelFactory<INBioSrvx64>(new NetTcpBinding(SecurityMode.None, false), new EndpointAddress("net.tcp://localhost/NBioService"));
                INBioSrvx64 mClient = mFactory.CreateChannel();
                string mFIR = mClient.Capture();
                Assert.Equal(Convert.ToBase64String(new byte[] { 10, 20, 30, 40 }), mFIR);
                Assert.True(mClient.Verify(mFIR));
                // Other bytes give another Base64 string, so Match's plain equality fails.
                Assert.False(mClient.Verify(Convert.ToBase64String(new byte[] { 50, 60 })));

                // With the variable cleared, Capture returns null and Verify returns false before
                // any match.
                Environment.SetEnvironmentVariable("NBIO_FINGER", null);
                Assert.Null(mClient.Capture());
                Assert.False(mClient.Verify(mFIR));
                ((IClientChannel)mClient).Close();
                mFactory.Close();
            }
            finally
            {
                Stop(mService);
                File.Delete(mFinger);
            }
            // This is checked after the finally block, so a Closed state shows that OnStop closed
            // the host.
            Assert.Equal(CommunicationState.Closed, Host(mService).State);
        }

        [Fact]
        public void HostNameComesFromTheConfigFileElseLocalhost()
        {
            string mDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "jalridor", "nbioservice");
            string mFile = Path.Combine(mDir, "NBioServiceConfig.xml");
            Directory.CreateDirectory(mDir);
            File.WriteAllText(mFile, "<NBioService><HostName>127.0.0.1</HostName></NBioService>");
            NBioService mService = Start();
            // The file is deleted right after Start, so the second start finds no file and uses
            // localhost.
            File.Delete(mFile);
            Stop(mService);
            Assert.Equal("127.0.0.1", Host(mService).Description.Endpoints[0].Address.Uri.Host);

            mService = Start();
            Stop(mService);
            Assert.Equal("localhost", Host(mService).Description.Endpoints[0].Address.Uri.Host);
        }
    }
}
