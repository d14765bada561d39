// Stand-in for the licence type of SkinSoft VisualStyler, a commercial skinning component that no
// registry serves. Only the resource class Form1 names it; the program runs without skinning.
namespace SkinSoft.VisualStyler.Licensing
{
    public class VisualStylerLicense
    {
    }
}
