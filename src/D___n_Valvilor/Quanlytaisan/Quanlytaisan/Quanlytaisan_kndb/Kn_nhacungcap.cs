/*
 * Reads and writes supplier rows in table nhacungcap through KetNoi, converting them to
 * DTNhaCungCap. The integer key ma_ncc is not sent on insert, so the database assigns it; lookups
 * return one record or null, and the table methods hand out and save back the raw DataTable.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
    public class KNNhaCungCap
    {
        //codes, ordered
        public static List<int> LayDSNCC()
        {
            List<int> ds_ma = new List<int>();
            foreach (DataRow d in KetNoi.LayBang("select ma_ncc from nhacungcap order by ma_ncc").Rows)
            {
                // ma_ncc must come back as a 32-bit integer for this unboxing cast.
                ds_ma.Add((int)d[0]);
            }
            return ds_ma;
        }
        //one record by code or by name, null when none
        public static DTNhaCungCap LayNCC(int ma)
        {
            return Doc(KetNoi.LayBang("select * from nhacungcap where ma_ncc = $1", ma));
        }
        public static DTNhaCungCap LayNCCTheoTen(string ten)
        {
            return Doc(KetNoi.LayBang("select * from nhacungcap where ten_ncc = $1", ten));
        }
        static DTNhaCungCap Doc(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            // Column 0 is ma_ncc and column 1 ten_ncc; only the first matching row is used.
            return new DTNhaCungCap { Ma_NCC = (int)dt.Rows[0][0], Ten_NCC = (string)dt.Rows[0][1] };
        }
        //add, delete, update: true when a row changed
        public static bool ThemNCC(DTNhaCungCap ncc)
        {
            // Ma_NCC on the argument is ignored; only the name is inserted.
            return KetNoi.ThucThi("insert into nhacungcap (ten_ncc) values ($1)", ncc.Ten_NCC);
        }
        public static bool XoaNCC(int ma)
        {
            return KetNoi.ThucThi("delete from nhacungcap where ma_ncc = $1", ma);
        }
        public static bool CapNhatNCC(DTNhaCungCap ncc)
        {
            // The code binds to $1 and the name to $2, so the argument order must stay code first.
            return KetNoi.ThucThi("update nhacungcap set ten_ncc = $2 where ma_ncc = $1", ncc.Ma_NCC, ncc.Ten_NCC);
        }
        //whole table, and saving it back
        public static DataTable LayBangNCC()
        {
            return KetNoi.LayBang("select * from nhacungcap");
        }
        public static int CapNhatBangNCC(DataTable dt)
        {
            // Returns the count of saved rows, or 0 when the database refuses.
            return KetNoi.LuuBang(dt, "nhacungcap");
        }
    }
}
