/*
 * Carries the result of an operation: a success flag plus optional LDAP error code, LDAP data
 * error code and message.
 */
using System.Runtime.InteropServices;

namespace ADUtilsWrapper.Model
{
    [Guid("52C47A23-F372-4817-AE13-7C7CB2C36DF0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ADUtilsOdgovor : IADUtilsOdgovor
    {
        public bool OperationStatus { get; set; }
        public int LdapErrorCode { get; set; }
        public string LdapDataErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The constructors chain from four arguments to two to one, so any field not passed keeps
        /// its default. For example, new ADUtilsOdgovor(false, "x") leaves LdapErrorCode 0 and
        /// LdapDataErrorCode null.
        /// </summary>
        public ADUtilsOdgovor(bool operationStatus)
        {
            OperationStatus = operationStatus;
        }

        public ADUtilsOdgovor(bool operationStatus, string errorMessage) : this(operationStatus)
        {
            ErrorMessage = errorMessage;
        }

        public ADUtilsOdgovor(bool operationStatus, int ldapErrorCode, string ldapDataErrorCode, string errorMessage) : this(operationStatus, errorMessage)
        {
            LdapErrorCode = ldapErrorCode;
            LdapDataErrorCode = ldapDataErrorCode;
        }
    }

    [Guid("C3CAC296-6E45-440F-A558-0209D94BDEC9")]
    public interface IADUtilsOdgovor
    {
        bool OperationStatus { get; set; }
        int LdapErrorCode { get; set; }
        string LdapDataErrorCode { get; set; }
        string ErrorMessage { get; set; }
    }
}
