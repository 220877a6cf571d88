using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://TorbeVik.Voice.ValdaTo", ConfigurationName="IValdaToApi")]
public interface IValdaToApi
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/ReadAvailableDictiona" +
        "ries", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/ReadAvailableDictiona" +
        "riesResponse")]
    string ReadAvailableDictionaries();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/SetParam", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/SetParamRespo" +
        "nse")]
    bool SetParam(string Param, string Value);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetParam", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetParamRespo" +
        "nse")]
    string GetParam(string Param);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/StartRecording", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/StartRecording" +
        "Response")]
    bool StartRecording();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/StopRecording", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/StopRecord" +
        "ingResponse")]
    bool StopRecording();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetText", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetTextRespo" +
        "nse")]
    string GetText();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetPreview", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetPreview" +
        "Response")]
    string GetPreview();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetState", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/GetSta" +
        "teResponse")]
    string GetState();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/ExportAudio", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/ExportAud" +
        "ioResponse")]
    bool ExportAudio(string FilePath);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/ClearData", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/ClearData" +
        "Response")]
    bool ClearData();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/PingService", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/PingServi" +
        "ceResponse")]
    void PingService();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/Shutdown", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/Shutdown" +
        "Response")]
    bool Shutdown();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/WindowPosition", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/WindowPos" +
        "itionResponse")]
    void WindowPosition(int X, int Y);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://TorbeVik.Voice.ValdaTo/IValdaToApi/DisplayWindow", ReplyAction="http://TorbeVik.Voice.ValdaTo/IValdaToApi/Display" +
        "WindowResponse")]
    void DisplayWindow(string Type);
}
