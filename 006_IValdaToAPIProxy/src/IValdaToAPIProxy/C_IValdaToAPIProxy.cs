/*
 * Exposes a named-pipe WCF service to COM callers by forwarding each call to one lazily created
 * ValdaToApiClient, which the NDAPIClient property guards with a lock. A faulted client is dropped
 * by setting the property to null, and the next read of the property builds a fresh one. Every
 * public operation first runs CheckNDAPIState to replace, open and ping the client, then forwards
 * the call. Any exception becomes a fallback result (false, an empty string or NotReady), so no
 * exception reaches the COM caller.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace IValdaToAPIProxy
{
    /// <summary>
    /// The CLSID and ClassInterfaceType.None mean COM clients see only I_IValdaToAPIProxy.
    /// Changing the GUID breaks registered callers.
    /// </summary>
    [Guid("E1ED0DDE-9BFE-4F78-898F-775D110618C0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class C_IValdaToAPIProxy : I_IValdaToAPIProxy
    {
        /// <summary>
        /// GetState returns this when the service cannot be reached, which lets callers tell a
        /// failed call apart from a state string the service sent.
        /// </summary>
        private const string ValdaToAPINotReady = "NotReady";

        private ValdaToApiClient _NDAPIClient;
        public ValdaToApiClient NDAPIClient
        {
            get
            {
                lock (NDAPIClientLock)
                {
                    // The field is null on first use and after any assignment of null (fault,
                    // finalizer, CheckNDAPIState), so every read after a discard creates a new
                    // client.
                    if (_NDAPIClient == null)
                    {
                        // The string names an endpoint configuration, and constructing the client
                        // does not connect. The Faulted subscription lets a broken channel discard
                        // itself.
                        _NDAPIClient = new ValdaToApiClient("NetNamedPipeBinding_IValdaToApi");
                        ((ICommunicationObject)_NDAPIClient).Faulted += NDAPIClient_Faulted;
                    }
                    return _NDAPIClient;
                }
            }

            set
            {
                // Assigning any value, null included, aborts and closes the previous client first,
                // so an old channel is never simply dropped while still open.
                lock (NDAPIClientLock)
                {
                    if (_NDAPIClient != null)
                    {
                        _NDAPIClient.Abort();
                        _NDAPIClient.Close();
                    }
                    _NDAPIClient = value;
                }
            }
        }
        /// <summary>
        /// The field initializer runs before the constructor body, so the lock exists when the
        /// constructor's first CheckNDAPIState reads the property.
        /// </summary>
        private readonly object NDAPIClientLock = new object();

        public C_IValdaToAPIProxy()
        {
            // The result is ignored. If connecting fails here, the object is still created and
            // each later call retries through CheckNDAPIState.
            CheckNDAPIState();
        }

        /// <summary>
        /// When the COM wrapper is collected, this tears down the channel. On Mono, aborting a
        /// client whose channel never connected tries to connect and throws, and an exception
        /// escaping a finalizer ends the process, so it is swallowed here.
        /// </summary>
        ~C_IValdaToAPIProxy()
        {
            try
            {
                NDAPIClient = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The event may come from a channel thread. Going through the setter takes the same lock
        /// as the getter before the client is replaced.
        /// </summary>
        private void NDAPIClient_Faulted(object sender, EventArgs e)
        {
            NDAPIClient = null;
        }

        public bool CheckNDAPIState()
        {
            // Avoid any unhandled exceptions
            try
            {
                // Each read of NDAPIClient takes the lock on its own. After the faulted client is
                // nulled on the next line, the read that follows creates a new client in the
                // Created state, which is then opened.
                if (NDAPIClient.State == CommunicationState.Faulted)
                {
                    NDAPIClient = null;
                }
                if (NDAPIClient.State == CommunicationState.Created)
                {
                    NDAPIClient.Open();
                }
                // PingService returns void, so reaching the next line only shows that the round
                // trip did not throw. That is the only path that returns true.
                NDAPIClient.PingService();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetState()
        {
            // Avoid any unhandled exceptions
            try
            {
                // A false result is not acted on. The forwarded call still runs, and if it throws,
                // the catch returns NotReady.
                CheckNDAPIState();
                return NDAPIClient.GetState();
            }
            catch (Exception)
            {
                return ValdaToAPINotReady;
            }
        }

        public string GetText()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.GetText();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public bool SetParam(string parameter, string value)
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.SetParam(parameter, value);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool PingService()
        {
            // Avoid any unhandled exceptions
            try
            {
                // This pings twice when the service is up: once inside CheckNDAPIState and once
                // here. Only the second ping decides the result.
                CheckNDAPIState();
                NDAPIClient.PingService();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool StartRecording()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.StartRecording();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool StopRecording()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.StopRecording();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Shutdown()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.Shutdown();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool ClearData()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.ClearData();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetPreview()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.GetPreview();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public bool DisplayWindow(string type)
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                // The service operation is void, so true only means the call came back without an
                // exception.
                NDAPIClient.DisplayWindow(type);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// Allow Exports
        public bool ExportAudio(string filePath)
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.ExportAudio(filePath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Gets the list of available dictionaries
        public string ReadAvailableDictionaries()
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.ReadAvailableDictionaries();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// Read Parameter
        public string GetParam(string parameter)
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                return NDAPIClient.GetParam(parameter);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        // Position the window
        public bool WindowPosition(int x, int y)
        {
            // Avoid any unhandled exceptions
            try
            {
                CheckNDAPIState();
                // As with DisplayWindow, x and y pass through unchanged, and true only means no
                // exception occurred.
                NDAPIClient.WindowPosition(x, y);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
