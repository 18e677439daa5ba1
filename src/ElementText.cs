/*
 * A text element carrying content, size, direction and CAD justification codes. It has an equality
 * test and two helpers that turn the stored codes into one horizontal and one vertical alignment.
 * When nHalign is FIT, the helpers read nValign as a nine-cell grid code; when nHalign is MIDDLE,
 * they center on both axes.
 */
using System;

public class ElementText : ElementObject
{
    public string strText = "";
    public double dHeight = 1;
    public double dWidth;
    public double dDirection;

    public int nHalign;
    public int nValign;

    public override eElementType getElementType()
    {
        return eElementType.ELEMENT_TYPE_TEXT;
    }

    /// <summary>
    /// Equal when height, width and direction each match within 0.0001 and the text matches
    /// exactly; the alignment codes are not compared.
    /// </summary>
    public override bool equals(ElementObject mObject)
    {
        if (this == mObject)
        {
            return true;
        }

        if (getElementType() != mObject.getElementType())
        {
            return false;
        }

        if (Math.Abs(dHeight - ((ElementText)mObject).dHeight) > 0.0001)
        {
            return false;
        }

        if (Math.Abs(dWidth - ((ElementText)mObject).dWidth) > 0.0001)
        {
            return false;
        }

        if (Math.Abs(dDirection - ((ElementText)mObject).dDirection) > 0.0001)
        {
            return false;
        }

        if (!string.Equals(strText, ((ElementText)mObject).strText))
        {
            return false;
        }

        return true;
    }

    //AcDb::TextHorzMode
    //AcDbText::TextHorzMode and AcDbText::TextVertMode – Justification modes for setHorizontalMode() and setVerticalMode(). 	AcDb::kTextLeft 	= 0
    public static class Halign
    {
        public const int LEFT = 0;
        public const int CENTER = 1;
        public const int RIGHT = 2;
        public const int ALIGNED = 3;
        public const int MIDDLE = 4;
        public const int FIT = 5;
    }

    //AcDb::TextVertMode
    //AcDbText::TextHorzMode and AcDbText::TextVertMode – Justification modes for setHorizontalMode() and setVerticalMode(). 	AcDb::kTextBase 	= 0
    public static class Valign
    {
        public const int BASELINE = 0;
        public const int BOTTOM = 1;
        public const int MIDDLE = 2;
        public const int TOP = 3;
    }

    /// <summary>
    /// Nine-cell codes running by rows from top to bottom and, within a row, by columns from left
    /// to right; the helpers below read nValign with these values when nHalign is FIT.
    /// </summary>
    public static class Valign_M
    {
        public const int TOP_LEFT = 1;
        public const int TOP_CENTER = 2;
        public const int TOP_RIGHT = 3;
        public const int MIDDLE_LEFT = 4;
        public const int MIDDLE_CENTER = 5;
        public const int MIDDLE_RIGHT = 6;
        public const int BOTTOM_LEFT = 7;
        public const int BOTTOM_CENTER = 8;
        public const int BOTTOM_RIGHT = 9;
    }

    /// <summary>
    /// With FIT, the grid column picks the result: nValign 6 (MIDDLE_RIGHT) gives RIGHT, and any
    /// code outside 1 to 9 falls back to LEFT. MIDDLE becomes CENTER, and every other nHalign,
    /// ALIGNED included, is returned as stored.
    /// </summary>
    public int getHalign()
    {
        if (nHalign == Halign.FIT)
        {
            switch (nValign)
            {
                case Valign_M.BOTTOM_CENTER:
                case Valign_M.MIDDLE_CENTER:
                case Valign_M.TOP_CENTER:
                    return Halign.CENTER;
                case Valign_M.BOTTOM_RIGHT:
                case Valign_M.MIDDLE_RIGHT:
                case Valign_M.TOP_RIGHT:
                    return Halign.RIGHT;

                case Valign_M.BOTTOM_LEFT:
                case Valign_M.MIDDLE_LEFT:
                case Valign_M.TOP_LEFT:
                default:
                    return Halign.LEFT;
            }
        }
        else if (nHalign == Halign.MIDDLE)
        {
            return Halign.CENTER;
        }

        return nHalign;
    }

    /// <summary>
    /// With FIT, the grid row picks the result: nValign 2 (TOP_CENTER) gives TOP, and codes outside
    /// 1 to 9 fall back to BOTTOM. nHalign MIDDLE gives MIDDLE whatever nValign holds; otherwise
    /// nValign is returned as stored.
    /// </summary>
    public int getValign()
    {
        if (nHalign == Halign.FIT)
        {
            switch (nValign)
            {
                case Valign_M.TOP_LEFT:
                case Valign_M.TOP_CENTER:
                case Valign_M.TOP_RIGHT:
                    return Valign.TOP;
                case Valign_M.MIDDLE_LEFT:
                case Valign_M.MIDDLE_CENTER:
                case Valign_M.MIDDLE_RIGHT:
                    return Valign.MIDDLE;
                case Valign_M.BOTTOM_LEFT:
                case Valign_M.BOTTOM_CENTER:
                case Valign_M.BOTTOM_RIGHT:
                default:
                    return Valign.BOTTOM;
            }
        }
        else if (nHalign == Halign.MIDDLE)
        {
            return Valign.MIDDLE;
        }

        return nValign;
    }
}
