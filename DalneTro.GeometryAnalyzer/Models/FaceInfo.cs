namespace DalneTro.GeometryAnalyzer.Models
{
    public class FaceInfo
    {
    }
}
