/*
 * Defines the COM-visible operations of C_IValdaToAPIProxy under a fixed interface GUID. Each one
 * mirrors an IValdaToApi operation, and the service's void operations are reported as bool
 * success.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace IValdaToAPIProxy
{
    [Guid("338B6683-7D58-4EF6-A8D0-355F6E9C2EB4")]
    public interface I_IValdaToAPIProxy
    {
        string GetState();
        string GetText();
        bool SetParam(string parameter, string value);
        bool PingService();
        bool Shutdown();
        bool StartRecording();
        bool StopRecording();
        bool ClearData();
        string GetPreview();
        bool DisplayWindow(string type);
        bool ExportAudio(string filePath);
        string ReadAvailableDictionaries();
        string GetParam(string parameter);
        bool WindowPosition(int x, int y);
    }
}
