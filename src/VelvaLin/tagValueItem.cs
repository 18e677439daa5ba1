/*
 * Pairs a title string with a value string; both start as "", so the parameterless constructor
 * leaves neither null.
 */
namespace VelvaLin
{
    /** 标题、值结构体*/
    public class tagValueItem
    {
	    public string strTitle = "";
	    public string strValue = "";

        public tagValueItem()
	    {

	    }

        public tagValueItem(string title, string value)
	    {
		    this.strTitle = title;
		    this.strValue = value;
	    }
    }
}
