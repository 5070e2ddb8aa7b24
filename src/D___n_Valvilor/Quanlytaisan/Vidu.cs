#:project Quanlytaisan/Quanlytaisan.csproj
using System;
using Doituong_dulieu;
using Xuly_dulieu;
//adds departments, one of them twice, lists them and checks a phone number
Console.WriteLine("Them KT: " + XLBoPhan.ThemBP(new DTBoPhan { MaBP = "KT", TenBP = "Ke toan" }));
Console.WriteLine("Them HC: " + XLBoPhan.ThemBP(new DTBoPhan { MaBP = "HC", TenBP = "Hanh chinh" }));
// The code is new but the name repeats KT's, so the name check turns it down.
Console.WriteLine("Them KT2: " + XLBoPhan.ThemBP(new DTBoPhan { MaBP = "KT2", TenBP = "Ke toan" }));
foreach (DTBoPhan bp in XLBoPhan.LayDSBP())
{
    Console.WriteLine(bp.MaBP + " " + bp.TenBP);
}
// Write, not WriteLine, because the returned messages already end with a newline.
Console.Write("KiemTraTel(09a1): " + XLNhaCungCap.KiemTraTel("09a1"));
