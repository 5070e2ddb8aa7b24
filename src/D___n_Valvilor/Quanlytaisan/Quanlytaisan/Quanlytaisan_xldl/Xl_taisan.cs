/*
 * Guards asset records, keyed by string codes, around KNTaiSan. A new asset is refused when its
 * TenTaiSan is already found. Deletes and updates need a MaTS that still resolves. Each write
 * returns an empty string on success, or the message for the first failing step. LayDSTS loads
 * each asset by the codes KNTaiSan lists. The DataTable methods move a whole table in and out for
 * bulk edits.
 */
using Doituong_dulieu;
using System.Collections.Generic;
using System.Data;
using Ketnoi_database;
namespace Xuly_dulieu
{
    public class XLTaiSan
    {
        //processing datasource
        public static List<DTTaiSan> LayDSTS()
        {
            List<DTTaiSan> ds_ts = new List<DTTaiSan>();
            List<string> ds_mats = KNTaiSan.LayDSTS();
            foreach (string ts in ds_mats)
            {
                DTTaiSan tam = KNTaiSan.LayTS(ts);
                ds_ts.Add(tam);
            }
            return ds_ts;
        }
        //Add new item
        public static string ThemTS(DTTaiSan ts)
        {
            string loi = "";
            // Uniqueness rests on TenTaiSan, not MaTS, so two assets cannot share a name.
            if (KNTaiSan.LayTSTheoTen(ts.TenTaiSan)!=null)
            {
                loi += "Tên tài sản đã tồn tại.";
                return loi;
            }
            if (!KNTaiSan.ThemTS(ts))
            {
                loi += "Không thêm được tài sản.";
            }
            return loi;
        }
        //Delete item
        public static string XoaTS(DTTaiSan ts)
        {
            string loi = "";
            if (KNTaiSan.LayTS(ts.MaTS) == null)
            {
                loi += "Chọn tài sản cần xóa.";
                return loi;
            }
            if (!KNTaiSan.XoaTS(ts.MaTS))
            {
                loi += "Không xóa được tài sản.";
            }
            return loi;
        }
        //Update item
        public static string UpdateTS(DTTaiSan ts)
        {
            string loi = "";
            // Existence is checked first, so an unknown MaTS returns the select message and no
            // update is attempted.
            if (KNTaiSan.LayTS(ts.MaTS) == null)
            {
                loi += "Chọn tài sản cần sửa.";
                return loi;
            }
            if (!KNTaiSan.CapNhatTS(ts))
            {
                loi += "Không sửa được tài sản.";
            }
            return loi;
        }
        public static DataTable LayBangTS()
        {
            return KNTaiSan.LayBangTS();
        }
        public static bool CapNhatBangTS(DataTable dt)
        {
            // A zero count of saved rows, for example from an unchanged table, returns false.
            if (KNTaiSan.CapNhatBangTS(dt) > 0)
                return true;
            else return false;
        }
    }
}
