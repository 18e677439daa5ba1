/*
 * Empty internal class whose constructor performs no work.
 */
namespace Norrarix.Common
{
    class BytesConvert
    {
        public BytesConvert()
        {
             
        }
    }
}
