/*
 * Button states DEFAULT 0, CHECKING 1 and CHECKED 2; the default value is DEFAULT.
 */
namespace geo.basic.widget
{
    public enum eButtonState
    {
        DEFAULT,
        CHECKING,
        CHECKED,
    }
}
