/*
 * Holds an N/E/H bounding range plus the height magnification fHeightTimes. Each bound sits in a
 * one-element array, so code given that array reference writes straight into this range.
 */
namespace VelvaLin
{
    public class Range3D
    {
        public double[] dMinN = new double[1];  //工程坐标范围
        public double[] dMaxN = new double[1];
        public double[] dMinE = new double[1];
        public double[] dMaxE = new double[1];
        public double[] dMinH = new double[1];
        public double[] dMaxH = new double[1];
        public float fHeightTimes = 1.0f;       //图像放大的倍数

        /// <summary>
        /// The six bounds are copied but fHeightTimes is not. A null source leaves everything
        /// unchanged.
        /// </summary>
        public void copyRange(Range3D range)
        {
            if (range == null) { return; }
            dMinN[0] = range.dMinN[0];
            dMaxN[0] = range.dMaxN[0];
            dMinE[0] = range.dMinE[0];
            dMaxE[0] = range.dMaxE[0];
            dMinH[0] = range.dMinH[0];
            dMaxH[0] = range.dMaxH[0];
        }

        /// <summary>
        /// All seven values are compared exactly with ==. A range filled by copyRange equals its
        /// source only if the two fHeightTimes already match.
        /// </summary>
        public bool equals(Range3D range)
        {
            if (range == null) { return false; }
            if (dMinN[0] == range.dMinN[0]
                && dMaxN[0] == range.dMaxN[0]
                && dMinE[0] == range.dMinE[0]
                && dMaxE[0] == range.dMaxE[0]
                && dMinH[0] == range.dMinH[0]
                && dMaxH[0] == range.dMaxH[0]
                && fHeightTimes == range.fHeightTimes)
            {//范围和高程倍数都相等就认为范围相等
                return true;
            }
            return false;
        }
    }
}
