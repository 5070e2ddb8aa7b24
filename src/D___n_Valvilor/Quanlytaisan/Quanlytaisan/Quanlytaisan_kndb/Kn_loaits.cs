/*
 * Maps rows of table loaitaisan to DTLoaiTB objects through KetNoi, one statement per method. The
 * caller supplies both the text code and the name on insert; lookups by code or name return a
 * single record or null, and the table methods hand out and save back the raw DataTable.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
    public class KNLoaiTB
    {
        //codes, ordered
        public static List<string> LayDSLoaiTS()
        {
            List<string> ds_ma = new List<string>();
            foreach (DataRow d in KetNoi.LayBang("select maloaits from loaitaisan order by maloaits").Rows)
            {
                // maloaits must be text for this cast; no rows gives an empty list.
                ds_ma.Add((string)d[0]);
            }
            return ds_ma;
        }
        //one record by code or by name, null when none
        public static DTLoaiTB LayLoaiTS(string ma)
        {
            return Doc(KetNoi.LayBang("select * from loaitaisan where maloaits = $1", ma));
        }
        public static DTLoaiTB LayLoaiTSTheoTen(string ten)
        {
            // Matches the name exactly, so a difference in case or spacing finds nothing and
            // returns null.
            return Doc(KetNoi.LayBang("select * from loaitaisan where tenloaitaisan = $1", ten));
        }
        static DTLoaiTB Doc(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            // Relies on select * putting maloaits first and tenloaitaisan second; if several rows
            // match, the rest are ignored.
            return new DTLoaiTB { MaLoaiTS = (string)dt.Rows[0][0], TenLoaiTaiSan = (string)dt.Rows[0][1] };
        }
        //add, delete, update: true when a row changed
        public static bool ThemLoaiTS(DTLoaiTB lts)
        {
            return KetNoi.ThucThi("insert into loaitaisan (maloaits, tenloaitaisan) values ($1, $2)", lts.MaLoaiTS, lts.TenLoaiTaiSan);
        }
        public static bool XoaLoaiTS(string ma)
        {
            return KetNoi.ThucThi("delete from loaitaisan where maloaits = $1", ma);
        }
        public static bool CapNhatLoaiTS(DTLoaiTB lts)
        {
            // Parameter order is code then name, matching $1 and $2 rather than their order in the
            // SQL.
            return KetNoi.ThucThi("update loaitaisan set tenloaitaisan = $2 where maloaits = $1", lts.MaLoaiTS, lts.TenLoaiTaiSan);
        }
        //whole table, and saving it back
        public static DataTable LayBangLoaiTS()
        {
            return KetNoi.LayBang("select * from loaitaisan");
        }
        public static int CapNhatBangLoaiTS(DataTable dt)
        {
            // Saves added, changed and deleted rows in one call; 0 means the database refused
            // them.
            return KetNoi.LuuBang(dt, "loaitaisan");
        }
    }
}
