using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

/// <summary>
/// Process-wide settings and state held in static fields. The private constructor blocks instances,
/// so all callers share one copy.
/// </summary>
internal class GO
{
    private GO()
    {
    }

    /// <summary>
    /// These certificates start as null, so callers must check for null before use.
    /// </summary>
    public static X509Certificate2 x509HPC = null;
    public static X509Certificate2 registeredHPCEntryCert = null;
    public static X509Certificate2 registeredHICEntryCert = null;
    public static X509Certificate2 registeredHPCQualifiedCert = null;

    /// <summary>
    /// name of host (url address)
    /// </summary>
    public static string globalServerName = "https://online-service.example/onl_Web/services/VTService";
    /// <summary>
    /// name of version number's directory for web services on internet
    /// </summary>
    public static string serverNameForVerifySystem = "http://www.verify-service.example/on-line.xml";
    public static string testserverNameForVerifySystem = "http://www.verify-service.example/on-linetest.xml";
    public static string testSystem = "";
    public static string organizationNumber = "";

    /// <summary>
    /// Gets or sets the time-out value in milliseconds for the GetResponse() and the GetRequestStream() methods.
    /// -1 - not set; 0 - does not time out ; > 0 - number of milliseconds that the call blocks.
    /// </summary>
    public static int WebRequestTimeout = -1;
    /// <summary>
    /// Gets or sets the maximum idle time of a ServicePoint instance.
    /// -1 - not set; other value - number of milliseconds a ServicePoint can remain idle
    /// </summary>
    public static int MaxServicePointIdleTime = -1;
    /// <summary>
    /// Gets or sets which causes a connection to be returned to the connection pool after request has been sent.
    /// false - do not return connection to the pool after request has been sent (overhead of server has to authenticate client each request); true - return connection to the pool (server does not have to authenticate each request)
    /// </summary>
    public static bool KeepAlive = false;
    /// <summary>
    /// Gets or sets the lease timeout (in milliseconds) for ServicePoint objects. 
    /// When the timeout expires, the ServicePoint will be closed and a new one will be created for subsequent requests.
    /// -1 - not set; 0 - use default timeout (600,000 - 10 minutes); other value - number of milliseconds that a ServicePoint can remain open
    /// </summary>
    public static int ConnectionLeaseTimeout = -1;
    /// <summary>
    /// Gets or sets the maximum idle time of ServicePoint objects in milliseconds. 
    /// After the specified time elapses, ServicePoints become eligible for collection (garbage collection) when they are not referenced externally and are not bound to pooled connections.
    /// -1 - not set; 0 - eligible for collection right away ; other value - number of milliseconds that a ServicePoint object can remain idle
    /// </summary>
    public static int MaxIdleTime = -1;

    public static string currentErrorCode = "";
    public static string currentErrorFunction = "";
    public static string currentErrorInFunction = "";

    public static int lastAPISystemError = 0;

    public static string xmlError = "";
    public static string xmlElement = "";           //pri ELEMENT_ERROR, da vemo, ki je razlog

    public static string proxyAddress = "";
    public static string proxyUsername = "";
    public static string proxyPassword = "";
    /// <summary>
    /// Kept as a string so the leading zeros survive; as a number "0001" would become 1.
    /// </summary>
    public static string SchemeVersionNumber = "0001";      //uporabi se pri transakcijah

    public static int SmartcardInitializationLatency = 500;
    /// <summary>
    /// 5 * 1000 gives 5000 and 10 * 1000 gives 10000.
    /// </summary>
    public static int ReaderEnumerationTimeout = 5 * 1000;
    public static int SmartcardsEnumerationTimeout = 10 * 1000;
    public static int CardInterferenceRetries = 6;
    public static int CardInterferenceWait = 1000;
    /// <summary>
    /// The flag is stored as the text "false", not a bool, so readers must compare strings.
    /// </summary>
    public static string resetAuthenticationCounterOldHIC = "false"; // by default disable compatibility mode

    /// <summary>
    /// readerInitialized is null until assigned, so it must be set before anything waits on it.
    /// threadInitialized starts with its single slot free (initial 1, maximum 1), so only one
    /// holder at a time.
    /// </summary>
    public static Semaphore readerInitialized = null;
    public static Semaphore threadInitialized = new Semaphore(1, 1);
    /// <summary>
    /// UInt32.MaxValue is 0xFFFFFFFF, the same value as the Win32 INFINITE timeout.
    /// </summary>
    public static uint WaitCardStatusChangeTimeout = UInt32.MaxValue;
    /// <summary>
    /// Read once when the type is initialized.
    /// </summary>
    public static String currentDir = AppDomain.CurrentDomain.BaseDirectory;

    public static bool RobotizedSettings = false;
    public static bool enable3DESCompatibilityMode = false;
    public static int ReadCSPFromRegistry = 0;
    
    public static int PinManagerMode = 1;
    public static int NamedPipeTimeOut = 60;

    /// <summary>
    /// slots, where Gemalto card is located, example: HIC34HPC34, HIC34HPC335 etc
    /// </summary>
    public static string RegisterCardCertificateSlots = "";
    /// <summary>
    /// Blacklist of ATR's. Skip timeout determination on cards in this list, causes 8sec wait.
    /// </summary>
    public static string RegisterCardCertificateATRBlacklist = "";

    public static string PinManagerPipeName = "pipaPinManager";
    /// <summary>
    /// Reader names separated by semicolons; a name containing a semicolon would split into two
    /// entries.
    /// </summary>
    public static string ReaderIgnoreList = "Rainbow Technologies iKeyVirtualReader;HP IT Virtual Smart Card Reader;Gemalto USB Key Smart Card Reader;Parallels Proxy CCID";
    
	public static string PKCSLibName = "gclib.dll";
	public static int MaxSCardThreadRetryCount = 0;

	public static int SigningCertificateCheckFlags = 0;
    public static string CertificateIssuerBlacklist = "";
    public static string CertificateIssuerWhitelist = "";

    public static string ForceDirectPinEntry = "Always";

	public static bool AutoselectHPCSigningCert = false;

    public static bool AllowManyHPCForSigning = false;
    public static bool ThreadTerminateOnHPCAbsence = true;

    /// <summary>
    /// Starts as null rather than "", unlike the other strings, so string methods on it need a null
    /// check first.
    /// </summary>
    public static string registeredCardCertificates = null;
}
