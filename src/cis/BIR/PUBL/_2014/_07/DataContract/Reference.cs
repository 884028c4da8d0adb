namespace cis.BIR.PUBL._2014._07.DataContract
{
    /// <summary>
    /// Parametry wyszukiwania do metody DaneSzukaj
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParametryWyszukiwania", Namespace="http://CIS/BIR/PUBL/2014/07/DataContract")]
    public class ParametryWyszukiwania : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string KrsField;
        
        private string KrsyField;
        
        private string NipField;
        
        private string NipyField;
        
        private string RegonField;
        
        private string Regony14znField;
        
        private string Regony9znField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Krs {
            get {
                return this.KrsField;
            }
            set {
                this.KrsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Krsy {
            get {
                return this.KrsyField;
            }
            set {
                this.KrsyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nip {
            get {
                return this.NipField;
            }
            set {
                this.NipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nipy {
            get {
                return this.NipyField;
            }
            set {
                this.NipyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Regon {
            get {
                return this.RegonField;
            }
            set {
                this.RegonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Regony14zn {
            get {
                return this.Regony14znField;
            }
            set {
                this.Regony14znField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Regony9zn {
            get {
                return this.Regony9znField;
            }
            set {
                this.Regony9znField = value;
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://CIS/BIR/PUBL/2014/07", ConfigurationName="IUslugaBIRzewnPubl")]
public interface IUslugaBIRzewnPubl {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/2014/07/IUslugaBIR/PobierzCaptcha", ReplyAction="http://CIS/BIR/2014/07/IUslugaBIR/PobierzCaptchaResponse")]
    PobierzCaptchaResponse PobierzCaptcha(PobierzCaptchaRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/2014/07/IUslugaBIR/SprawdzCaptcha", ReplyAction="http://CIS/BIR/2014/07/IUslugaBIR/SprawdzCaptchaResponse")]
    SprawdzCaptchaResponse SprawdzCaptcha(SprawdzCaptchaRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/2014/07/IUslugaBIR/SetValue", ReplyAction="http://CIS/BIR/2014/07/IUslugaBIR/SetValueResponse")]
    SetValueResponse SetValue(SetValueRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/2014/07/IUslugaBIR/GetValue", ReplyAction="http://CIS/BIR/2014/07/IUslugaBIR/GetValueResponse")]
    GetValueResponse GetValue(GetValueRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Zaloguj", ReplyAction="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/ZalogujResponse")]
    string Zaloguj(string pKluczUzytkownika);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Wyloguj", ReplyAction="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/WylogujResponse")]
    bool Wyloguj(string pIdentyfikatorSesji);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukaj", ReplyAction="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukajResponse")]
    string DaneSzukaj(cis.BIR.PUBL._2014._07.DataContract.ParametryWyszukiwania pParametryWyszukiwania);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DanePobierzPelnyRaport", ReplyAction="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DanePobierzPelnyRaportResponse")]
    string DanePobierzPelnyRaport(string pRegon, string pNazwaRaportu);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneKomunikat", ReplyAction="http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneKomunikatResponse")]
    string DaneKomunikat();
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="PobierzCaptcha", WrapperNamespace="http://CIS/BIR/2014/07")]
public class PobierzCaptchaRequest {
    
    public PobierzCaptchaRequest() {
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="PobierzCaptchaResponse", WrapperNamespace="http://CIS/BIR/2014/07")]
public class PobierzCaptchaResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public string PobierzCaptchaResult;
    
    public PobierzCaptchaResponse() {
    }
    
    public PobierzCaptchaResponse(string PobierzCaptchaResult) {
        this.PobierzCaptchaResult = PobierzCaptchaResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SprawdzCaptcha", WrapperNamespace="http://CIS/BIR/2014/07")]
public class SprawdzCaptchaRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public string pCaptcha;
    
    public SprawdzCaptchaRequest() {
    }
    
    public SprawdzCaptchaRequest(string pCaptcha) {
        this.pCaptcha = pCaptcha;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SprawdzCaptchaResponse", WrapperNamespace="http://CIS/BIR/2014/07")]
public class SprawdzCaptchaResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public bool SprawdzCaptchaResult;
    
    public SprawdzCaptchaResponse() {
    }
    
    public SprawdzCaptchaResponse(bool SprawdzCaptchaResult) {
        this.SprawdzCaptchaResult = SprawdzCaptchaResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SetValue", WrapperNamespace="http://CIS/BIR/2014/07")]
public class SetValueRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public string pNazwaParametru;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=1)]
    public string pWartoscParametru;
    
    public SetValueRequest() {
    }
    
    public SetValueRequest(string pNazwaParametru, string pWartoscParametru) {
        this.pNazwaParametru = pNazwaParametru;
        this.pWartoscParametru = pWartoscParametru;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SetValueResponse", WrapperNamespace="http://CIS/BIR/2014/07")]
public class SetValueResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public string SetValueResult;
    
    public SetValueResponse() {
    }
    
    public SetValueResponse(string SetValueResult) {
        this.SetValueResult = SetValueResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetValue", WrapperNamespace="http://CIS/BIR/2014/07")]
public class GetValueRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public string pNazwaParametru;
    
    public GetValueRequest() {
    }
    
    public GetValueRequest(string pNazwaParametru) {
        this.pNazwaParametru = pNazwaParametru;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetValueResponse", WrapperNamespace="http://CIS/BIR/2014/07")]
public class GetValueResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/2014/07", Order=0)]
    public string GetValueResult;
    
    public GetValueResponse() {
    }
    
    public GetValueResponse(string GetValueResult) {
        this.GetValueResult = GetValueResult;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class UslugaBIRzewnPublClient : System.ServiceModel.ClientBase<IUslugaBIRzewnPubl>, IUslugaBIRzewnPubl {
    
    public UslugaBIRzewnPublClient() {
    }
    
    public UslugaBIRzewnPublClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public UslugaBIRzewnPublClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public UslugaBIRzewnPublClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public UslugaBIRzewnPublClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    PobierzCaptchaResponse IUslugaBIRzewnPubl.PobierzCaptcha(PobierzCaptchaRequest request) {
        return base.Channel.PobierzCaptcha(request);
    }
    
    public string PobierzCaptcha() {
        PobierzCaptchaRequest inValue = new PobierzCaptchaRequest();
        PobierzCaptchaResponse retVal = ((IUslugaBIRzewnPubl)(this)).PobierzCaptcha(inValue);
        return retVal.PobierzCaptchaResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SprawdzCaptchaResponse IUslugaBIRzewnPubl.SprawdzCaptcha(SprawdzCaptchaRequest request) {
        return base.Channel.SprawdzCaptcha(request);
    }
    
    public bool SprawdzCaptcha(string pCaptcha) {
        SprawdzCaptchaRequest inValue = new SprawdzCaptchaRequest();
        inValue.pCaptcha = pCaptcha;
        SprawdzCaptchaResponse retVal = ((IUslugaBIRzewnPubl)(this)).SprawdzCaptcha(inValue);
        return retVal.SprawdzCaptchaResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SetValueResponse IUslugaBIRzewnPubl.SetValue(SetValueRequest request) {
        return base.Channel.SetValue(request);
    }
    
    public string SetValue(string pNazwaParametru, string pWartoscParametru) {
        SetValueRequest inValue = new SetValueRequest();
        inValue.pNazwaParametru = pNazwaParametru;
        inValue.pWartoscParametru = pWartoscParametru;
        SetValueResponse retVal = ((IUslugaBIRzewnPubl)(this)).SetValue(inValue);
        return retVal.SetValueResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetValueResponse IUslugaBIRzewnPubl.GetValue(GetValueRequest request) {
        return base.Channel.GetValue(request);
    }
    
    public string GetValue(string pNazwaParametru) {
        GetValueRequest inValue = new GetValueRequest();
        inValue.pNazwaParametru = pNazwaParametru;
        GetValueResponse retVal = ((IUslugaBIRzewnPubl)(this)).GetValue(inValue);
        return retVal.GetValueResult;
    }
    
    public string Zaloguj(string pKluczUzytkownika) {
        return base.Channel.Zaloguj(pKluczUzytkownika);
    }
    
    public bool Wyloguj(string pIdentyfikatorSesji) {
        return base.Channel.Wyloguj(pIdentyfikatorSesji);
    }
    
    public string DaneSzukaj(cis.BIR.PUBL._2014._07.DataContract.ParametryWyszukiwania pParametryWyszukiwania) {
        return base.Channel.DaneSzukaj(pParametryWyszukiwania);
    }
    
    public string DanePobierzPelnyRaport(string pRegon, string pNazwaRaportu) {
        return base.Channel.DanePobierzPelnyRaport(pRegon, pNazwaRaportu);
    }
    
    public string DaneKomunikat() {
        return base.Channel.DaneKomunikat();
    }
}
