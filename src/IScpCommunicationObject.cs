/*
 * Declares a contract for a connection-like object built on WCF types: it exposes its remote
 * EndpointAddress, a session id and a CommunicationState, raises Opened, Closing, Closed and
 * Faulted events, and offers Open, Close and Abort.
 */
using System;
using System.ServiceModel;

namespace De.Lantavo.Common
{
    public interface IScpCommunicationObject
    {
        EndpointAddress RemoteAddress { get; }
        string SessionId { get; }
        CommunicationState State { get; }

        event EventHandler Opened;
        event EventHandler Closing;
        event EventHandler Closed;
        event EventHandler Faulted;

        void Open();
        void Close();
        void Abort();
    }
}
