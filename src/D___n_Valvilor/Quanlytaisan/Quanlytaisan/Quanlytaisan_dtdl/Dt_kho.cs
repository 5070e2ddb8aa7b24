/*
 * Carries a database-assigned integer code and a name between layers.
 */
namespace Quanlytaisan.Doituong_dulieu
{
    //a warehouse
    public class DTKho
    {
        public int Makho { get; set; }
        public string TenKho { get; set; }
    }
}
