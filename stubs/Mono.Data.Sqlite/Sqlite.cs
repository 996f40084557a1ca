// Stand-in for Mono.Data.Sqlite (the SQLite provider Unity games ship), over Microsoft.Data.Sqlite.
// Mono binds bare "?" parameters in order; Microsoft.Data.Sqlite binds by name only, so before a
// command runs each bare "?" becomes "?1", "?2", ... and its parameters are named alike.
using System.Data;
using System.Text.RegularExpressions;

namespace Mono.Data.Sqlite
{
    public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
    {
        public SqliteConnection(string connectionString) : base(connectionString)
        {
        }

        public new SqliteCommand CreateCommand() => new SqliteCommand { Connection = this };
    }

    public class SqliteCommand : Microsoft.Data.Sqlite.SqliteCommand
    {
        private static readonly Regex Marks = new Regex(@"'[^']*'|\?(?!\d)");

        /// <summary>Numbers the bare "?" marks outside quoted text and names the parameters alike.</summary>
        private void Number()
        {
            if (Parameters.Count == 0) return;
            int n = 0;
            CommandText = Marks.Replace(CommandText, m => m.Value == "?" ? "?" + ++n : m.Value);
            for (int i = 0; i < Parameters.Count; i++) Parameters[i].ParameterName = "?" + (i + 1);
        }

        public override int ExecuteNonQuery()
        {
            Number();
            return base.ExecuteNonQuery();
        }

        public new SqliteDataReader ExecuteReader(CommandBehavior behavior)
        {
            Number();
            return new SqliteDataReader(base.ExecuteReader(behavior));
        }
    }

    public class SqliteParameter : Microsoft.Data.Sqlite.SqliteParameter
    {
    }

    /// <summary>The rows of a query, read forward.</summary>
    public class SqliteDataReader : System.IDisposable
    {
        private readonly Microsoft.Data.Sqlite.SqliteDataReader rows;

        internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader rows) => this.rows = rows;

        public bool Read() => rows.Read();

        public object this[string name] => rows[name];

        public void Dispose() => rows.Dispose();
    }

    public class SqliteException : Microsoft.Data.Sqlite.SqliteException
    {
        public SqliteException(string message) : base(message, 1)
        {
        }
    }
}
