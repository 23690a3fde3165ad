// Stand-in for the UploadRecord cloud uploaders: the queues of in/out records that the lane
// processing hands over (under a lock on the queue) for sending to the cloud platforms.
// Nothing sends here; the records wait in the queues.
using System.Collections.Generic;

namespace UploadRecord
{
    public class UpLoadData
    {
        public static Queue<object> queueRecSend = new Queue<object>();
    }

    public class PPDataUpload
    {
        public static Queue<object> PPqueueRecSend = new Queue<object>();
    }
}
