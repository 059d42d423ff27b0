/*
 * Wraps an asynchronous socket so that whole byte arrays are sent and incoming chunks are fed into
 * an IProtocol until it reports a complete message, at which point Received is raised. Sending and
 * receiving each start a Begin call whose callback finishes the operation. A failure in Send or in
 * either callback calls Close, which disposes the protocol, shuts down and closes the socket, sets
 * both to null and raises Closed. Starting an operation and completing a callback both update the
 * last communication time. The constructor leaves socket and endPoint null, so a subclass must
 * assign the socket before Send or Receive is used.
 */
namespace Cloud.SalonFactory.Common.Net {
    using log4net;
    using Cloud.SalonFactory.Common.Net.Protocol;
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;

    public abstract class AbstractSocketControllerBase {
        protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public const int DEFAULT_BUFFER_SIZE = 1024;
        public event EventHandler Sended;
        public event EventHandler Received;
        public event EventHandler Closed;

        public AbstractSocketControllerBase(IProtocol protocol) {
            this.protocol = protocol;
            this.socket = null;
            this.endPoint = null;
            // Starts at the minimum allowed size; the setter below keeps every later value inside
            // the same range.
            this.reserveBufferSize = DEFAULT_BUFFER_SIZE;
            lastCommunicationDatetime = System.DateTime.Now;
        }
        
        public IProtocol Protocol {
            get { return protocol; }
        }

        public EndPoint EndPoint {
            get { return endPoint; }
        }
        
        public int ReserveBufferSize {
            get { return reserveBufferSize; }
            set {
                // Values outside 1024..102400 are reset to the default rather than clamped: 500
                // gives 1024, 200000 gives 1024, and 4096 is kept.
                if( value < DEFAULT_BUFFER_SIZE || value > 102400) {
                    reserveBufferSize = DEFAULT_BUFFER_SIZE;
                } else {
                    reserveBufferSize = value;
                }
            }
        }

        public System.DateTime LastCommunicationDatetime {
            get { return lastCommunicationDatetime; }
        }

        public void Send(byte[] buffer) {
            logger.Debug("Send(" + buffer.Length + ")");
            try {
                // The socket is passed as the async state, but SendCallback reads the socket field
                // instead.
                socket.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(this.SendCallback), socket);
                // This stamps the time when the send starts; SendCallback stamps it again when the
                // send completes.
                SetLastCommunicationDatetime();
            } catch(Exception ex) {
                logger.Warn("Send", ex);
                this.Close();
            }
        }

        private void SendCallback(IAsyncResult ar) {
            try {
                logger.Debug("SendCallback()");
                socket.EndSend(ar);
                SetLastCommunicationDatetime();
                this.OnSended(System.EventArgs.Empty);
            } catch(Exception ex) {
                logger.Warn("SendCallback", ex);
                this.Close();
            }
        }

        protected virtual void OnSended(EventArgs e) {
            if( this.Sended != null) {
                this.Sended(this, e);
            }
        }

        public void Receive() {
            // Clearing discards any partial message, so call Receive once per message. Follow-up
            // reads go through _Receive, which keeps what the protocol has collected. Because
            // Close sets protocol to null, calling Receive after Close throws here, outside any
            // try.
            protocol.Clear();
            this._Receive();
        }
        
        private void _Receive() {
            try {
                logger.Debug("_Receive()");
                // Each read gets a fresh buffer, passed as the async state so ReceiveCallback can
                // get back the bytes for this read.
                byte[] buffer = new byte[reserveBufferSize];
                socket.BeginReceive(buffer, 0, reserveBufferSize, SocketFlags.None, new AsyncCallback(this.ReceiveCallback), buffer);
                SetLastCommunicationDatetime();
            } catch(Exception ex) {
                // A failure here is only logged and the socket is left open, so neither Received
                // nor Closed is raised.
                logger.Warn("_Receive", ex);
            }
        }

        private void ReceiveCallback(IAsyncResult ar) {
            SocketError socketError = SocketError.Success;
            try {
                logger.Debug("ReceiveCallback()");
                int length = socket.EndReceive(ar, out socketError);
                logger.Debug("length:" + length);
                // A zero-length read means the remote side has shut down its sending side, so the
                // connection is closed.
                if (length == 0) {
                    Close();
                } else {
                    byte [] buffer = (byte[])ar.AsyncState;
                    // Add returns true once the protocol holds a complete message. After Received
                    // fires, no new read is queued, so the handler must call Receive for the next
                    // message. Otherwise another chunk is requested.
                    if (protocol.Add(buffer, length)) {
                        this.OnReceived(EventArgs.Empty);
                    } else {
                        _Receive();
                    }
                }
                // This still runs after a Close in the branch above; it only updates the
                // timestamp.
                SetLastCommunicationDatetime();
            } catch(System.Net.Sockets.SocketException ex) {
                logger.Warn("ReceiveCallback", ex);
                logger.Warn("ReceiveCallback:SocketError=" + socketError);
                logger.Warn("ReceiveCallback:ErrorCode=" + ex.ErrorCode);
                Close();
            } catch(Exception ex) {
                logger.Warn("ReceiveCallback", ex);
                logger.Warn("ReceiveCallback:SocketError=" + socketError);
                Close();
            }
        }

        protected virtual void OnReceived(EventArgs e) {
            if( this.Received != null) {
                this.Received(this, e);
            }
        }

        /// <summary>
        /// Each cleanup step has its own try so that one failing step does not skip the rest. A
        /// second call skips the disposal but still raises Closed again.
        /// </summary>
        public void Close() {
            logger.Debug("Close()");
            if( protocol != null ) {
                try {
                    protocol.Dispose();
                } catch( Exception ex ) {
                    logger.Warn("Close1", ex);
                }
                protocol = null;
            }
            if( socket != null ) {
                try {
                    socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                } catch( Exception ex ) {
                    logger.Warn("Close2", ex);
                }
                try {
                    socket.Close();
                } catch( Exception ex ) {
                    logger.Warn("Close3", ex);
                }
                socket = null;
            }
            this.OnClosed(EventArgs.Empty);
        }

        protected virtual void OnClosed(EventArgs e) {
            if( this.Closed != null) {
                this.Closed(this, e);
            }
        }

        /// <summary>
        /// Only the socket is checked, so this is also true before a subclass has assigned one.
        /// </summary>
        public bool IsClosed {
            get { return socket == null; }
        }
        
        private void SetLastCommunicationDatetime() {
            lastCommunicationDatetime = System.DateTime.Now;
        }
        
        protected IProtocol protocol;
        protected Socket socket;
        protected EndPoint endPoint;
        protected int reserveBufferSize;
        /// <summary>
        /// Initialized here and set again in the constructor, so it starts at creation time.
        /// </summary>
        private System.DateTime lastCommunicationDatetime = System.DateTime.Now;
    }
}
