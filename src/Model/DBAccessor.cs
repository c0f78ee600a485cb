using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Initialization.Model
{
    /// <summary>
    /// Defines the DBAccessor class.
    /// </summary>
    public class DBAccessor
    {
        /// <summary>
        /// Defines the _applicationRootPath.
        /// </summary>
        private string _applicationRootPath = Path.GetFullPath("..");

        /// <summary>
        /// Defines the sConnectionString.
        /// </summary>
        private string sConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\DradeVio\Console\Data\DB\LocalDB.mdb;User Id=;Password=;";

        /// <summary>
        /// Defines the ImageInfoLIDList.
        /// </summary>
        private List<int> ImageInfoLIDList;

        /// <summary>
        /// Initializes a new instance of the DBAccessor class.
        /// </summary>
        public DBAccessor()
        {
            // One connection and one command are created per instance and reused by every call.
            // Each call opens and closes the connection itself. Because calls share the command's
            // CommandText, they must not run at the same time on one instance.
            LocalDBConnection = new OleDbConnection(sConnectionString);
            LocalDBCommand = new OleDbCommand();
            LocalDBCommand.Connection = LocalDBConnection;
        }

        /// <summary>
        /// Gets or sets the LocalDBConnection.
        /// </summary>
        public OleDbConnection LocalDBConnection { get; set; }

        /// <summary>
        /// Gets or sets the LocalDBCommand.
        /// </summary>
        public OleDbCommand LocalDBCommand { get; set; }

        /// <summary>
        /// The OpenLocalDBConnection.
        /// </summary>
        private void OpenLocalDBConnection()
        {
            // Open is skipped when the connection is already open. The finally blocks still close
            // it at the end of each call, so no call leaves it open for the next.
            if (LocalDBCommand.Connection.State != ConnectionState.Open)
            {
                LocalDBCommand.Connection.Open();
            }
        }

        /// <summary>
        /// The CloseLocalDBConnection.
        /// </summary>
        private void CloseLocalDBConnection()
        {
            // Only an Open connection is closed; any other state is left as it is.
            if (LocalDBCommand.Connection.State == ConnectionState.Open)
            {
                LocalDBCommand.Connection.Close();
            }
        }

        /// <summary>
        /// The GetImageInfoLID.
        /// </summary>
        /// <param name="sqlQuery">The sqlQuery<see cref="string"/>.</param>
        /// <returns>The <see cref="List{int}"/>.</returns>
        internal List<int> GetImageInfoLID(string sqlQuery)
        {
            DataTable exportAsDt = new DataTable();
            // A new list is made on each call, so a list returned earlier is not changed by a
            // later query.
            this.ImageInfoLIDList = new List<int>();
            exportAsDt.Locale = CultureInfo.InvariantCulture;

            LocalDBCommand.CommandText = sqlQuery;
            this.OpenLocalDBConnection();
            try
            {
                // A failure here is passed on to the caller, so an error is not mistaken for an
                // empty result.
                OleDbDataReader reader = LocalDBCommand.ExecuteReader();
                exportAsDt.Load(reader);

                foreach (DataRow dr in exportAsDt.Rows)
                {
                    foreach (DataColumn col in exportAsDt.Columns)
                    {
                        // Only the column named exactly EXPOSE_IMAGE_INFO_LID is read, so a query
                        // that does not select it returns an empty list. A row whose ID is DBNull
                        // names no study files and is skipped.
                        if (col.ColumnName == "EXPOSE_IMAGE_INFO_LID" && dr[col] != DBNull.Value)
                        {
                            this.ImageInfoLIDList.Add(Convert.ToInt32(dr[col]));
                        }
                    }
                }

                reader.Dispose();
            }
            finally
            {
                this.CloseLocalDBConnection();
            }

            return this.ImageInfoLIDList;
        }

        /// <summary>
        /// The DeleteOperation.
        /// </summary>
        /// <param name="tblName">The tblName<see cref="string"/>.</param>
        internal void DeleteOperation(string tblName)
        {
            try
            {
                // The table name is joined into the SQL text, so only letters, digits and
                // underscores are accepted. For example, "IMAGE_INFO" passes, while "Image Info"
                // or "a.b" is skipped silently without touching the database.
                if (string.IsNullOrEmpty(tblName) || !Regex.IsMatch(tblName, "^[A-Za-z0-9_]+$"))
                {
                    return;
                }

                this.OpenLocalDBConnection();

                // In Jet SQL, DELETE * FROM removes every row and keeps the table itself. A
                // failure is passed on to the caller.
                string sql = "DELETE * FROM " + tblName;
                LocalDBCommand.CommandText = sql;

                LocalDBCommand.ExecuteNonQuery();
            }
            finally
            {
                this.CloseLocalDBConnection();
            }
        }
    }
}
