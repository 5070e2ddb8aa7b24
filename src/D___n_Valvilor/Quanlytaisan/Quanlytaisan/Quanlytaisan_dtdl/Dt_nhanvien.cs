/*
 * Carries one staff member's text code and name between layers.
 */
namespace Doituong_dulieu
{
    //a staff member
    public class DTNhanVien
    {
        public string MaNV { get; set; }
        public string TenNhanVien { get; set; }
    }
}
