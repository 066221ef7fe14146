/*
 * Carries a SQL text and its connection parameters to handlers that check the query. Handlers
 * report the outcome back through the writable Valid and Message properties.
 */
using System;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.XtraReports.UserDesigner {
    public class ValidateSqlEventArgs : EventArgs {
        public bool Valid { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Sql and ConnectionParameters are fixed by the constructor.
        /// </summary>
        public string Sql { get; private set; }
        public DataConnectionParametersBase ConnectionParameters { get; private set; }
        public ValidateSqlEventArgs(DataConnectionParametersBase connectionParameters, string sql)
            : base() {
            ConnectionParameters = connectionParameters;
            Sql = sql;
        }
    }
}
