/*
 * Stores how a rover antenna was measured, a type that defaults to Pole plus a measured height,
 * together with a private copy of the antenna parameters. From these it works out an antenna
 * height. Both public getAntennaHeight overloads feed the private calculator. That calculator adds
 * the DH and DHl1 offsets and, for the two slant modes, first reduces the slant reading to a
 * vertical one by Pythagoras. The measure type also maps to a static-survey type, and the height
 * has a display string in the configured length unit.
 */
using System;
using System.Collections.Generic;

namespace VelvaLin
{
    public class RoverAntennaPar
    {
        protected EAntennaMeasureType mMeasureType = EAntennaMeasureType.Pole; //测杆类型
        protected double mdMeasureHeight = 0; //用于计算的量测高度
        protected tagDeviceInfoAntenna mAntennaInfo = null; //天线特征参数
        public double mdTemAntennaHeight = 0; //临时用于计算的天线高
        public EAntennaMeasureType getType()
        {
            return mMeasureType;
        }
        public void setType(EAntennaMeasureType Type)
        {
            mMeasureType = Type;
        }
        public EStaticAntennaMeasureType getStaticMeasureType()
        {
            // Any measure type outside the four tested below keeps this PHASE_CENTER default.
            EStaticAntennaMeasureType nStaticType = EStaticAntennaMeasureType.PHASE_CENTER;
            if (mMeasureType == EAntennaMeasureType.Upright)
            {
                nStaticType = EStaticAntennaMeasureType.PHASE_CENTER;
            }
            else if (mMeasureType == EAntennaMeasureType.Pole)
            {
                nStaticType = EStaticAntennaMeasureType.UPRIGHT_DEVICE_BUTTON;
            }
            else if (mMeasureType == EAntennaMeasureType.Slanting)
            {
                nStaticType = EStaticAntennaMeasureType.SLANTING_FORM_MEASEURING_LINE;
            }
            else if (mMeasureType == EAntennaMeasureType.AltimetryTablet)
            {
                nStaticType = EStaticAntennaMeasureType.SLANTING_FORM_ALTIMETRY;
            }
            return nStaticType;
        }
        /**获取形式最终支杆高度*/
        public string getMeasureHeightText()
        {
            string str = "";
            LengthUnitType nType = ConfigSystem.getInstance().getLenghtUnitType();
            if (nType.getUnitType() == eLengthUnitType.UNIT_TYPE_METER)
            {
                str = (StringFunction.valueOf(mdMeasureHeight)) + "m";
            }
            else
            {
                // Any unit other than meters is converted through getLength and labelled "ft".
                str = (StringFunction.valueOf(nType.getLength(mdMeasureHeight))) + "ft";
            }
            return str;
        }
        public double getMeasureHeight()
        {
            return mdMeasureHeight;
        }
        public void setMeasureHeight(double MeasureHeight)
        {
            mdMeasureHeight = MeasureHeight;
        }
        /**天线特征参数*/
        public tagDeviceInfoAntenna getAntennaInfo()
        {
            return mAntennaInfo;
        }
        /// <summary>
        /// Field values are copied into an instance this object holds, reusing it when present,
        /// rather than keeping the caller's reference. Null drops the stored info.
        /// </summary>
        public void setAntennaInfo(tagDeviceInfoAntenna infoAntenna)
        {
            if (null == infoAntenna)
            {
                mAntennaInfo = null;
                return;
            }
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
        /// <summary>
        /// Needs antenna info to be set first. The private overload reads DHl1 from it without a
        /// null test, while the overload taking a parameter returns 0 for null.
        /// </summary>
        public double getAntennaHeight()
        {
            tagDeviceInfoAntenna ainfo = getAntennaInfo();
            return getAntennaHeight(ainfo, getType(), getMeasureHeight());
        }
        private double getAntennaHeight(tagDeviceInfoAntenna Info_Antenna,
                EAntennaMeasureType nMeasureMode, double dMeasureHeight)
        {
            // A measure mode outside the four branches below leaves the height at 0.
            double dheight = 0;
            double L1 = Info_Antenna.DHl1;
            if (nMeasureMode == EAntennaMeasureType.Pole)
            {
                dheight = dMeasureHeight + Info_Antenna.DH + L1; // 杆高时的天线高计算
            }
            else if (nMeasureMode == EAntennaMeasureType.Upright)
            {//直高
                dheight = dMeasureHeight;
            }
            else if (nMeasureMode == EAntennaMeasureType.Slanting)
            { // 按斜高模式
                // Example: DR 0.1 and reading 1.5 give 2.25 − 0.01 = 2.24, and sqrt ≈ 1.4967 plus
                // DHl1. If the reading does not exceed DR, only DHl1 remains. Squaring drops the
                // reading's sign, so a negative reading flips the final result below.
                double h2 = dMeasureHeight * dMeasureHeight;
                double r = Info_Antenna.DR * Info_Antenna.DR;
                double r1 = h2 - r;
                if (r1 > 0.000001)
                {
                    dheight = Math.Sqrt(r1) + L1;
                }
                else
                {
                    dheight = L1;
                }

                if (dMeasureHeight < 0)
                {
                    dheight *= -1;
                }
            }
            else if (nMeasureMode == EAntennaMeasureType.AltimetryTablet)
            { // 测杆量测天线, 按测高片高计算
                double h2 = dMeasureHeight * dMeasureHeight;
                // Same reduction with a fixed 0.12 radius, squared to 0.0144, in place of DR, and
                // DH is added as well. A reading of 1.0 gives sqrt(0.9856) ≈ 0.9928 + DH + DHl1.
                double r = 12 * 12 * 0.01 * 0.01;
                double r1 = h2 - r;
                if (r1 > 0.000001)
                {
                    dheight = Math.Sqrt(r1) + Info_Antenna.DH + L1;
                }
                else
                {
                    dheight = Info_Antenna.DH + L1;
                }

                if (dMeasureHeight < 0)
                {
                    dheight *= -1;
                }
            }

            return dheight;
        }
        /// <summary>
        /// 获取支持的天线量测方式
        /// </summary>
        /// <returns></returns>
        public List<EAntennaMeasureType> getSupportAntennaList()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls.
            return new List<EAntennaMeasureType>() { EAntennaMeasureType.Pole, EAntennaMeasureType.Upright, EAntennaMeasureType.Slanting, EAntennaMeasureType.AltimetryTablet };
        }
        public double getAntennaHeight(tagDeviceInfoAntenna infoAntenna)
        {
            if (infoAntenna == null)
            {
                return 0;
            }
            return getAntennaHeight(infoAntenna, mMeasureType, mdMeasureHeight);
        }
    }
}
