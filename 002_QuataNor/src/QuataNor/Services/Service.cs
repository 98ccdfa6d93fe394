/*
 * Holds the Thrift socket that connects this COM-visible service to a terminal and manages its
 * lifetime. SetConnectionData stores the host, port and timeout and builds a new, unopened socket.
 * Connect opens that socket, Disconnect closes, disposes and drops it, and Reconnect rebuilds it
 * from the stored values and opens it. The other parts of the class build their command clients
 * over the _socket field kept here.
 */
using System;
using System.Runtime.InteropServices;

using QuataNor;
using Thrift.Transport;
using Thrift.Protocol;

namespace QuataNor.Services
{
    [Guid("064924B6-81F4-4B73-AAAD-FA977C2BB038")]
    [ComVisible(true)]
    public partial class Service : IService, IDisposable
    {
        /// <summary>
        /// Static, so every Service instance shares it. It starts true, EnrollWave sets it back to
        /// true, and the first successful EnrollWaveFormInternal after that picks a new trace file
        /// name and clears it, so later captures append to that file.
        /// </summary>
        static bool _bFirstEnrol = true;
        static string _strEnrolFileName = string.Empty;

        private TSocket _socket;
        private string _strHost = string.Empty;
        private int _iPort;
        private int _iTimeoutInMilliseconds;
        private bool _bUseLogs;

        /// <summary>
        /// Static and public, so one setting applies to all instances. When true, wave enrolments
        /// request pk_wave_system_lite templates; when false, they request pk_wave_system_v1.
        /// </summary>
        public static bool _bWaveEnrolmentPkLite = true;
        #region Constructor/Distructor

        public Service()
        {          
        }

        ~Service()
        {
        }
        #endregion Constructor/Distructor

        public void Dispose()
        {
            Disconnect();
            GC.SuppressFinalize(this);
        }

        #region Properties

        [ComVisible(true)]
        public void SetConnectionData(string strHost, int iPort, int iTimeoutInMilliseconds)
        {
            _strHost = strHost;
            _iPort = iPort;
            _iTimeoutInMilliseconds = iTimeoutInMilliseconds;
            // Any earlier socket is closed and dropped first, so calling this again switches to
            // another terminal. The new socket stays closed until Connect runs.
            Disconnect();
            _socket = new TSocket(strHost, iPort);
            _socket.Timeout = _iTimeoutInMilliseconds;
        }
        public string Terminal_IP_Address
        {
            get { return _strHost; }
        }

        public int Terminal_ConnectionTimeoutInMilliseconds
        {
            get { return _iTimeoutInMilliseconds; }
        }

        #endregion Properties

        public bool Reconnect(out string error)
        {
            error = string.Empty;

            // Disconnect sets _socket to null, so a plain Connect after it would report the
            // SetConnectionData error. That is why the socket is rebuilt here from the stored
            // host, port and timeout.
            this.Disconnect();

            _socket = new TSocket(_strHost, _iPort);
            _socket.Timeout = _iTimeoutInMilliseconds;

            return this.Connect(out error);
        }

        #region Connection

        [ComVisible(true)]
        public bool Connect(out string strError)
        {
            if (_socket == null)
            {
                strError = "Please call SetConnectionData method before do connection";
                return false;
            }

            strError = string.Empty;

            try
            {
                _socket.Open();
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        [ComVisible(true)]
        public void Disconnect()
        {
            // Returns at once when there is no socket, which happens before SetConnectionData or
            // after an earlier Disconnect.
            if (_socket == null)
                return;

            try
            {
                if (_socket.IsOpen)
                {
                    try
                    {
                        _socket.Close();
                    }
                    catch (Exception e)
                    {
                        string strErr = e.Message;
                    }
                }
            }
            catch
            { }

            try { _socket.Dispose(); }
            catch { }
            _socket = null;
            GC.SuppressFinalize(this);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion Connection

        void WriteLog(string strLog)
        {
            if (_bUseLogs == false)
                return;
        }
    }
}
