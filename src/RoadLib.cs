/// <summary>
/// Exposes the native global g_nCenterMileageRange as a read-only static property.
/// </summary>
public class RoadLib {
  public static int g_nCenterMileageRange {
    get {
      return RoadLibPINVOKE.g_nCenterMileageRange_get();
    } 
  }

}
