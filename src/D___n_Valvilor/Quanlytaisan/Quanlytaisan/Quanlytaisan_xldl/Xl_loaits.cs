/*
 * Applies the same guard-then-write pattern to asset types through KNLoaiTB, using string codes.
 * Before an insert, the name must be unused. Before a delete or update, the code must still
 * resolve. Each write returns an empty string on success, or a single message for the step that
 * stopped it. LayDSLoaiTS builds objects by loading each code returned by KNLoaiTB. The DataTable
 * methods fetch and save a whole table at once.
 */
using Doituong_dulieu;
using System.Collections.Generic;
using System.Data;
using Ketnoi_database;
namespace Xuly_dulieu
{
    public class XLLoaiTB
    {
        //processing datasource
        public static List<DTLoaiTB> LayDSLoaiTS()
        {
            List<DTLoaiTB> ds_lts = new List<DTLoaiTB>();
            List<string> ds_malts = KNLoaiTB.LayDSLoaiTS();
            foreach (string lts in ds_malts)
            {
                DTLoaiTB lt = KNLoaiTB.LayLoaiTS(lts);
                ds_lts.Add(lt);
            }
            return ds_lts;
        }
        //Add new item
        public static string ThemLoaiTS(DTLoaiTB lts)
        {
            string loi = "";
            // The name check comes first, so a name that is already taken returns only the exists
            // message, with no insert.
            if (KNLoaiTB.LayLoaiTSTheoTen(lts.TenLoaiTaiSan) != null)
            {
                loi += "Loại thiết bị đã tồn tại.";
                return loi;
            }
            if (!KNLoaiTB.ThemLoaiTS(lts))
            {
                loi += "Không thêm được loại thiết bị.";
            }
            return loi;
        }
        //Delete item
        public static string XoaLoaiTS(DTLoaiTB lts)
        {
            string loi = "";
            if (KNLoaiTB.LayLoaiTS(lts.MaLoaiTS) == null)
            {
                loi += "Chọn loại tài sản cần xóa.";
                return loi;
            }
            // This runs only for a code that still resolves; a false from KNLoaiTB.XoaLoaiTS
            // becomes the failure message.
            if (!KNLoaiTB.XoaLoaiTS(lts.MaLoaiTS))
            {
                loi += "Không xóa được loại tài sản.";
            }
            return loi;
        }
        //Update item
        public static string UpdateLoaiTS(DTLoaiTB lts)
        {
            string loi = "";
            if (KNLoaiTB.LayLoaiTS(lts.MaLoaiTS) == null)
            {
                loi += "Chọn loại tài sản cần sửa.";
                return loi;
            }
            // The existence check above has already passed, so this message means the update call
            // itself returned false.
            if (!KNLoaiTB.CapNhatLoaiTS(lts))
            {
                loi += "Không sửa được loại tài sản.";
            }
            return loi;
        }
        public static DataTable LayBangLoaiTS()
        {
            return KNLoaiTB.LayBangLoaiTS();
        }
        public static bool CapNhatBangLoaiTS(DataTable dt)
        {
            if (KNLoaiTB.CapNhatBangLoaiTS(dt) > 0)
                return true;
            else return false;
        }
    }
}
