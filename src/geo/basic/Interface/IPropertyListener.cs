/*
 * Change notification with no arguments, so listeners must re-read any state themselves.
 */
namespace geo.basic.Interface
{
    public interface IPropertyListener
    {
        void OnChangedCallBack();
    }
}
