/// <summary>
/// Holds four double values as public fields, with no behaviour or validation.
/// </summary>
public class LaicaCorrectParameter {
    public double dHeight;
    public double dDiffAngle;
    public double dRawDiffAngle;
    public double dDiffDist;

    public LaicaCorrectParameter() {
    }
}
