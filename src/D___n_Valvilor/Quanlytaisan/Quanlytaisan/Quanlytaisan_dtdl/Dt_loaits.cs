/*
 * Carries one asset type's text code and name between layers.
 */
namespace Doituong_dulieu
{
    //an asset type
    public class DTLoaiTB
    {
        public string MaLoaiTS { get; set; }
        public string TenLoaiTaiSan { get; set; }
    }
}
