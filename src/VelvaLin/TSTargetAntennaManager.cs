/*
 * Plain holder for target settings: sight mode, target type, target height, EDM mode, prism
 * constant and instrument height, each with a getter and a setter. Nothing is derived, checked or
 * reported here, so a reader sees exactly the last value set. Fields start at their type defaults,
 * zero or the zero enum value.
 */
namespace VelvaLin
{
    public class TSTargetAntennaManager
    {
        //测量模式
        private eTPSSightType SightMode;
        //目标类型
        private eTPSTargetType TargetMode;
        //目标高度，单位为米,取值范围：0.000 -3.000
        private double TargetHight;
        //电子测距仪的工作模式
        private int EdmMode;
        //设置棱镜常数，单位为米(棱鏡常数=反射器常数+EDM改正常數)
        private double PrismConstant;
        //仪器高度，单位为米
        private double InstrumentHigh;
        /// <summary>
        /// 测量模式
        /// </summary>
        public eTPSSightType getSightMode()
        {
            return SightMode;
        }

        public void setSightMode(eTPSSightType sightMode)
        {
            SightMode = sightMode;
        }

        /// <summary>
        /// 目标类型
        /// </summary>
        public eTPSTargetType getTargetMode()
        {
            return TargetMode;
        }

        public void setTargetMode(eTPSTargetType targetMode)
        {
            TargetMode = targetMode;
        }

        /// <summary>
        /// 目标高度，单位为米,取值范围：0.000 -3.000
        /// </summary>
        public double getTargetHight()
        {
            return TargetHight;
        }

        public void setTargetHight(double targetHight)
        {
            // Stored as given; the documented 0.000 to 3.000 range is not enforced here.
            TargetHight = targetHight;
        }

        /// <summary>
        /// 电子测距仪的工作模式
        /// </summary>
        public int getEdmMode()
        {
            return EdmMode;
        }

        public void setEdmMode(int edmMode)
        {
            // The value is kept as a raw int whose codes are not defined in this class.
            EdmMode = edmMode;
        }

        /// <summary>
        /// 设置棱镜常数，单位为米(棱鏡常數=反射器常數+EDM改正常數)
        /// </summary>
        public double getPrismConstant()
        {
            return PrismConstant;
        }

        public void setPrismConstant(double prismConstant)
        {
            PrismConstant = prismConstant;
        }

        /// <summary>
        /// 仪器高度，单位为米
        /// </summary>
        public double getInstrumentHigh()
        {
            return InstrumentHigh;
        }

        public void setInstrumentHigh(double instrumentHigh)
        {
            InstrumentHigh = instrumentHigh;
        }
    }
}
