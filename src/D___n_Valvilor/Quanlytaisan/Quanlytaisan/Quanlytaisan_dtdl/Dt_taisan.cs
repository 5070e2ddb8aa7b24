/*
 * Carries one asset's text code and name between layers.
 */
namespace Doituong_dulieu
{
    //an asset
    public class DTTaiSan
    {
        public string MaTS { get; set; }
        public string TenTaiSan { get; set; }
    }
}
