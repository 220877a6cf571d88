/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class ValdaToApiClient : System.ServiceModel.ClientBase<IValdaToApi>, IValdaToApi {
    
    /// <remarks/>
    public ValdaToApiClient() {
    }
    
    /// <remarks/>
    public ValdaToApiClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    /// <remarks/>
    public ValdaToApiClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    /// <remarks/>
    public ValdaToApiClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    /// <remarks/>
    public ValdaToApiClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    /// <remarks/>
    public string ReadAvailableDictionaries() {
        return base.Channel.ReadAvailableDictionaries();
    }
    
    /// <remarks/>
    public bool SetParam(string Param, string Value) {
        return base.Channel.SetParam(Param, Value);
    }
    
    /// <remarks/>
    public string GetParam(string Param) {
        return base.Channel.GetParam(Param);
    }
    
    /// <remarks/>
    public bool StartRecording() {
        return base.Channel.StartRecording();
    }
    
    /// <remarks/>
    public bool StopRecording() {
        return base.Channel.StopRecording();
    }
    
    /// <remarks/>
    public string GetText() {
        return base.Channel.GetText();
    }
    
    /// <remarks/>
    public string GetPreview() {
        return base.Channel.GetPreview();
    }
    
    /// <remarks/>
    public string GetState() {
        return base.Channel.GetState();
    }
    
    /// <remarks/>
    public bool ExportAudio(string FilePath) {
        return base.Channel.ExportAudio(FilePath);
    }
    
    /// <remarks/>
    public bool ClearData() {
        return base.Channel.ClearData();
    }
    
    /// <remarks/>
    public void PingService() {
        base.Channel.PingService();
    }
    
    /// <remarks/>
    public bool Shutdown() {
        return base.Channel.Shutdown();
    }
    
    /// <remarks/>
    public void WindowPosition(int X, int Y) {
        base.Channel.WindowPosition(X, Y);
    }
    
    /// <remarks/>
    public void DisplayWindow(string Type) {
        base.Channel.DisplayWindow(Type);
    }
}
