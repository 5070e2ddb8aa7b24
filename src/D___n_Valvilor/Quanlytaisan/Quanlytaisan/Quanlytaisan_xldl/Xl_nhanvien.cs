/*
 * Guards employee records, keyed by string codes, before passing writes to KNNhanVien. Add checks
 * for the name first. Delete and update check that MaNV still resolves. Every write returns an
 * empty string on success, or one message for the first failing step. LayDSNV builds full objects
 * from the code list with one KNNhanVien.LayNV call per code. The DataTable pair supports bulk
 * editing.
 */
using Doituong_dulieu;
using System.Collections.Generic;
using System.Data;
using Ketnoi_database;
namespace Xuly_dulieu
{
    public class XLNhanVien
    {
        //processing datasource
        public static List<DTNhanVien> LayDSNV()
        {
            List<DTNhanVien> ds_nv = new List<DTNhanVien>();
            List<string> ds_manv = KNNhanVien.LayDSNV();
            foreach (string manv in ds_manv)
            {
                DTNhanVien nv = KNNhanVien.LayNV(manv);
                ds_nv.Add(nv);
            }
            return ds_nv;
        }
        //Add new item
        public static string ThemNV(DTNhanVien nv)
        {
            string loi = "";
            // Duplicates are judged by TenNhanVien alone, so a second employee with the same name
            // is refused even when the MaNV differs.
            if (KNNhanVien.LayNVTheoTen(nv.TenNhanVien)!=null)
            {
                loi += "Nhân viên đã tồn tại.";
                return loi;
            }
            if (!KNNhanVien.ThemNV(nv))
            {
                loi += "Không thêm được loại tài sản.";
            }
            return loi;
        }
        //Delete item
        public static string XoaNV(DTNhanVien nv)
        {
            string loi = "";
            // When the MaNV does not resolve, the method returns the select message before
            // KNNhanVien.XoaNV is ever called.
            if (KNNhanVien.LayNV(nv.MaNV) == null)
            {
                loi += "Chọn nhân viên cần xóa.";
                return loi;
            }
            if (!KNNhanVien.XoaNV(nv.MaNV))
            {
                loi += "Không xóa được nhân viên.";
            }
            return loi;
        }
        //Update item
        public static string UpdateNV(DTNhanVien nv)
        {
            string loi = "";
            if (KNNhanVien.LayNV(nv.MaNV) == null)
            {
                loi += "Chọn nhân viên cần sửa.";
                return loi;
            }
            if (!KNNhanVien.CapNhatNV(nv))
            {
                loi += "Không sửa được nhân viên.";
            }
            return loi;
        }
        public static DataTable LayBangNV()
        {
            return KNNhanVien.LayBangNV();
        }
        public static bool CapNhatBangNV(DataTable dt)
        {
            // Returns true only when KNNhanVien reports more than zero rows saved.
            if (KNNhanVien.CapNhatBangNV(dt) > 0)
                return true;
            else return false;
        }

    }
}
