/*
 * Notifications that a drop-down for an eMainMenuType has loaded or closed.
 */
namespace geo.basic.widget
{
    public interface IMenuDropDownListener
    {
        void dropDown_Load(eMainMenuType baseMenuType);
        void dropDown_Closed(eMainMenuType baseMenuType);
    }
}
