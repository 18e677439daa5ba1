/*
 * Keeps how a receiver's antenna height was measured, the measured value and the antenna's
 * dimensions, and turns them into an antenna height. getAntennaHeight and getPoleHeight read the
 * stored mode and value, fetch the antenna info (created empty on first use) and hand all three to
 * a private overload that applies one formula per mode. The other methods map the mode to its
 * static-observation counterpart and format the measured height in the configured length unit.
 */
using System;

namespace VelvaLin
{
    public class AntennaHeightParam
    {
        /// <summary>
        /// A new object starts in Pole mode with a measured height of 0.
        /// </summary>
        protected AntennaMeasureType mMeasureType = new AntennaMeasureType(EAntennaMeasureType.Pole);
        protected double mdMeasureHeight = 0;
        /// <summary>
        /// Used only in AltimetryTablet mode as the horizontal leg taken out of the measured
        /// length; nothing in this class changes it.
        /// </summary>
        protected double mdExtendPoleLength = 0.12;
        protected tagDeviceInfoAntenna mAntennaInfo = null;

        public EAntennaMeasureType getType()
        {
            return mMeasureType.getMeasureType();
        }
        public string getTypeTitle()
        {
            return mMeasureType.getTitle();
        }
        public void setType(EAntennaMeasureType type)
        {
            mMeasureType = new AntennaMeasureType(type);
        }

        // 获取为静态方式下的测量方式
        public EStaticAntennaMeasureType getStaticMeasureType()
        {
            // Pole maps to UPRIGHT_DEVICE_BUTTON and Slanting and AltimetryTablet to their
            // slanting codes; Upright, like any mode not listed, maps to PHASE_CENTER.
            EStaticAntennaMeasureType resType = EStaticAntennaMeasureType.PHASE_CENTER;		// 配置为静态的观测方式
            if (getType() == EAntennaMeasureType.Upright)
            {
                resType = EStaticAntennaMeasureType.PHASE_CENTER;
            }
            else if (getType() == EAntennaMeasureType.Pole)
            {
                resType = EStaticAntennaMeasureType.UPRIGHT_DEVICE_BUTTON;
            }
            else if (getType() == EAntennaMeasureType.Slanting)
            {
                resType = EStaticAntennaMeasureType.SLANTING_FORM_MEASEURING_LINE;
            }
            else if (getType() == EAntennaMeasureType.AltimetryTablet)
            {
                resType = EStaticAntennaMeasureType.SLANTING_FORM_ALTIMETRY;
            }
            return resType;
        }

        // 获得测量高文字
        public string getMeasureHeightText()
        {
            string strHt = "";
            // Meters give the raw value followed by m; every other unit passes the value through
            // that unit's getLength and labels it ft.
            LengthUnitType ltl = ConfigSystem.getInstance().getLenghtUnitType();
            if (ltl.getUnitType() == eLengthUnitType.UNIT_TYPE_METER)
            {
                strHt = StringFunction.valueOf(mdMeasureHeight) + "m";
            }
            else
            {
                strHt = StringFunction.valueOf(ltl.getLength(mdMeasureHeight)) + "ft";
            }

            return strHt;
        }
        public double getMeasureHeight()
        {
            return mdMeasureHeight;
        }
        public void setMeasureHeight(double MeasureHeight)
        {
            mdMeasureHeight = MeasureHeight;
        }

        // 天线信息
        public tagDeviceInfoAntenna getAntennaInfo()
        {
            // Created on demand, so this never returns null, even right after
            // setAntennaInfo(null).
            if (mAntennaInfo == null)
            {
                mAntennaInfo = new tagDeviceInfoAntenna();
            }
            return mAntennaInfo;
        }
        public void setAntennaInfo(tagDeviceInfoAntenna infoAntenna)
        {
            if (infoAntenna == null)
            {
                mAntennaInfo = null;
                return;
            }

            // Fields are copied into an object this class owns, so later edits to the caller's
            // object do not change it.
            if (mAntennaInfo == null)
            {
                mAntennaInfo = new tagDeviceInfoAntenna();
            }
            mAntennaInfo.StrType = infoAntenna.StrType;
            mAntennaInfo.DH = infoAntenna.DH;
            mAntennaInfo.DHl1 = infoAntenna.DHl1;
            mAntennaInfo.DHl2 = infoAntenna.DHl2;
            mAntennaInfo.DR = infoAntenna.DR;
        }

        // 得到天线高
        public double getAntennaHeight()
        {
            tagDeviceInfoAntenna DeviceInfoAntenna = getAntennaInfo();
            return getAntennaHeight(DeviceInfoAntenna, getType(), getMeasureHeight());
        }

        // 得到对中杆高度
        public double getPoleHeight()
        {
            tagDeviceInfoAntenna DeviceInfoAntenna = getAntennaInfo();
            double dAntennaHeight = getAntennaHeight(DeviceInfoAntenna, getType(), getMeasureHeight());
            // Subtracting DH and DHl1 undoes the Pole-mode offsets: measured 1.8, DH 0.05 and DHl1
            // 0.1 give an antenna height of 1.95 and a pole height of 1.8, while in Upright mode
            // the same inputs give a pole height of 1.65.
            return (dAntennaHeight - DeviceInfoAntenna.DH - DeviceInfoAntenna.DHl1);
        }

        // 获得天线高
        private double getAntennaHeight(tagDeviceInfoAntenna Info_Antenna, EAntennaMeasureType nMeasureMode, double dMeasureHeight)
        {
            // Without antenna data no offset can be added, so the measured value comes back
            // unchanged.
            if (Info_Antenna == null)
            {
                return dMeasureHeight;
            }

            double dHeight = 0.0;
            double dOtherHeight = 0;		// 其他高度 对中杆中心点与天线相位中心的高度
            dOtherHeight = Info_Antenna.DHl1;

            if (nMeasureMode == EAntennaMeasureType.Pole)		// 对中杆方式
            {
                dHeight = dMeasureHeight + Info_Antenna.DH + dOtherHeight;
            }
            else if (nMeasureMode == EAntennaMeasureType.Upright)		// 垂直方式
            {
                dHeight = dMeasureHeight;
            }
            else if (nMeasureMode == EAntennaMeasureType.Slanting)		// 测杆量测
            {
                double d1 = dMeasureHeight * dMeasureHeight;
                double d2 = Info_Antenna.DR * Info_Antenna.DR;
                // The vertical part of the slant length is found against the antenna radius DR,
                // and DHl1 is added: slant 1.5 and DR 0.9 give 2.25 − 0.81 = 1.44, root 1.2, so
                // 1.3 with DHl1 0.1. When the slant does not exceed the radius, d3 ≤ 1e-6 skips
                // the root, which avoids NaN from a negative value, and only DHl1 remains.
                double d3 = d1 - d2;
                if (d3 > 1e-6)
                {
                    dHeight = Math.Sqrt(d3) + dOtherHeight;
                }
                else
                {
                    dHeight = dOtherHeight;
                }
                // Squaring drops the sign, so a negative measured value is restored by negating
                // the whole result, offset included.
                if (dMeasureHeight < 0)
                {
                    dHeight = -dHeight;
                }
            }
            else if (nMeasureMode == EAntennaMeasureType.AltimetryTablet)		// 高程版
            {
                double d1 = dMeasureHeight * dMeasureHeight;
                // Uses the same right-triangle step as Slanting but with the fixed 0.12 leg, and
                // DH is added as well: measured 0.5 gives √(0.25 − 0.0144) ≈ 0.4854, plus DH and
                // DHl1.
                double d2 = mdExtendPoleLength * mdExtendPoleLength;
                double d3 = d1 - d2;
                if (d3 > 1e-6)
                {
                    dHeight = Math.Sqrt(d3) + Info_Antenna.DH + dOtherHeight;
                }
                else
                {
                    dHeight = Info_Antenna.DH + dOtherHeight;
                }
                if (dMeasureHeight < 0)
                {
                    dHeight = -dHeight;
                }
            }
            // A mode that matches no branch leaves the height at 0.
            return dHeight;
        }
    }
}
