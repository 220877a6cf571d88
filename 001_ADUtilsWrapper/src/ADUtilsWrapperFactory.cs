/*
 * Builds I_ADUtilsWrapper instances for COM and .NET callers by filling an ADUtilsContext and
 * passing it to the C_ADUtilsWrapper constructor. The overloads differ only in how they set bind
 * mode, credentials and SSL. Every overload except the one that takes a context uses port -1 and
 * leaves DebugLog at the false the context constructor sets. Credentials follow one of three
 * shapes: both null for a default bind, both wrapped in NullableString for an explicit bind, or
 * null with BindAnonymous true.
 */
using ADUtilsWrapper;
using ADUtilsWrapper.Model;
using System;
using System.Runtime.InteropServices;

namespace ADUtilsWrapper
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
    /// these methods only through IADUtilsWrapperFactory.
    /// </summary>
    [Guid("69BB829F-0B4B-46F3-897F-39743EB65DCC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ADUtilsWrapperFactory : IADUtilsWrapperFactory
    {
        /// <summary>
        /// Passes the caller's context through unchanged, so this is the only way to set DebugLog
        /// or a port other than -1.
        /// </summary>
        public I_ADUtilsWrapper CreateInstance(ADUtilsContext adUtilsContext)
        {
            return new C_ADUtilsWrapper(adUtilsContext);
        }

        public I_ADUtilsWrapper CreateInstance()
        {
            // Null credentials leave HasBindUsername and HasBindPassword false.
            return new C_ADUtilsWrapper(new ADUtilsContext()
            {
                BindUsername = null,
                BindPassword = null,
                BindAnonymous = false,
                UseSSL = false,
                Port = -1
            });
        }

        public I_ADUtilsWrapper CreateInstance(bool useSSL)
        {
            return new C_ADUtilsWrapper(new ADUtilsContext()
            {
                BindUsername = null,
                BindPassword = null,
                BindAnonymous = false,
                UseSSL = useSSL,
                Port = -1
            });
        }

        public I_ADUtilsWrapper CreateBindInstance(string bindUsername, string bindPassword)
        {
            // Each string is wrapped even when it is null, so HasBindUsername is true for ("",
            // null) or (null, null), because that check looks only at the wrapper.
            return new C_ADUtilsWrapper(new ADUtilsContext()
            {
                BindAnonymous = false,
                BindUsername = new NullableString() { Value = bindUsername },
                BindPassword = new NullableString() { Value = bindPassword },
                UseSSL = false,
                Port = -1
            });
        }

        public I_ADUtilsWrapper CreateBindInstance(string bindUsername, string bindPassword, bool useSSL)
        {
            return new C_ADUtilsWrapper(new ADUtilsContext()
            {
                BindAnonymous = false,
                BindUsername = new NullableString() { Value = bindUsername },
                BindPassword = new NullableString() { Value = bindPassword },
                UseSSL = useSSL,
                Port = -1
            });
        }

        public I_ADUtilsWrapper CreateAnonymousNullBindInstance()
        {
            // Anonymous bind still leaves both credentials null, so the wrapper receives
            // BindAnonymous true with HasBindUsername false.
            return new C_ADUtilsWrapper(new ADUtilsContext()
            {
                BindUsername = null,
                BindPassword = null,
                BindAnonymous = true,
                UseSSL = false,
                Port = -1
            });
        }

        public I_ADUtilsWrapper CreateAnonymousNullBindInstance(bool useSSL)
        {
            return new C_ADUtilsWrapper(new ADUtilsContext()
            {
                BindUsername = null,
                BindPassword = null,
                BindAnonymous = true,
                UseSSL = useSSL,
                Port = -1
            });
        }
    }

    /// <summary>
    /// This COM-visible contract is the only surface COM clients see for the factory class, so its
    /// overloads must stay in step with the class.
    /// </summary>
    [Guid("0DBC4BB7-4B12-4B2B-A0C7-0356146A9387")]
    public interface IADUtilsWrapperFactory
    {
        I_ADUtilsWrapper CreateInstance(ADUtilsContext adUtilsContext);
        I_ADUtilsWrapper CreateInstance();
        I_ADUtilsWrapper CreateInstance(bool useSSL);
        I_ADUtilsWrapper CreateBindInstance(string bindUsername, string bindPassword);
        I_ADUtilsWrapper CreateBindInstance(string bindUsername, string bindPassword, bool useSSL);
        I_ADUtilsWrapper CreateAnonymousNullBindInstance();
        I_ADUtilsWrapper CreateAnonymousNullBindInstance(bool useSSL);
    }
}
