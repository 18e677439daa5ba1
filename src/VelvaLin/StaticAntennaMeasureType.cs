/*
 * Wraps an EStaticAntennaMeasureType and converts it to and from an integer method code.
 * getSouthMethod and swigSouthToEnum share the same table of 1, 2, 4, 8 and 16, so each of the
 * five values round-trips. For example, SLANTING_FORM_ALTIMETRY gives 8 and 8 gives it back.
 */
namespace VelvaLin
{
    public class StaticAntennaMeasureType
    {
        private EStaticAntennaMeasureType mAntennaMeasureType;

        public StaticAntennaMeasureType(EStaticAntennaMeasureType measureType)
	    {
            mAntennaMeasureType = measureType;
	    }

	    /// <summary>
	    /// Every case leaves the title unset, so the result is always an empty string.
	    /// </summary>
	    public string getTitle()
	    {
            string title = "";
		    switch (mAntennaMeasureType)
            {
            case EStaticAntennaMeasureType.PHASE_CENTER:
                    break;
            case EStaticAntennaMeasureType.SLANTING_FORM_MEASEURING_LINE:
                    break;
            case EStaticAntennaMeasureType.UPRIGHT_FORM_MEASEURING_LINE:
                    break;
            case EStaticAntennaMeasureType.SLANTING_FORM_ALTIMETRY:
                    break;
            case EStaticAntennaMeasureType.UPRIGHT_DEVICE_BUTTON:
                    break;
            }
            return title;
	    }

	    public int getSouthMethod()
	    {
            // 1 is also the result for any enum value outside the five cases.
            int method = 1;
		    switch (mAntennaMeasureType)
            {
                case EStaticAntennaMeasureType.PHASE_CENTER:
                        method = 1;
                        break;
                case EStaticAntennaMeasureType.SLANTING_FORM_MEASEURING_LINE:
                        method = 2;
                        break;
                case EStaticAntennaMeasureType.UPRIGHT_FORM_MEASEURING_LINE:
                        method = 4;
                        break;
                case EStaticAntennaMeasureType.SLANTING_FORM_ALTIMETRY:
                        method = 8;
                        break;
                case EStaticAntennaMeasureType.UPRIGHT_DEVICE_BUTTON:
                        method = 16;
                        break;
            }
		    return method;
        }

        /// <summary>
        /// Only the exact codes 1, 2, 4, 8 and 16 are recognised. Anything else, including 0 or a
        /// combination such as 3, falls back to PHASE_CENTER, which cannot be told apart from a
        /// real 1.
        /// </summary>
        public static EStaticAntennaMeasureType swigSouthToEnum(int swigValue)
        {
            switch (swigValue)
            {
                case 1:
                    return EStaticAntennaMeasureType.PHASE_CENTER;
                case 2:
                    return EStaticAntennaMeasureType.SLANTING_FORM_MEASEURING_LINE;
                case 4:
                    return EStaticAntennaMeasureType.UPRIGHT_FORM_MEASEURING_LINE;
                case 8:
                    return EStaticAntennaMeasureType.SLANTING_FORM_ALTIMETRY;
                case 16:
                    return EStaticAntennaMeasureType.UPRIGHT_DEVICE_BUTTON;
                default:
                    return EStaticAntennaMeasureType.PHASE_CENTER;
            }
        }
    }
}
