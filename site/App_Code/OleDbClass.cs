/*
 * Runs the pages' SQL against a SQLite file, opening a fresh connection for each call. Every
 * statement first passes through ToSqlite. Every query result then passes through ToInt32 before
 * the caller gets it. The now() SQL function is registered once, in the static constructor, before
 * any query can run. databind is databind_page with no paging, and executeData runs statements
 * that return no rows.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

/// <summary>
/// 数据访问类：App_Data/db.mdb（SQLite 文件）。
/// 页面的 SQL 按 Access 写成，这里只处理两者不同之处：top n、now()、整数取回为 Int32。
/// </summary>
public class OleDbClass
{
    static OleDbClass()
    {
        SqliteFunction.RegisterFunction(typeof(NowFunction));
    }

    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class NowFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // Gives the local time as text in the current culture's format.
            return DateTime.Now.ToString();
        }
    }

    private SqliteConnection Open()
    {
        SqliteConnection conn = new SqliteConnection("Data Source=" + HttpContext.Current.Server.MapPath("~/App_Data/db.mdb"));
        conn.Open();
        return conn;
    }

    // Access: select top n ... => SQLite: select ... limit n
    private static string ToSqlite(string sql)
    {
        // An example: "select top 5 * from news order by id" becomes "select * from news order by
        // id limit 5". Only a top that begins the whole statement is rewritten.
        Match m = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return m.Success ? "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value : sql;
    }

    // SQLite 的整数读出为 Int64，页面按 Access 的 Int32 使用
    private static DataSet ToInt32(DataSet ds)
    {
        DataSet result = new DataSet();
        foreach (DataTable table in ds.Tables)
        {
            // Clone copies the columns but no rows. A column's type can only be changed while its
            // table is empty, so the types are switched before ImportRow copies the rows across.
            DataTable copy = table.Clone();
            foreach (DataColumn column in copy.Columns)
            {
                if (column.DataType == typeof(long))
                {
                    column.DataType = typeof(int);
                }
            }
            foreach (DataRow row in table.Rows)
            {
                copy.ImportRow(row);
            }
            result.Tables.Add(copy);
        }
        return result;
    }

    public DataSet databind(string sql)
    {
        return databind_page(sql, 0, 0, "Table");
    }

    public DataSet databind_page(string sql, int start, int size, string tablename)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection conn = Open())
        {
            SqliteDataAdapter adapter = new SqliteDataAdapter(ToSqlite(sql), conn);
            // The first start records are skipped and at most size are kept. A size of 0 keeps all
            // rows, which is how databind gets the whole result.
            adapter.Fill(ds, start, size, tablename);
        }
        return ToInt32(ds);
    }

    public void executeData(string sql)
    {
        using (SqliteConnection conn = Open())
        {
            SqliteCommand cmd = new SqliteCommand(ToSqlite(sql), conn);
            cmd.ExecuteNonQuery();
        }
    }
}
