/*
 * COM-visible authentication modes; None is 0, the enum's default value.
 */
using System.Runtime.InteropServices;

namespace ADUtilsWrapper.Model
{
    [Guid("A5B73F9C-2937-4454-BFE0-0D01F7CE9EBC")]
    public enum ADUtilsAuthType
    {
        None,
        Anonymous,
        Basic,
        Negotiate,
        Ntlm,
        Digest
    }
}
