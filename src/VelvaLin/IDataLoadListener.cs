/*
 * Callbacks that report progress and final success for a load identified by keyId.
 */
namespace VelvaLin
{
    public interface IDataLoadListener
    {
        void OnLoadProgressCallBack(int keyId, int pos);
        void OnLoadFinishCallBack(int keyId, bool bSucceed);
    }
}
