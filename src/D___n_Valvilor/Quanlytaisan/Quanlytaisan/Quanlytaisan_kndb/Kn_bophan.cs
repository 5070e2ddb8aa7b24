/*
 * Maps rows of table bophan to DTBoPhan objects through KetNoi, one SQL statement per method.
 * Reads come back as an ordered list of codes, a single record, or the raw DataTable; writes
 * return KetNoi's true or false, and the whole-table save returns a row count.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
    public class KNBoPhan
    {
        //codes, ordered
        public static List<string> LayDSBP()
        {
            List<string> ds_ma = new List<string>();
            foreach (DataRow d in KetNoi.LayBang("select mabp from bophan order by mabp").Rows)
            {
                // The cast assumes mabp holds text; an empty table gives an empty list.
                ds_ma.Add((string)d[0]);
            }
            return ds_ma;
        }
        //one record by code or by name, null when none
        public static DTBoPhan LayBP(string ma)
        {
            return Doc(KetNoi.LayBang("select * from bophan where mabp = $1", ma));
        }
        public static DTBoPhan LayKPTheoTen(string ten)
        {
            return Doc(KetNoi.LayBang("select * from bophan where tenbp = $1", ten));
        }
        static DTBoPhan Doc(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            // Reads by position, so it relies on select * returning the code first and the name
            // second; when several rows share a name only the first is used, and a NULL in either
            // column makes the cast throw.
            return new DTBoPhan { MaBP = (string)dt.Rows[0][0], TenBP = (string)dt.Rows[0][1] };
        }
        //add, delete, update: true when a row changed
        public static bool ThemBP(DTBoPhan bp)
        {
            return KetNoi.ThucThi("insert into bophan (mabp, tenbp) values ($1, $2)", bp.MaBP, bp.TenBP);
        }
        public static bool XoaBP(string ma)
        {
            return KetNoi.ThucThi("delete from bophan where mabp = $1", ma);
        }
        public static bool CapNhatBP(DTBoPhan bp)
        {
            // The placeholders are numbered, so the name can be $2 while the code is passed first.
            return KetNoi.ThucThi("update bophan set tenbp = $2 where mabp = $1", bp.MaBP, bp.TenBP);
        }
        //whole table, and saving it back
        public static DataTable LayBangBP()
        {
            return KetNoi.LayBang("select * from bophan");
        }
        public static int CapNhatBangBP(DataTable dt)
        {
            // Returns 0 when the database refuses the changes, otherwise the number of rows saved.
            return KetNoi.LuuBang(dt, "bophan");
        }
    }
}
