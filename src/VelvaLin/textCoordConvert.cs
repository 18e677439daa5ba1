/*
 * Bridges CoordConvertListener calls to the ProjectCoordSystem singleton and copies each result
 * into the caller's output object, filling it in place instead of returning it.
 */
namespace VelvaLin
{

    public class textCoordConvert : CoordConvertListener
    {
        public override void BLHtoxyh(tagCoordBLH blh, tagCoordxyh xyh)
        {
            xyhCoord coord = ProjectCoordSystem.getInstance().BLHtoxyh(blh.dB, blh.dL, blh.dH);
            xyh.dx = coord.dx;
            xyh.dy = coord.dy;
            xyh.dh = coord.dh;
        }

        public override void xyhtoBLH(tagCoordxyh xyh, tagCoordBLH blh)
        {
            BLHCoord coord = ProjectCoordSystem.getInstance().xyhtoBLH(xyh.dx, xyh.dy, xyh.dh);
            // Latitude, longitude and altitude map to dB, dL and dH.
            blh.dB = coord.dLatitude;
            blh.dL = coord.dLongitude;
            blh.dH = coord.dAltitude;
        }
    }
}
