/*
 * Reads and writes warehouse rows in table kho through KetNoi, converting them to DTKho. Unlike
 * the text-keyed tables, the integer code is never sent on insert, so the database assigns it and
 * callers learn it only by reading back.
 */
using System.Collections.Generic;
using System.Data;
using Quanlytaisan.Doituong_dulieu;
using Ketnoi_database;
namespace Quanlytaisan.Ketnoi_database
{
    public class KNKho
    {
        //codes, ordered
        public static List<int> LayDSKho()
        {
            List<int> ds_ma = new List<int>();
            foreach (DataRow d in KetNoi.LayBang("select makho from kho order by makho").Rows)
            {
                // The unboxing cast needs makho to come back as a 32-bit integer.
                ds_ma.Add((int)d[0]);
            }
            return ds_ma;
        }
        //one record by code or by name, null when none
        public static DTKho LayKho(int ma)
        {
            // ma goes in as an int parameter to match the integer column.
            return Doc(KetNoi.LayBang("select * from kho where makho = $1", ma));
        }
        public static DTKho LayKhoTheoTen(string ten)
        {
            return Doc(KetNoi.LayBang("select * from kho where tenkho = $1", ten));
        }
        static DTKho Doc(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            // Column 0 is the code and column 1 the name; only the first matching row is used, and
            // a NULL name makes the cast throw.
            return new DTKho { Makho = (int)dt.Rows[0][0], TenKho = (string)dt.Rows[0][1] };
        }
        //add, delete, update: true when a row changed
        public static bool ThemKho(DTKho kho)
        {
            // Only the name is inserted, so any Makho on the argument is ignored.
            return KetNoi.ThucThi("insert into kho (tenkho) values ($1)", kho.TenKho);
        }
        public static bool XoaKho(int ma)
        {
            return KetNoi.ThucThi("delete from kho where makho = $1", ma);
        }
        public static bool CapNhatKho(DTKho kho)
        {
            // The code goes to $1 and the name to $2, even though the SQL mentions the name first.
            return KetNoi.ThucThi("update kho set tenkho = $2 where makho = $1", kho.Makho, kho.TenKho);
        }
        //whole table, and saving it back
        public static DataTable LayBangKho()
        {
            return KetNoi.LayBang("select * from kho");
        }
        public static int CapNhatBangKho(DataTable dt)
        {
            // Returns the number of rows saved, or 0 when the database refuses.
            return KetNoi.LuuBang(dt, "kho");
        }
    }
}
