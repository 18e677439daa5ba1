using System;

namespace Norrarix.Coordinate
{
    /// <summary>
    /// Length unit type.
    /// </summary>
    public class LengthUnitType
    {
        /// <summary>
        /// The unit is fixed at construction. Every conversion below goes through metres, and any
        /// enum value not listed is treated as metres.
        /// </summary>
        private eLengthUnitType mLengthUnitType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Geo.Coordinate.LengthUnitType"/> class.
        /// </summary>
        /// <param name="unitType">Unit type.</param>
        public LengthUnitType(eLengthUnitType unitType)
        {
            mLengthUnitType = unitType;
        }

        /// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <returns>The unit type.</returns>
        public eLengthUnitType getUnitType()
        {
            return mLengthUnitType;
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <returns>The unit.</returns>
        public string getUnit()
        {
            // Both foot kinds show the same "ft" label, so the label alone does not tell them
            // apart. Only the metre label comes from the language resources.
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    return "ft";
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    return "ft";
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return Common.LanguageManage.getString("string_unit_type_meter");
            }
        }

        /// <summary>
        /// Gets the area unit.
        /// </summary>
        /// <returns>The area unit.</returns>
        public string getAreaUnit()
        {
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    return "ft²";
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    return "ft²";
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return Common.LanguageManage.getString("string_unit_type_meter") + "²";
            }
        }

        /// <summary>
        /// Gets the cube unit.
        /// </summary>
        /// <returns>The cube unit.</returns>
        public string getCubeUnit()
        {
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    return "ft³";
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    return "ft³";
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return Common.LanguageManage.getString("string_unit_type_meter") + "³";
            }
        }

        /// <summary>
        /// Gets the meter length.
        /// </summary>
        /// <returns>The meter length.</returns>
        /// <param name="dLength">D length.</param>
        public double getMeterLength(double dLength)
        {
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    // The international foot is exactly 0.3048 m, so 10 ft becomes 3.048 m.
                    return dLength * 0.3048;
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    // The US survey foot is 1200/3937 m, so 3937 ft becomes exactly 1200 m. It
                    // differs from the international foot by about two parts per million.
                    return dLength * 1200.0 / 3937.0;
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return dLength;
            }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <returns>The length.</returns>
        /// <param name="dMeterLength">D meter length.</param>
        public double getLength(double dMeterLength)
        {
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    // For example, 1 m becomes about 3.28084 ft.
                    return dMeterLength / 0.3048;
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    return dMeterLength * 3937.0 / 1200.0;
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return dMeterLength;
            }
        }

        /// <summary>
        /// Gets the area.
        /// </summary>
        /// <returns>The area.</returns>
        /// <param name="dMeterArea">D meter area.</param>
        public double getArea(double dMeterArea)
        {
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    // The length factor is squared, so 1 m² becomes about 10.7639 ft².
                    return dMeterArea / (0.3048 * 0.3048);
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    // 15499969 is 3937² and 1440000 is 1200², which is the US foot factor squared.
                    // 1440000 m² becomes 15499969 ft².
                    return dMeterArea * 15499969.0 / 1440000.0;
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return dMeterArea;
            }
        }

        /// <summary>
        /// Gets the cube.
        /// </summary>
        /// <returns>The cube.</returns>
        /// <param name="dMeterArea">D meter area.</param>
        public double getCube(double dMeterArea)
        {
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    // The input is in cubic metres. The length factor is cubed, so 1 m³ becomes
                    // about 35.3147 ft³.
                    return dMeterArea / (0.3048 * 0.3048 * 0.3048);
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    // 61023377953 is 3937³ and 1728000000 is 1200³, which is the US foot factor
                    // cubed.
                    return dMeterArea * 61023377953.0 / 1728000000.0;
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return dMeterArea;
            }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <returns>The length.</returns>
        /// <param name="StrLength">String length.</param>
        public double getLength(string StrLength)
        {
            // The parsed number is taken as metres and turned into this unit, the same as
            // getLength(double).
            double dLength = Common.CommonFunction.parseDouble(StrLength);
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    return dLength / 0.3048;
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    return dLength * 3937.0 / 1200.0;
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return dLength;
            }
        }

        /// <summary>
        /// Gets the meter length.
        /// </summary>
        /// <returns>The meter length.</returns>
        /// <param name="StrLength">String length.</param>
        public double getMeterLength(string StrLength)
        {
            // The parsed number is taken in this unit and turned into metres, the same as
            // getMeterLength(double).
            double dLength = Common.CommonFunction.parseDouble(StrLength);
            switch (mLengthUnitType)
            {
                case eLengthUnitType.UNIT_TYPE_FEET_IOS:
                    return dLength * 0.3048;
                case eLengthUnitType.UNIT_TYPE_FEET_USA:
                    return dLength * 1200.0 / 3937.0;
                case eLengthUnitType.UNIT_TYPE_METER:
                default:
                    return dLength;
            }
        }


    }
}
