/*
 * Applies business rules to department records before handing each change to KNBoPhan. Add, delete
 * and update first run a KNBoPhan lookup as a guard. Each returns an empty string on success, or
 * one message explaining the first step that failed, so callers test for an empty result rather
 * than a bool. Listing fetches every code first and then loads each record by its code. The
 * DataTable pair offers a bulk path: fetch a table, edit it, and pass it back to be saved.
 */
using Doituong_dulieu;
using System.Collections.Generic;
using System.Data;
using Ketnoi_database;
namespace Xuly_dulieu
{
    public class XLBoPhan
    {
        //processing datasource
        public static List<DTBoPhan> LayDSBP()
        {
            // Makes one KNBoPhan.LayBP call per code, so the list keeps the order of the code list
            // and has one entry per code.
            List<DTBoPhan> ds_bp = new List<DTBoPhan>();
            List<string> ds_mabp = KNBoPhan.LayDSBP();
            foreach (string mabp in ds_mabp)
            {
                DTBoPhan bp = KNBoPhan.LayBP(mabp);
                ds_bp.Add(bp);
            }
            return ds_bp;
        }
        //Add new item
        public static string ThemBP(DTBoPhan kp)
        {
            string loi = "";
            // Uniqueness is judged by TenBP alone, and the insert is never attempted when the name
            // is found.
            if (KNBoPhan.LayKPTheoTen(kp.TenBP)!=null)
            {
                loi += "Khoa phòng đã tồn tại.";
                return loi;
            }
            if (!KNBoPhan.ThemBP(kp))
            {
                loi += "Không thêm được khoa phòng.";
            }
            return loi;
        }
        //Delete item
        public static string XoaBP(DTBoPhan kp)
        {
            string loi = "";
            if (KNBoPhan.LayBP(kp.MaBP) == null)
            {
                loi += "Chọn bộ phận phòng cần xóa.";
                return loi;
            }
            if (KNBoPhan.LayBP(kp.MaBP) != null)
            {
                if (!KNBoPhan.XoaBP(kp.MaBP))
                    loi += "Không xóa được bộ phận.";

            }
            return loi;
        }
        //Update item
        public static string UpdateBP(DTBoPhan kp)
        {
            string loi = "";
            if (KNBoPhan.LayBP(kp.MaBP) == null)
            {
                loi += "Chọn bộ phận cần sửa.";
                return loi;
            }
            if (!KNBoPhan.CapNhatBP(kp))
            {
                loi += "Không sửa được bộ phận.";
            }
            return loi;
        }
        public static DataTable LayBangBP()
        {
            return KNBoPhan.LayBangBP();
        }
        public static bool CapNhatBangBP(DataTable dt)
        {
            // Returns true only when KNBoPhan reports at least one row saved; a count of zero,
            // such as for a table with no changes, gives false.
            if (KNBoPhan.CapNhatBangBP(dt) > 0)
                return true;
            else return false;
        }

    }
}
