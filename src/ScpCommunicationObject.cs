/*
 * Gives callers one communication-object surface over two kinds of session: one whose lifecycle
 * state is kept in a field here, and one that forwards to a WCF ICommunicationObject. The abstract
 * base holds the remote address and session id, declares the lifecycle events, and gives
 * subclasses protected raisers plus a shared trace line. The field-based variant moves itself
 * through Created, Opening, Opened, Closing, Closed and Faulted and raises an event after each
 * visible change. The WCF variant relays the wrapped object's state and events. A faulted session
 * leaves that state only through Close or Abort, which both end in Closed.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Subclasses supply State and the four operations; they raise the events only through the
    /// protected On* helpers, because C# lets an event be invoked only inside the class that
    /// declares it.
    /// </summary>
    public abstract class ScpCommunicationObjectBase : IScpCommunicationObject
    {
        #region Properties

        public abstract CommunicationState State { get; }
        public EndpointAddress RemoteAddress { get; }
        /// <summary>
        /// May be null; the trace line then prints "&lt;null&gt;" in its place.
        /// </summary>
        public string SessionId { get; }

        #endregion

        #region Constructors

        protected ScpCommunicationObjectBase(EndpointAddress remoteAddress, string sessionId)
        {
            RemoteAddress = remoteAddress;
            SessionId = sessionId;
        }

        #endregion

        #region Public functions

        public abstract void Open();

        public abstract void Close();

        public abstract void Abort();

        public abstract void TraceStateChanged(CommunicationState state);

        #endregion

        #region Events

        public event EventHandler Opened,
            Closing,
            Closed,
            Faulted;

        #endregion

        #region Protected functions

        protected void OnOpened(EventArgs e)
        {
            LantavoNewToolsPortable.Raise(Opened, this, e);
        }

        protected void OnClosing(EventArgs e)
        {
            LantavoNewToolsPortable.Raise(Closing, this, e);
        }

        protected void OnClosed(EventArgs e)
        {
            LantavoNewToolsPortable.Raise(Closed, this, e);
        }

        protected void OnFaulted(EventArgs e)
        {
            LantavoNewToolsPortable.Raise(Faulted, this, e);
        }

        /// <summary>
        /// Arguments are not in placeholder order: state fills {0} and the session id fills {1}, so
        /// the id appears before the state in the text.
        /// </summary>
        protected void TraceStateChanged(
            CommunicationState state,
            string additionalText)
        {
            LantavoTracer.TraceInfo(
                "CommunicationObject '{1}' transitioned into {0} state. {2}",
                state,
                SessionId ?? "<null>",
                additionalText);
        }

        #endregion
    }

    public sealed class ScpCommunicationObjectRest : ScpCommunicationObjectBase
    {
        #region Fields

        /// <summary>
        /// Starts as Created and is changed only by Open, Close, Abort and SetToFaulted.
        /// </summary>
        private CommunicationState _state;

        #endregion

        #region Properties

        public override CommunicationState State => _state;

        #endregion

        #region Constructors

        public ScpCommunicationObjectRest(EndpointAddress remoteAddress, string sessionId)
            : base(remoteAddress, sessionId)
        {
            _state = CommunicationState.Created;
        }

        #endregion

        #region Public functions

        /// <summary>
        /// From Created or Closed, a single call goes through Opening to Opened and raises only
        /// Opened. Calls made while Opening, Opened or Closing do nothing. A faulted session
        /// throws, so the caller must Close or Abort it first; both leave it Closed, and Open can
        /// then run again.
        /// </summary>
        public override void Open()
        {
            switch (_state)
            {
                case CommunicationState.Created:
                case CommunicationState.Closed:

                    _state = CommunicationState.Opening;

                    // Do potential custom tasks (like session handshakes,
                    // that should be done before Opening has completed)
                    _state = CommunicationState.Opened;
                    OnOpened(EventArgs.Empty);
                    break;

                case CommunicationState.Opening:
                case CommunicationState.Opened:
                case CommunicationState.Closing:
                    break;

                case CommunicationState.Faulted:
                    throw new CommunicationException();

                default:
                    LantavoTracer.TraceThisCannotHappen(
                        "Unhandled {0} {1}.",
                        nameof(CommunicationState),
                        _state);
                    break;
            }
        }

        /// <summary>
        /// From Created or Opening, Abort takes over, so only Closed is raised, with no Closing.
        /// From Opened, Closing is raised and then Closed. A second Close returns silently.
        /// </summary>
        public override void Close()
        {
            switch (_state)
            {
                case CommunicationState.Created:
                case CommunicationState.Opening:
                    Abort();
                    break;

                case CommunicationState.Opened:
                    _state = CommunicationState.Closing;
                    OnClosing(EventArgs.Empty);

                    // Do potential custom tasks (like session cleanup,
                    // that should be done before Closing has completed)
                    _state = CommunicationState.Closed;
                    OnClosed(EventArgs.Empty);
                    break;

                case CommunicationState.Closing:
                case CommunicationState.Closed:
                    break;

                // Abort runs before the throw, so the state is already Closed and Closed has been
                // raised when the caller sees the exception; a later Close returns quietly.
                case CommunicationState.Faulted:
                    Abort();
                    throw new CommunicationObjectFaultedException();

                default:
                    LantavoTracer.TraceThisCannotHappen(
                        "Unhandled {0} {1}.",
                        nameof(CommunicationState),
                        _state);
                    break;
            }
        }

        /// <summary>
        /// Only Closed is guarded, so from any other state, Opened and Faulted included, the
        /// session jumps straight to Closed and raises Closed without Closing. Repeated calls raise
        /// the event once.
        /// </summary>
        public override void Abort()
        {
            if (_state != CommunicationState.Closed)
            {
                // Do potential custom tasks (like closing the remote
                // session asynchronously without blocking this thread
                // for a defined amount of time).
                _state = CommunicationState.Closed;
                OnClosed(EventArgs.Empty);
            }
        }

        public override void TraceStateChanged(CommunicationState state)
        {
            TraceStateChanged(state, null);
        }

        /// <summary>
        /// Faulted can be reached only through this method. A repeated call does not raise Faulted
        /// again. It also applies to a Closed session.
        /// </summary>
        public void SetToFaulted()
        {
            if (_state != CommunicationState.Faulted)
            {
                _state = CommunicationState.Faulted;
                OnFaulted(EventArgs.Empty);
            }
        }

        #endregion
    }

    public sealed class ScpCommunicationObjectWcf : ScpCommunicationObjectBase
    {
        #region Fields

        private readonly ICommunicationObject _communicationObject;

        #endregion
        #region Properties

        public override CommunicationState State => _communicationObject.State;

        #endregion

        #region Constructors

        /// <summary>
        /// When contextChannel is null, the cast and both ?. lookups give null, so the other
        /// constructor throws ArgumentNullException.
        /// </summary>
        public ScpCommunicationObjectWcf(IContextChannel contextChannel)
            : this(contextChannel as ICommunicationObject,
                   contextChannel?.RemoteAddress,
                   contextChannel?.SessionId)
        {
        }

        public ScpCommunicationObjectWcf(
            ICommunicationObject communicationObject,
            EndpointAddress remoteAddress,
            string sessionId)
            : base(remoteAddress, sessionId)
        {
            _communicationObject = communicationObject ?? throw new ArgumentNullException(nameof(communicationObject));

            // Forwarding through the On* helpers makes this wrapper the event sender, not the
            // inner object. The lambdas capture this wrapper, so the wrapped object keeps it
            // reachable.
            _communicationObject.Opened += (sender, e) => OnOpened(e);
            _communicationObject.Closing += (sender, e) => OnClosing(e);
            _communicationObject.Closed += (sender, e) => OnClosed(e);
            _communicationObject.Faulted += (sender, e) => OnFaulted(e);
        }

        #endregion

        #region Public functions

        /// <summary>
        /// The inner object's own transitions drive State and, through the relays above, the
        /// events; anything it throws reaches the caller unchanged.
        /// </summary>
        public override void Open()
        {
            _communicationObject.Open();
        }

        public override void Close()
        {
            _communicationObject.Close();
        }

        public override void Abort()
        {
            _communicationObject.Abort();
        }

        public override void TraceStateChanged(CommunicationState state)
        {
            string additionalText;
            // Adds the channel's session id and its output session id, with "<null>" in place of a
            // missing one.
            if (_communicationObject is IContextChannel contextChannel)
            {
                additionalText = LantavoTracer.Format(
                                    "Context: '{0}'\\'{1}'.",
                                    contextChannel.SessionId ?? "<null>",
                                    contextChannel.OutputSession?.Id ?? "<null>");
            }
            else
            {
                additionalText = "Context: none.";
            }

            TraceStateChanged(state, additionalText);
        }

        #endregion
    }
}
