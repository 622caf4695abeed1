namespace DalneTro.GeometryAnalyzer.Models
{
    public class CutInfo
    {
    }
}
