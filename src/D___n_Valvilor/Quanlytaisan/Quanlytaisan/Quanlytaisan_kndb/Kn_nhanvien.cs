/*
 * Maps rows of table nhanvien to DTNhanVien objects through KetNoi, one SQL statement per method.
 * Codes are text chosen by the caller; reads return an ordered code list, one record or null, or
 * the whole table, and writes report success as true or as a nonzero row count.
 */
using System.Collections.Generic;
using System.Data;
using Doituong_dulieu;
namespace Ketnoi_database
{
    public class KNNhanVien
    {
        //codes, ordered
        public static List<string> LayDSNV()
        {
            List<string> ds_ma = new List<string>();
            foreach (DataRow d in KetNoi.LayBang("select manv from nhanvien order by manv").Rows)
            {
                // manv must be text for this cast; an empty table gives an empty list.
                ds_ma.Add((string)d[0]);
            }
            return ds_ma;
        }
        //one record by code or by name, null when none
        public static DTNhanVien LayNV(string ma)
        {
            return Doc(KetNoi.LayBang("select * from nhanvien where manv = $1", ma));
        }
        public static DTNhanVien LayNVTheoTen(string ten)
        {
            // Exact match on tennhanvien; with several matches Doc keeps only the first.
            return Doc(KetNoi.LayBang("select * from nhanvien where tennhanvien = $1", ten));
        }
        static DTNhanVien Doc(DataTable dt)
        {
            if (dt.Rows.Count == 0)
                return null;
            // Relies on select * listing manv before tennhanvien; a NULL in either column makes
            // the cast throw.
            return new DTNhanVien { MaNV = (string)dt.Rows[0][0], TenNhanVien = (string)dt.Rows[0][1] };
        }
        //add, delete, update: true when a row changed
        public static bool ThemNV(DTNhanVien nv)
        {
            return KetNoi.ThucThi("insert into nhanvien (manv, tennhanvien) values ($1, $2)", nv.MaNV, nv.TenNhanVien);
        }
        public static bool XoaNV(string ma)
        {
            return KetNoi.ThucThi("delete from nhanvien where manv = $1", ma);
        }
        public static bool CapNhatNV(DTNhanVien nv)
        {
            // $1 takes the code and $2 the name, so the code is passed first.
            return KetNoi.ThucThi("update nhanvien set tennhanvien = $2 where manv = $1", nv.MaNV, nv.TenNhanVien);
        }
        //whole table, and saving it back
        public static DataTable LayBangNV()
        {
            return KetNoi.LayBang("select * from nhanvien");
        }
        public static int CapNhatBangNV(DataTable dt)
        {
            // 0 means the database refused the changes; otherwise the number of rows saved.
            return KetNoi.LuuBang(dt, "nhanvien");
        }
    }
}
