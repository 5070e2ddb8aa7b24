/*
 * Guards warehouse records, keyed by int codes, before writing them through KNKho. A new
 * warehouse's TenKho must not already be found by name. A warehouse being deleted or updated must
 * still resolve by its Makho. Each write method returns an empty string on success, or the message
 * for the first failing step. LayDSKhho turns the code list from KNKho into full objects one
 * lookup at a time. The DataTable methods pass a whole table through for bulk edits.
 */
using Quanlytaisan.Doituong_dulieu;
using System.Collections.Generic;
using System.Data;
using Quanlytaisan.Ketnoi_database;
namespace Quanlytaisan.Xuly_dulieu
{
    public class XLKho
    {
        //processing datasource
        public static List<DTKho> LayDSKhho()
        {
            List<DTKho> ds_kho = new List<DTKho>();
            List<int> ds_makh = KNKho.LayDSKho();
            foreach(int k in ds_makh)
            {
                DTKho kh = KNKho.LayKho(k);
                ds_kho.Add(kh);
            }
            return ds_kho;
        }
        //Add new item
        public static string ThemKho(DTKho kho)
        {
            string loi = "";
            if (KNKho.LayKhoTheoTen(kho.TenKho) != null)
            {
                loi += "Kho đã tồn tại.";
                return loi;
            }
            if(!KNKho.ThemKho(kho))
            {
                loi += "Không thêm được kho.";
            }
            return loi;
        }
        //Delete item
        public static string XoaKho(DTKho kho)
        {
            string loi = "";
            // When the Makho does not resolve, the method returns the select message and
            // KNKho.XoaKho is never called.
            if (KNKho.LayKho(kho.Makho)==null)
            {
                loi += "Chọn kho cần xóa.";
                return loi;
            }
            if (KNKho.LayKho(kho.Makho)!=null)
            {
                if (!KNKho.XoaKho(kho.Makho))
                    loi += "Không xóa được kho.";

            }
            return loi;
        }
        //Update item
        public static string UpdateKho(DTKho kho)
        {
            string loi = "";
            if(KNKho.LayKho(kho.Makho)==null)
            {
                loi += "Chọn kho cần sửa.";
                return loi;
            }
            if(!KNKho.CapNhatKho(kho))
            {
                loi += "Không sửa được kho.";
            }
            return loi;
        }
        public static DataTable LayBangKho()
        {
            return KNKho.LayBangKho();
        }
        public static bool CapNhatBangKho(DataTable dt)
        {
            // Only a positive count of saved rows maps to true.
            if (KNKho.CapNhatBangKho(dt)>0)
                return true;
            else return false;
        }
    }
}
