/*
 * Guards supplier records, keyed by int codes, around KNNhaCungCap. A new supplier is refused when
 * its Ten_NCC is found. Deletes and updates require an existing Ma_NCC. Write results are empty
 * strings on success or a message otherwise. KiemTraTel checks a phone string on its own without
 * calling KNNhaCungCap. Its messages end with Environment.NewLine.
 */
using System;
using Doituong_dulieu;
using System.Collections.Generic;
using System.Data;
using Ketnoi_database;
namespace Xuly_dulieu
{
    public class XLNhaCungCap
    {
        //processing datasource
        public static List<DTNhaCungCap> LayDSNCC()
        {
            List<DTNhaCungCap> ds_ncc = new List<DTNhaCungCap>();
            List<int> ds_ma_ncc = KNNhaCungCap.LayDSNCC();
            foreach (int ma_ncc in ds_ma_ncc)
            {
                DTNhaCungCap ncc = KNNhaCungCap.LayNCC(ma_ncc);
                ds_ncc.Add(ncc);
            }
            return ds_ncc;
        }
        //Add new item
        public static string ThemNCC(DTNhaCungCap ncc)
        {
            string loi = "";
            if (KNNhaCungCap.LayNCCTheoTen(ncc.Ten_NCC)!=null)
            {
                loi += "Nhà cung cấp đã tồn tại.";
                return loi;
            }
            if (!KNNhaCungCap.ThemNCC(ncc))
            {
                loi += "Không thêm được loại tài sản.";
            }
            return loi;
        }
        //Delete item
        public static string XoaNCC(DTNhaCungCap ncc)
        {
            string loi = "";
            if (KNNhaCungCap.LayNCC(ncc.Ma_NCC) == null)
            {
                loi += "Chọn nhà cung cấp cần xóa.";
                return loi;
            }
            if (!KNNhaCungCap.XoaNCC(ncc.Ma_NCC))
            {
                loi += "Không xóa được nhà cung cấp.";
            }
            return loi;
        }
        //Update item
        public static string UpdateNCC(DTNhaCungCap ncc)
        {
            string loi = "";
            if (KNNhaCungCap.LayNCC(ncc.Ma_NCC) == null)
            {
                loi += "Chọn nhà cung cấp cần sửa.";
                return loi;
            }
            if (!KNNhaCungCap.CapNhatNCC(ncc))
            {
                loi += "Không sửa được nhà cung cấp.";
            }
            return loi;
        }
        public static DataTable LayBangNCC()
        {
            return KNNhaCungCap.LayBangNCC();
        }
        public static bool CapNhatBangNCC(DataTable dt)
        {
            if (KNNhaCungCap.CapNhatBangNCC(dt) > 0)
                return true;
            else return false;
        }
        /// <summary>
        /// Returns at most one message: the length check runs first, and the character scan runs
        /// only if the length check passes. SDT must not be null, since its Length is read before
        /// anything else.
        /// </summary>
        public static string KiemTraTel(string SDT)
        {
            string chuoiLoi = "";
            // Sets only a minimum length: "09123" has 5 characters and gets the length message,
            // while a string of 10 or more characters of any length goes on to the scan.
            if (SDT.Length < 10)
            {
                
                chuoiLoi = chuoiLoi + "Chiều dài số điện thoại không hợp lệ!" + Environment.NewLine;
                return chuoiLoi;

            }
            else
            {
                char[] arrSDT = SDT.ToCharArray();
                for(int i=0;i<arrSDT.Length;i++)
                {
                    // Char.IsDigit accepts Unicode decimal digits only, so spaces, dashes or a
                    // leading plus fail. For "0912a45678" the scan stops at index 4.
                    if(Char.IsDigit(arrSDT[i])==false)
                    {
                        chuoiLoi = chuoiLoi + "Ký tự chưa hôp lệ!" + Environment.NewLine;
                        // The break means one message is added however many characters are
                        // invalid. A string such as "0912345678" leaves the result empty.
                        break;
                    }
                }
            }
            return chuoiLoi;
        }
    }
}
