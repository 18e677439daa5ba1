/*
 * Callbacks for a text item click, which pass its title and id, and for closing.
 */
namespace geo.basic.Interface
{
    public interface IControlMenuTextListener
    {
        void OnCilckCallBack(object sender, string strTitle, int id);
        void OnCloseCallBack();
    }
}
