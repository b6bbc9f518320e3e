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
            File.Delete("loggedData.accdb");
            using (frmMain main = new frmMain())
            {
                typeof(frmMain).GetMethod("RunNewVersionDatabaseUpdates", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(main, new object[] { "2.1.0.0" });
            }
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
