/// <summary>
/// Exposes the native library's PI value, read once during static initialization.
/// </summary>
public class CoordConvertLib {
  public static readonly double PI = CoordConvertLibPINVOKE.PI_get();

}
