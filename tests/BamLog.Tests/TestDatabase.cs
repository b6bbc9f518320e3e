using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Xunit;

// Every test shares loggedData.accdb in the working folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BamLog.Tests
{
    /// <summary>
    /// Gives a test a new database, brought up to date by frmMain's own start-up steps.
    /// </summary>
    internal static class TestDatabase
    {
        public static void Fresh()
        {
            RestoreConfiguration();
            File.Delete("loggedData.accdb");
            RunUpdates();
        }

        /// <summary>
        /// Runs frmMain's start-up database steps, as the program's start does.
        /// </summary>
        public static void RunUpdates()
        {
            using (frmMain main = new frmMain())
            {
                typeof(frmMain).GetMethod("RunNewVersionDatabaseUpdates", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(main, new object[] { "2.1.0.0" });
            }
        }

        /// <summary>
        /// In the test host's own AppDomain, the first web-service call makes Mono's System.Web
        /// swap in a configuration system that no longer sees the tests' App.config (BamLog.exe
        /// itself is not affected). This puts the client configuration system back.
        /// </summary>
        public static void RestoreConfiguration()
        {
            object clientSystem = Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true);
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new[] { clientSystem });
        }

        /// <summary>
        /// Saves an operator through Operator, as Station Configuration does.
        /// </summary>
        public static void SaveOperator(string callsign, double latitude, double longitude)
        {
            Operator op = new Operator();
            op.NewRecord = !op.GetOperatorInformation();
            op.OperatorCallsign = callsign;
            op.OperatorLatitude = latitude;
            op.OperatorLongitude = longitude;
            Assert.True(op.WriteOperatorToDatabase(), op.OperationResult);
        }
    }
}
