/*
 * Click callback that passes the eMainMenuType identifying the clicked button.
 */
namespace geo.basic.Interface
{
    public interface IControlMenuButtonListener
    {
        void OnCilckCallBack(object sender, eMainMenuType nMenuType);
    }
}
