/*
 * Carries a database-assigned integer code and a name between layers.
 */
namespace Doituong_dulieu
{
    //a supplier
    public class DTNhaCungCap
    {
        public int Ma_NCC { get; set; }
        public string Ten_NCC { get; set; }
    }
}
