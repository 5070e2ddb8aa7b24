/*
 * Maps rows of table taisan to DTTaiSan objects through KetNoi, one SQL statement per method. The
 * caller supplies the text code on insert; reads give an ordered code list, one record or null, or
 * the raw table, and writes return true, false or a saved-row count.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
    public class KNTaiSan
    {
        //codes, ordered
        public static List<string> LayDSTS()
        {
            List<string> ds_ma = new List<string>();
            foreach (DataRow d in KetNoi.LayBang("select mats from taisan order by mats").Rows)
            {
                // mats must be text for this cast; no rows gives an empty list.
                ds_ma.Add((string)d[0]);
            }
            return ds_ma;
        }
        //one record by code or by name, null when none
        public static DTTaiSan LayTS(string ma)
        {
            return Doc(KetNoi.LayBang("select * from taisan where mats = $1", ma));
        }
        public static DTTaiSan LayTSTheoTen(string ten)
        {
            // Exact match on tentaisan; only the first matching row reaches Doc's result.
            return Doc(KetNoi.LayBang("select * from taisan where tentaisan = $1", ten));
        }
        static DTTaiSan Doc(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            // Reads mats from column 0 and tentaisan from column 1 of the select * result; a NULL
            // value makes the cast throw.
            return new DTTaiSan { MaTS = (string)dt.Rows[0][0], TenTaiSan = (string)dt.Rows[0][1] };
        }
        //add, delete, update: true when a row changed
        public static bool ThemTS(DTTaiSan ts)
        {
            return KetNoi.ThucThi("insert into taisan (mats, tentaisan) values ($1, $2)", ts.MaTS, ts.TenTaiSan);
        }
        public static bool XoaTS(string ma)
        {
            return KetNoi.ThucThi("delete from taisan where mats = $1", ma);
        }
        public static bool CapNhatTS(DTTaiSan ts)
        {
            // The code binds to $1 and the name to $2, so the argument order stays code first.
            return KetNoi.ThucThi("update taisan set tentaisan = $2 where mats = $1", ts.MaTS, ts.TenTaiSan);
        }
        //whole table, and saving it back
        public static DataTable LayBangTS()
        {
            return KetNoi.LayBang("select * from taisan");
        }
        public static int CapNhatBangTS(DataTable dt)
        {
            // Returns the number of rows saved, or 0 when the database refuses.
            return KetNoi.LuuBang(dt, "taisan");
        }
    }
}
