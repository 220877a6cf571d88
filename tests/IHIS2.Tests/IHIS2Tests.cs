/*
 * Checks two IHIS2 pieces. The certificate policy accepts a problem code of zero, rejects the
 * nonzero codes tried unless the static DefaultValidate is set, and the PIN box form has its title
 * and a single control.
 */
using System.Linq;
using System.Net;
using System.Windows.Forms;
using IHIS2;
using Xunit;

namespace IHIS2.Tests
{
    public class IHIS2Tests
    {
        /// <summary>
        /// unchecked is needed because 0x800B0109 exceeds int.MaxValue; the cast wraps it to a
        /// negative int.
        /// </summary>
        private const int UntrustedRoot = unchecked((int)0x800B0109);

        [Fact]
        public void CheckValidationResult_AcceptsOnlyCertificatesWithoutProblem_UnlessDefaultValidate()
        {
            ICertificatePolicy policy = new MyCertificateValidation();
            try
            {
                MyCertificateValidation.DefaultValidate = false;
                Assert.True(policy.CheckValidationResult(null, null, null, 0));
                Assert.False(policy.CheckValidationResult(null, null, null, UntrustedRoot));
                Assert.False(policy.CheckValidationResult(null, null, null, 12345));

                MyCertificateValidation.DefaultValidate = true;
                Assert.True(policy.CheckValidationResult(null, null, null, UntrustedRoot));
            }
            finally
            {
                // DefaultValidate is static, so it is reset even when an assertion fails, leaving
                // other tests unaffected.
                MyCertificateValidation.DefaultValidate = false;
            }
        }

        [Fact]
        public void PinBox_BuildsItsForm()
        {
            using (var pinBox = new PinBox())
            {
                Assert.Equal("Varen vnos PINa - zunanja avtentikacija KZZ", pinBox.Text);
                Assert.Equal("Vnesite PIN preko čitalnika ...", Assert.Single(pinBox.Controls.Cast<Control>()).Text);
            }
        }
    }
}
