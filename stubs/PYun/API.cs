// Stand-in for the PYun cloud-parking API client: the reply that the lane processing builds and
// returns to the cloud (result code, message, payload), made through its builder.
namespace PYun.API
{
    public class APIReply<T>
    {
        public string ResultCode { get; private set; }
        public string Message { get; private set; }
        public T Payload { get; private set; }

        public static Builder newBuilder()
        {
            return new Builder();
        }

        public class Builder
        {
            private readonly APIReply<T> reply = new APIReply<T>();

            public Builder setResultCode(string resultCode)
            {
                reply.ResultCode = resultCode;
                return this;
            }

            public Builder setMessage(string message)
            {
                reply.Message = message;
                return this;
            }

            public Builder setPayload(T payload)
            {
                reply.Payload = payload;
                return this;
            }

            public APIReply<T> Build()
            {
                return reply;
            }
        }
    }
}
