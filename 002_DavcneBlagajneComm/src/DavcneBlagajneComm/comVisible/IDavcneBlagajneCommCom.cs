/*
 * Declares the COM-visible contract that COM clients call; every method takes and returns strings.
 * The methods come in two parallel sets. One set names a certificate by thumbprint, and the Proxy
 * set passes a certificate path and password instead. In each set only the Echo and Send methods
 * take a URL.
 */
using System;
using System.Runtime.InteropServices;

namespace DavcneBlagajneComm.comVisible
{
    /// <summary>
    /// COM clients bind to this interface by its GUID, and early-bound clients also rely on the
    /// order of its members, so changing either breaks existing callers.
    /// </summary>
    [Guid("C3CE99C9-A2D6-4ee1-9050-A38055C92BB8")]
    [ComVisible(true)]
    public interface IDavcneBlagajneCommCom
    {
        string davcneBlagajneEcho(string input, string davcneBlagejneUrl, string thumbprint);
        string davcneBlagajnePoslovniProstorPrepare(string input, string thumbprint);
        string davcneBlagajnePoslovniProstorSend(string input, string davcneBlagejneUrl, string thumbprint);
        string davcneBlagajneRacunPrepare(string input, string thumbprint);
        string davcneBlagajneRacunSend(string input, string davcneBlagejneUrl, string thumbprint);

        string davcneBlagajneEchoProxy(string input, string davcneBlagejneUrl, string certPath, string certPass);
        string davcneBlagajnePoslovniProstorPrepareProxy(string input, string certPath, string certPass);
        string davcneBlagajnePoslovniProstorSendProxy(string input, string davcneBlagejneUrl, string certPath, string certPass);
        string davcneBlagajneRacunPrepareProxy(string input, string certPath, string certPass);
        string davcneBlagajneRacunSendProxy(string input, string davcneBlagejneUrl, string certPath, string certPass);

        string davcneBlagajneNalepkaMD5(string input);
        string davcneBlagajneNalepkaSHA1(string input);
    }
}
