/// <summary>
/// Base station change correction: the base position and the WGS84 XYZ shift applied to points
/// measured from it. Plain managed data with no native memory and nothing to dispose.
/// </summary>
public class BaseChangeCorrectParameter {
    public double dLatitude;
    public double dLongitude;
    public double dAltitude;
    public double dCorrect84x;
    public double dCorrect84y;
    public double dCorrect84h;

    public BaseChangeCorrectParameter() {
    }
}
