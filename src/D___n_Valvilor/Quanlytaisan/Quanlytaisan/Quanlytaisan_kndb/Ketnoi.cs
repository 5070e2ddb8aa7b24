/*
 * Central Npgsql access used by every KN class: each call opens its own connection from
 * ChuoiKetNoi, runs one command and disposes the connection, so no connection is shared between
 * calls. SQL text uses positional placeholders $1, $2 filled from the params array in order.
 * LayBang reads, ThucThi runs single write statements, and LuuBang pushes a DataTable's pending
 * changes back through a command builder.
 */
using System;
using System.Data;
using Npgsql;
namespace Ketnoi_database
{
    public class KetNoi
    {
        //connection string, from QUANLYTAISAN_DB when it is set
        public static string ChuoiKetNoi = Environment.GetEnvironmentVariable("QUANLYTAISAN_DB")
            ?? "Host=localhost;Database=quanlytaisan;Username=quanlytaisan;Password=quanlytaisan";
        //fill a table from a query, values as $1, $2...
        public static DataTable LayBang(string sql, params object[] thamso)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection kn = new NpgsqlConnection(ChuoiKetNoi))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(TaoLenh(sql, kn, thamso)))
            {
                // Fill opens the closed connection itself and closes it afterwards; database
                // errors are not caught here and reach the caller.
                da.Fill(dt);
            }
            return dt;
        }
        //run an insert, update or delete: true when a row changed
        public static bool ThucThi(string sql, params object[] thamso)
        {
            try
            {
                using (NpgsqlConnection kn = new NpgsqlConnection(ChuoiKetNoi))
                {
                    kn.Open();
                    // ExecuteNonQuery returns the rows affected, so an update or delete whose
                    // where clause matches nothing gives false, just like a refused statement.
                    return TaoLenh(sql, kn, thamso).ExecuteNonQuery() > 0;
                }
            }
            catch (PostgresException)
            {
                // Only errors reported by the server become false; connection failures and other
                // exceptions still propagate.
                return false;
            }
        }
        //save an edited table: the rows saved, 0 when refused
        public static int LuuBang(DataTable dt, string bang)
        {
            try
            {
                using (NpgsqlConnection kn = new NpgsqlConnection(ChuoiKetNoi))
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("select * from " + bang, kn))
                using (NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(da))
                {
                    // The builder derives insert, update and delete commands from the select on
                    // the named table, and Update applies each added, changed or deleted row,
                    // returning how many were saved.
                    return da.Update(dt);
                }
            }
            catch (PostgresException)
            {
                // A server refusal, such as a repeated key, gives 0 rather than an exception.
                return 0;
            }
        }
        static NpgsqlCommand TaoLenh(string sql, NpgsqlConnection kn, object[] thamso)
        {
            // Parameters are added without names, and Npgsql binds them to $1, $2 in the order
            // they are added.
            NpgsqlCommand lenh = new NpgsqlCommand(sql, kn);
            foreach (object ts in thamso)
                lenh.Parameters.Add(new NpgsqlParameter { Value = ts ?? DBNull.Value });
            return lenh;
        }
    }
}
