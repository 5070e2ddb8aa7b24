/*
 * Carries one department's text code and name between layers.
 */
namespace Doituong_dulieu
{
    //a department
    public class DTBoPhan
    {
        public string MaBP { get; set; }
        public string TenBP { get; set; }
    }
}
