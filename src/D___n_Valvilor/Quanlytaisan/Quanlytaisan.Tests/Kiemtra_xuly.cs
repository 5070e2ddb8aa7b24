/*
 * Exercises the XL classes for departments, warehouses, asset types, suppliers, staff and assets,
 * plus the supplier phone check, against a live PostgreSQL database reached through KetNoi. xUnit
 * builds a new instance of the class for each test, so the constructor empties every table and
 * each test starts from zero rows and restarted counters. Each entity test follows the same path:
 * two adds, an add refused for a repeated name, an update, an update that must fail, a delete, a
 * repeated delete, and then a whole-table round trip through LayBang and CapNhatBang. Parallel
 * runs are disabled for the assembly because all tests share one database.
 */
using System;
using System.Data;
using System.Linq;
using Doituong_dulieu;
using Ketnoi_database;
using Quanlytaisan.Doituong_dulieu;
using Quanlytaisan.Xuly_dulieu;
using Xuly_dulieu;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace Quanlytaisan.Tests
{
    //the XL classes against the real database, emptied before each test
    public class Kiemtra_xuly
    {
        /// <summary>
        /// Runs before every test; the tests hard-code keys such as 1 and 2 and exact row counts,
        /// so they depend on this reset.
        /// </summary>
        public Kiemtra_xuly()
        {
            // restart identity resets the counters behind generated keys, so in Kho and NhaCungCap
            // the first two inserts get codes 1 and 2; the result of ThucThi is ignored here.
            KetNoi.ThucThi("truncate bophan, kho, loaitaisan, nhacungcap, nhanvien, taisan restart identity");
        }
        [Fact]
        public void BoPhan()
        {
            // The XL layer returns an empty string for success and a message otherwise; these
            // first two adds use distinct codes and names.
            Assert.Equal("", XLBoPhan.ThemBP(new DTBoPhan { MaBP = "B1", TenBP = "A" }));
            Assert.Equal("", XLBoPhan.ThemBP(new DTBoPhan { MaBP = "B2", TenBP = "B" }));
            // B3 is a new code but B is already a name, so the refusal comes from the name and not
            // the code.
            Assert.Equal("Khoa phòng đã tồn tại.", XLBoPhan.ThemBP(new DTBoPhan { MaBP = "B3", TenBP = "B" }));
            Assert.Equal("", XLBoPhan.UpdateBP(new DTBoPhan { MaBP = "B1", TenBP = "C" }));
            // An update that leaves TenBP null is expected to return the failure message rather
            // than an empty string.
            Assert.Equal("Không sửa được bộ phận.", XLBoPhan.UpdateBP(new DTBoPhan { MaBP = "B1" }));
            Assert.Equal("", XLBoPhan.XoaBP(new DTBoPhan { MaBP = "B2" }));
            // B2 is already gone, so deleting it again is expected to return a message instead of
            // an empty string.
            Assert.Equal("Chọn bộ phận phòng cần xóa.", XLBoPhan.XoaBP(new DTBoPhan { MaBP = "B2" }));
            // Only B1, now renamed C, should remain; Assert.Single fails on any other count.
            Assert.Equal("C", Assert.Single(XLBoPhan.LayDSBP()).TenBP);
            DataTable dt = XLBoPhan.LayBangBP();
            // Values go in column order, code then name, matching the select * layout; the new row
            // is in the Added state, which the save turns into an insert.
            dt.Rows.Add("B4", "D");
            Assert.True(XLBoPhan.CapNhatBangBP(dt));
            // Codes are expected in sorted order, B1 before B4.
            Assert.Equal(new[] { "B1", "B4" }, XLBoPhan.LayDSBP().Select(x => x.MaBP));
        }
        [Fact]
        public void Kho()
        {
            Assert.Equal("", XLKho.ThemKho(new DTKho { TenKho = "A" }));
            Assert.Equal("", XLKho.ThemKho(new DTKho { TenKho = "B" }));
            Assert.Equal("Kho đã tồn tại.", XLKho.ThemKho(new DTKho { TenKho = "B" }));
            // Makho 1 is warehouse A because the constructor restarted the counter; after this
            // call it is named C.
            Assert.Equal("", XLKho.UpdateKho(new DTKho { Makho = 1, TenKho = "C" }));
            Assert.Equal("Không sửa được kho.", XLKho.UpdateKho(new DTKho { Makho = 1 }));
            // Makho 2 is warehouse B, added second.
            Assert.Equal("", XLKho.XoaKho(new DTKho { Makho = 2 }));
            Assert.Equal("Chọn kho cần xóa.", XLKho.XoaKho(new DTKho { Makho = 2 }));
            Assert.Equal("C", Assert.Single(XLKho.LayDSKhho()).TenKho);
            DataTable dt = XLKho.LayBangKho();
            // The key column is left null here, unlike the string-keyed tables, and the save is
            // still expected to succeed with names C then D afterwards.
            dt.Rows.Add(null, "D");
            Assert.True(XLKho.CapNhatBangKho(dt));
            Assert.Equal(new[] { "C", "D" }, XLKho.LayDSKhho().Select(x => x.TenKho));
        }
        [Fact]
        public void LoaiTB()
        {
            // Same sequence as BoPhan, with codes L1 to L4.
            Assert.Equal("", XLLoaiTB.ThemLoaiTS(new DTLoaiTB { MaLoaiTS = "L1", TenLoaiTaiSan = "A" }));
            Assert.Equal("", XLLoaiTB.ThemLoaiTS(new DTLoaiTB { MaLoaiTS = "L2", TenLoaiTaiSan = "B" }));
            Assert.Equal("Loại thiết bị đã tồn tại.", XLLoaiTB.ThemLoaiTS(new DTLoaiTB { MaLoaiTS = "L3", TenLoaiTaiSan = "B" }));
            Assert.Equal("", XLLoaiTB.UpdateLoaiTS(new DTLoaiTB { MaLoaiTS = "L1", TenLoaiTaiSan = "C" }));
            Assert.Equal("Không sửa được loại tài sản.", XLLoaiTB.UpdateLoaiTS(new DTLoaiTB { MaLoaiTS = "L1" }));
            Assert.Equal("", XLLoaiTB.XoaLoaiTS(new DTLoaiTB { MaLoaiTS = "L2" }));
            Assert.Equal("Chọn loại tài sản cần xóa.", XLLoaiTB.XoaLoaiTS(new DTLoaiTB { MaLoaiTS = "L2" }));
            Assert.Equal("C", Assert.Single(XLLoaiTB.LayDSLoaiTS()).TenLoaiTaiSan);
            DataTable dt = XLLoaiTB.LayBangLoaiTS();
            dt.Rows.Add("L4", "D");
            Assert.True(XLLoaiTB.CapNhatBangLoaiTS(dt));
            Assert.Equal(new[] { "L1", "L4" }, XLLoaiTB.LayDSLoaiTS().Select(x => x.MaLoaiTS));
        }
        [Fact]
        public void NhaCungCap()
        {
            // As in Kho, no supplier code is given, and 1 and 2 refer to the first and second
            // adds.
            Assert.Equal("", XLNhaCungCap.ThemNCC(new DTNhaCungCap { Ten_NCC = "A" }));
            Assert.Equal("", XLNhaCungCap.ThemNCC(new DTNhaCungCap { Ten_NCC = "B" }));
            Assert.Equal("Nhà cung cấp đã tồn tại.", XLNhaCungCap.ThemNCC(new DTNhaCungCap { Ten_NCC = "B" }));
            Assert.Equal("", XLNhaCungCap.UpdateNCC(new DTNhaCungCap { Ma_NCC = 1, Ten_NCC = "C" }));
            Assert.Equal("Không sửa được nhà cung cấp.", XLNhaCungCap.UpdateNCC(new DTNhaCungCap { Ma_NCC = 1 }));
            Assert.Equal("", XLNhaCungCap.XoaNCC(new DTNhaCungCap { Ma_NCC = 2 }));
            Assert.Equal("Chọn nhà cung cấp cần xóa.", XLNhaCungCap.XoaNCC(new DTNhaCungCap { Ma_NCC = 2 }));
            Assert.Equal("C", Assert.Single(XLNhaCungCap.LayDSNCC()).Ten_NCC);
            DataTable dt = XLNhaCungCap.LayBangNCC();
            dt.Rows.Add(null, "D");
            Assert.True(XLNhaCungCap.CapNhatBangNCC(dt));
            Assert.Equal(new[] { "C", "D" }, XLNhaCungCap.LayDSNCC().Select(x => x.Ten_NCC));
        }
        [Fact]
        public void NhanVien()
        {
            // Same sequence as BoPhan, with codes N1 to N4.
            Assert.Equal("", XLNhanVien.ThemNV(new DTNhanVien { MaNV = "N1", TenNhanVien = "A" }));
            Assert.Equal("", XLNhanVien.ThemNV(new DTNhanVien { MaNV = "N2", TenNhanVien = "B" }));
            Assert.Equal("Nhân viên đã tồn tại.", XLNhanVien.ThemNV(new DTNhanVien { MaNV = "N3", TenNhanVien = "B" }));
            Assert.Equal("", XLNhanVien.UpdateNV(new DTNhanVien { MaNV = "N1", TenNhanVien = "C" }));
            Assert.Equal("Không sửa được nhân viên.", XLNhanVien.UpdateNV(new DTNhanVien { MaNV = "N1" }));
            Assert.Equal("", XLNhanVien.XoaNV(new DTNhanVien { MaNV = "N2" }));
            Assert.Equal("Chọn nhân viên cần xóa.", XLNhanVien.XoaNV(new DTNhanVien { MaNV = "N2" }));
            Assert.Equal("C", Assert.Single(XLNhanVien.LayDSNV()).TenNhanVien);
            DataTable dt = XLNhanVien.LayBangNV();
            dt.Rows.Add("N4", "D");
            Assert.True(XLNhanVien.CapNhatBangNV(dt));
            Assert.Equal(new[] { "N1", "N4" }, XLNhanVien.LayDSNV().Select(x => x.MaNV));
        }
        [Fact]
        public void TaiSan()
        {
            Assert.Equal("", XLTaiSan.ThemTS(new DTTaiSan { MaTS = "T1", TenTaiSan = "A" }));
            Assert.Equal("", XLTaiSan.ThemTS(new DTTaiSan { MaTS = "T2", TenTaiSan = "B" }));
            // Same case as in BoPhan: T3 is a new code, B an existing name.
            Assert.Equal("Tên tài sản đã tồn tại.", XLTaiSan.ThemTS(new DTTaiSan { MaTS = "T3", TenTaiSan = "B" }));
            Assert.Equal("", XLTaiSan.UpdateTS(new DTTaiSan { MaTS = "T1", TenTaiSan = "C" }));
            Assert.Equal("Không sửa được tài sản.", XLTaiSan.UpdateTS(new DTTaiSan { MaTS = "T1" }));
            Assert.Equal("", XLTaiSan.XoaTS(new DTTaiSan { MaTS = "T2" }));
            Assert.Equal("Chọn tài sản cần xóa.", XLTaiSan.XoaTS(new DTTaiSan { MaTS = "T2" }));
            Assert.Equal("C", Assert.Single(XLTaiSan.LayDSTS()).TenTaiSan);
            DataTable dt = XLTaiSan.LayBangTS();
            dt.Rows.Add("T4", "D");
            Assert.True(XLTaiSan.CapNhatBangTS(dt));
            Assert.Equal(new[] { "T1", "T4" }, XLTaiSan.LayDSTS().Select(x => x.MaTS));
        }
        [Fact]
        public void KiemTraTel()
        {
            // Five characters fail the length check; the message ends with Environment.NewLine.
            Assert.Equal("Chiều dài số điện thoại không hợp lệ!" + Environment.NewLine, XLNhaCungCap.KiemTraTel("09123"));
            // Ten characters pass the length check, so the letter a is what triggers the character
            // message.
            Assert.Equal("Ký tự chưa hôp lệ!" + Environment.NewLine, XLNhaCungCap.KiemTraTel("09123a5678"));
            // Ten digits give an empty string, meaning no problem was found.
            Assert.Equal("", XLNhaCungCap.KiemTraTel("0912345678"));
        }
        [Fact]
        public void PostgreSQLTuChoi()
        {
            // Sets up B1 so the next add repeats its code with a new name.
            XLBoPhan.ThemBP(new DTBoPhan { MaBP = "B1", TenBP = "A" });
            // Name C is new, so this is not the duplicate-name message; the test expects the
            // database to reject the repeated code B1 and ThemBP to report that the add failed.
            Assert.Equal("Không thêm được khoa phòng.", XLBoPhan.ThemBP(new DTBoPhan { MaBP = "B1", TenBP = "C" }));
            DataTable dt = XLBoPhan.LayBangBP();
            // A second row with code B1 makes the save fail; KetNoi.LuuBang turns such a refusal
            // into 0, and the XL call is expected to report false.
            dt.Rows.Add("B1", "D");
            Assert.False(XLBoPhan.CapNhatBangBP(dt));
        }
    }
}
