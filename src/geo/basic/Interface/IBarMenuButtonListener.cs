/*
 * Callbacks for a bar menu button's click, turn-off and turn-on, each passing the eMainMenuType
 * that identifies the button.
 */
namespace geo.basic.Interface
{
    public interface IBarMenuButtonListener
    {
        void OnCilckCallBack(object sender, eMainMenuType nMenuType);
        void OnTurnOffCallBack(object sender, eMainMenuType nMenuType);
        void OnTurnOnCallBack(object sender, eMainMenuType nMenuType);
    }
}
