// Stand-in for the Crystal Reports runtime's report engine class
// (CrystalDecisions.CrystalReports.Engine.ReportClass), a commercial renderer that is not available here.
// It only holds what BamLog hands a report: its data set and its parameter values.
using System.Collections.Generic;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportClass
    {
        /// <summary>
        /// The data set given by SetDataSource.
        /// </summary>
        public DataSet DataSource { get; private set; }

        /// <summary>
        /// The parameter values given by SetParameterValue, by name.
        /// </summary>
        public Dictionary<string, object> ParameterValues { get; } = new Dictionary<string, object>();

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterValues[name] = val;
        }
    }
}
