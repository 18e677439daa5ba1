/*
 * Wraps one EAntennaMeasureType and turns it into a display title. Each of the four handled types
 * has its own Chinese label, and any other value yields an empty string.
 */
namespace VelvaLin
{
    public class AntennaMeasureType
    {
	    private EAntennaMeasureType mAntennaMeasureType;

	    public AntennaMeasureType(EAntennaMeasureType measureType)
	    {
		    this.mAntennaMeasureType = measureType;
	    }

	    public EAntennaMeasureType getMeasureType()
	    {
		    return mAntennaMeasureType;
	    }

	    public string getTitle()
	    {
		    string title = "";
		    switch (mAntennaMeasureType)
            {
            case EAntennaMeasureType.Upright:
                title = "直高";
			    break;
            case EAntennaMeasureType.Slanting:
                title = "斜高";
			    break;
            case EAntennaMeasureType.AltimetryTablet:
                title = "测高片高";
			    break;
            case EAntennaMeasureType.Pole:
                title = "杆高";
			    break;
		    }
		    return title;
	    }
    }
}
