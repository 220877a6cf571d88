/*
 * Holds the connection and bind settings that the factory passes to each wrapper. The constructor
 * defaults are no SSL, port -1, non-anonymous bind, no credentials and DebugLog off.
 */
using System.Runtime.InteropServices;

namespace ADUtilsWrapper.Model
{
    [Guid("0AFEC82F-A511-4407-8524-4275086C04BA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ADUtilsContext : IADUtilsContext
    {
        public bool BindAnonymous { get; set; }
        /// <summary>
        /// A null wrapper means no username was given; a wrapper whose Value is null still counts
        /// as given.
        /// </summary>
        public NullableString BindUsername { get; set; }
        public NullableString BindPassword { get; set; }
        public bool UseSSL { get; set; }
        public int Port { get; set; }
        public bool DebugLog { get; set; }

        public ADUtilsContext()
        {
            BindUsername = null;
            BindPassword = null;
            BindAnonymous = false;
            UseSSL = false;
            Port = -1;
            DebugLog = false;
        }

        public override string ToString()
        {
            // The password text is never included. It shows as ***** when a Value is present, and
            // as (null) when either the wrapper or its Value is null.
            return $"ADUtilsContext: " +
                    $"BindAnonymous={BindAnonymous}, " +
                    $"BindUsername={BindUsername?.Value ?? "(null)"}, " +
                    $"BindPassword={(BindPassword?.Value != null ? "*****" : "(null)")}, " +
                    $"UseSSL={UseSSL}, " +
                    $"Port={Port}, " +
                    $"DebugLog={DebugLog}";
        }

        /// <summary>
        /// Checks only the wrapper, not Value: a NullableString whose Value is null makes this
        /// true. Being internal, it is left out of IADUtilsContext.
        /// </summary>
        internal bool HasBindUsername
        {
            get { return BindUsername != null; }
        }

        internal bool HasBindPassword
        {
            get { return BindPassword != null; }
        }
    }

    [Guid("CE71D423-6F2F-48FA-BC85-581E95AA0E18")]
    public interface IADUtilsContext
    {
        bool BindAnonymous { get; set; }
        NullableString BindUsername { get; set; }
        NullableString BindPassword { get; set; }
        bool UseSSL { get; set; }
        int Port { get; set; }
        bool DebugLog { get; set; }
    }
}
