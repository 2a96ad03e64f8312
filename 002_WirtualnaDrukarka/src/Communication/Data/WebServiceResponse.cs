/*
 * Pairs an optional VPMessage with a success flag. The parameterless constructor means failure
 * with no message; the one-argument form sets only the flag.
 */
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.Communication.Data
{
    public class WebServiceResponse
    {
        public VPMessage Message
        {
            get;
            set;
        }

        public bool Success
        {
            get;
            set;
        }

        public WebServiceResponse()
        {
            Message = null;
            Success = false;
        }

        public WebServiceResponse(bool succ)
        {
            Message = null;
            Success = succ;
        }

        public WebServiceResponse(VPMessage msg, bool succ)
        {
            Message = msg;
            Success = succ;
        }
    }
}
