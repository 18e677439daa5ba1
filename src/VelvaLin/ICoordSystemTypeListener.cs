/*
 * Callback that reports the selected index when a coordinate-system type changes.
 */
namespace VelvaLin
{
    public interface ICoordSystemTypeListener
    {
        void OnTypeChangeCallBack(int selectIndex);
    }
}
