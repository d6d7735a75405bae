/*
 * Creates a reader-writer lock when constructed; no member shown here acquires or releases it.
 */
using System.Threading;

namespace wechatSaver
{
    public class FinishedArticleController
    {
        private ReaderWriterLock readerwritelock;

        public FinishedArticleController()
        {
            readerwritelock = new ReaderWriterLock();
        }

    }
}
