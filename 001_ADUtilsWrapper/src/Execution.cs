/*
 * Runs a directory operation delegate and turns its outcome into a response object of the
 * requested type, so callers get a status and error text instead of an exception. The response is
 * created first; on success its status is set true before onComplete fills it from the delegate's
 * result. Each caught exception instead sets the status false and stores a Slovenian error
 * message. For DirectoryServicesCOMException, the hex code after "data" in the extended message is
 * extracted and mapped to a more specific message, and fuller diagnostics go to onLog.
 */
using System;
using System.Text.RegularExpressions;
using System.Security;
using System.DirectoryServices;
using System.DirectoryServices.Protocols;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Principal;
using ADUtilsWrapper.Model;

namespace ADUtilsWrapper
{
    internal class Execution
    {
        internal static TOdgovor ExecuteAndHandleErrors<TOdgovor>(Func<object> action, Action<object, TOdgovor> onComplete, Action<string> onLog) where TOdgovor : ADUtilsOdgovor
        {
            // TOdgovor needs a constructor taking a single bool. The response is built before the
            // try block so that every catch branch has an object to fill.
            TOdgovor rez = Activator.CreateInstance(typeof(TOdgovor), new object[] { false }) as TOdgovor;

            try
            {
                if (rez is null)
                {
                    throw new ArgumentException("Napačen tip izhodnega parametra (odgovor) za izvedbo operacije.");
                }

                object action_rez = action();

                // treba je nastaviti, da je operacija uspela, da se v primeru uspešnega zaključka izvede še atomarna komponenta
                rez.OperationStatus = true;

                // izvedba atomarne komponente
                onComplete(action_rez, rez);
            }
            catch (LdapException ex)
            {
                // izluščimo obvestilo napake za izpis
                string msgEx = ex.Message;
                // Empty or whitespace messages are replaced by a generic text. This branch sets
                // the error without calling onLog.
                msgEx = string.IsNullOrWhiteSpace(msgEx) ? "Neznana napaka!" : msgEx;
                msgEx = msgEx.Trim();

                string err = $"LDAP napaka: {msgEx}";

                rez.OperationStatus = false;
                rez.ErrorMessage = err;
            }
            catch (DirectoryServicesCOMException ex)
            {
                // izluščimo obvestilo napake za izpis
                string msgEx = ex.Message;
                msgEx = string.IsNullOrWhiteSpace(msgEx) ? "Neznana napaka!" : msgEx;
                msgEx = msgEx.Trim();

                // poskusimo izluščiti podatek o napaki
                string exextmsg = ParseDirectoryServicesCOMExceptionExtendedErrorMessageData(ex.ExtendedErrorMessage);
                string exextmsg_trans = GetErrorMessageFromExtendedErrorMessageData(exextmsg);

                // The user-facing message uses the translated code text when there is one, and
                // otherwise falls back to the exception message.
                string err = $"LDAP napaka (DS): {(string.IsNullOrWhiteSpace(exextmsg_trans) ? msgEx : exextmsg_trans)}";

                // za diagnostiko dodajmo tudi podatke v dnevnik
                string err_log = $"{err}{(string.IsNullOrWhiteSpace(exextmsg_trans) ? "" : $" / {msgEx}")} ({GetHexHResult(ex.ErrorCode)} / {GetHexHResult(ex.ExtendedError)}{(string.IsNullOrWhiteSpace(ex.ExtendedErrorMessage) ? ")" : $": {ex.ExtendedErrorMessage.Trim()}")}";

                // The log line adds the raw exception message when a translation replaced it, plus
                // both codes in hex and the trimmed extended message. The full exception text,
                // including the stack trace, is logged on the next line.
                onLog(err_log);
                onLog(ex.ToString());

                rez.OperationStatus = false;
                rez.ErrorMessage = err;
            }
            catch (Exception ex)
            {
                // izluščimo obvestilo napake za izpis
                string err = $"LDAP napaka (splošna): {ex.Message}";

                onLog(err);
                onLog(ex.ToString());

                rez.OperationStatus = false;
                rez.ErrorMessage = err;
            }

            return rez;
        }

        internal static string GetHexHResult(int hResult)
        {
            // The "x" format prints lowercase hex of the int's two's-complement bits, so 1326
            // becomes "0x52e" and negative HRESULTs print as eight digits.
            return $"0x{hResult.ToString("x")}";
        }

        internal static string ParseDirectoryServicesCOMExceptionExtendedErrorMessageData(string extendedErrorMessage)
        {
            if (string.IsNullOrWhiteSpace(extendedErrorMessage))
            {
                return null;
            }

            // v prvem ujemanju poskusimo najti podatke o razloru napake
            var regexp = new Regex(@"^.+,\s+?data\s+?(?<ecode>[\da-f]+)(?:,|$)");
            // The greedy .+ makes the match take the last ", data <hex>" that is followed by a
            // comma or the end of the string. For example, "bind failed, data 52e, v1" yields
            // "52e". Only lowercase hex digits match, so an uppercase code gives null.
            Match regexp_match = regexp.Match(extendedErrorMessage);

            return regexp_match.Success && regexp_match.Groups.Count > 1 ? regexp_match.Groups["ecode"].Value : null;
        }

        internal static string GetErrorMessageFromExtendedErrorMessageData(string extendedErrorMessageData)
        {
            // NtLdap exception madness - https://docs.microsoft.com/en-us/troubleshoot/windows-client/windows-security/common-microsoft-windows-ldap-errors

            if (string.IsNullOrWhiteSpace(extendedErrorMessageData))
            {
                return null;
            }

            // Matching is exact and case-sensitive against the lowercase codes the parser yields.
            // Unlisted codes return null, so the caller keeps the plain exception message.
            switch (extendedErrorMessageData)
            {
                case "525":
                case "52e":
                    return "Neveljavno uporabniško ime ali geslo!";
                case "530":
                    return "Prijava trenutno ni dovoljena!";
                case "531":
                case "534":
                    return "Prijava na tej delovni postaji ni dovoljena!";
                case "532":
                    return "Veljavnost gesla je potekla!";
                case "533":
                    return "Uporabniški račun je onemogočen!";
                case "701":
                    return "Veljavnost uporabniškega računa je potekla!";
                case "773":
                    return "Potrebno je ponastaviti geslo!";
                case "775":
                    return "Uporabniški račun je zaklenjen!";
                default:
                    return null;
            }
        }
    }
}
