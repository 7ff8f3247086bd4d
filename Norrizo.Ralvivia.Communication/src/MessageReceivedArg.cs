/*
 * Declares an argument type for received messages that holds no data and has only an empty
 * constructor.
 */
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Communication
{
    public class MessageReceivedArg
    {
        public MessageReceivedArg()
        {
        }
    }
}
