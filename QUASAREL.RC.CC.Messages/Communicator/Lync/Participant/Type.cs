/*
 * Participant kind, where Customer is 0 and Agent is 1 when sent as integers.
 */
using System;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Participant
{
    public enum Type
    {
        Customer,
        Agent
    }
}
