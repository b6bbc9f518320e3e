[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="ApplicationUtilitiesSoap", Namespace="http://www.melvolin.com/")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public class ApplicationUtilities : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback HasApplicationBeenRegisteredOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRegistrationTypeOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRegistrationDateOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetCallsignFromRegCodeOperationCompleted;
    
    private System.Threading.SendOrPostCallback RegisterApplicationOperationCompleted;
    
    private System.Threading.SendOrPostCallback SendErrorEmailOperationCompleted;
    
    private System.Threading.SendOrPostCallback SendRegistrationThankYouEmailOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetEmailAddressFromRegCodeOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetEmailAddressFromCallSignOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetLatestApplicationVersionOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetApplicationPriceOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetBamCallStatusOperationCompleted;
    
    private HasApplicationBeenRegisteredCompletedEventHandler hasApplicationBeenRegisteredCompletedHandler;
    
    private GetRegistrationTypeCompletedEventHandler getRegistrationTypeCompletedHandler;
    
    private GetRegistrationDateCompletedEventHandler getRegistrationDateCompletedHandler;
    
    private GetCallsignFromRegCodeCompletedEventHandler getCallsignFromRegCodeCompletedHandler;
    
    private RegisterApplicationCompletedEventHandler registerApplicationCompletedHandler;
    
    private SendErrorEmailCompletedEventHandler sendErrorEmailCompletedHandler;
    
    private SendRegistrationThankYouEmailCompletedEventHandler sendRegistrationThankYouEmailCompletedHandler;
    
    private GetEmailAddressFromRegCodeCompletedEventHandler getEmailAddressFromRegCodeCompletedHandler;
    
    private GetEmailAddressFromCallSignCompletedEventHandler getEmailAddressFromCallSignCompletedHandler;
    
    private GetLatestApplicationVersionCompletedEventHandler getLatestApplicationVersionCompletedHandler;
    
    private GetApplicationPriceCompletedEventHandler getApplicationPriceCompletedHandler;
    
    private GetBamCallStatusCompletedEventHandler getBamCallStatusCompletedHandler;
    
    public ApplicationUtilities() {
        this.Url = "http://www.melvolin.com/solritia/applicationutilities.asmx";
    }
    
    public event HasApplicationBeenRegisteredCompletedEventHandler HasApplicationBeenRegisteredCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.hasApplicationBeenRegisteredCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.hasApplicationBeenRegisteredCompletedHandler -= value;
        }
    }
    
    public event GetRegistrationTypeCompletedEventHandler GetRegistrationTypeCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getRegistrationTypeCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getRegistrationTypeCompletedHandler -= value;
        }
    }
    
    public event GetRegistrationDateCompletedEventHandler GetRegistrationDateCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getRegistrationDateCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getRegistrationDateCompletedHandler -= value;
        }
    }
    
    public event GetCallsignFromRegCodeCompletedEventHandler GetCallsignFromRegCodeCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getCallsignFromRegCodeCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getCallsignFromRegCodeCompletedHandler -= value;
        }
    }
    
    public event RegisterApplicationCompletedEventHandler RegisterApplicationCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.registerApplicationCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.registerApplicationCompletedHandler -= value;
        }
    }
    
    public event SendErrorEmailCompletedEventHandler SendErrorEmailCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.sendErrorEmailCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.sendErrorEmailCompletedHandler -= value;
        }
    }
    
    public event SendRegistrationThankYouEmailCompletedEventHandler SendRegistrationThankYouEmailCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.sendRegistrationThankYouEmailCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.sendRegistrationThankYouEmailCompletedHandler -= value;
        }
    }
    
    public event GetEmailAddressFromRegCodeCompletedEventHandler GetEmailAddressFromRegCodeCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getEmailAddressFromRegCodeCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getEmailAddressFromRegCodeCompletedHandler -= value;
        }
    }
    
    public event GetEmailAddressFromCallSignCompletedEventHandler GetEmailAddressFromCallSignCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getEmailAddressFromCallSignCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getEmailAddressFromCallSignCompletedHandler -= value;
        }
    }
    
    public event GetLatestApplicationVersionCompletedEventHandler GetLatestApplicationVersionCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getLatestApplicationVersionCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getLatestApplicationVersionCompletedHandler -= value;
        }
    }
    
    public event GetApplicationPriceCompletedEventHandler GetApplicationPriceCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getApplicationPriceCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getApplicationPriceCompletedHandler -= value;
        }
    }
    
    public event GetBamCallStatusCompletedEventHandler GetBamCallStatusCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.getBamCallStatusCompletedHandler += value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.getBamCallStatusCompletedHandler -= value;
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/HasApplicationBeenRegistered", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int HasApplicationBeenRegistered(System.Guid regCode) {
        object[] results = this.Invoke("HasApplicationBeenRegistered", new object[] {
                    regCode});
        return ((int)(results[0]));
    }
    
    public System.IAsyncResult BeginHasApplicationBeenRegistered(System.Guid regCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("HasApplicationBeenRegistered", new object[] {
                    regCode}, callback, asyncState);
    }
    
    public int EndHasApplicationBeenRegistered(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    public void HasApplicationBeenRegisteredAsync(System.Guid regCode) {
        this.HasApplicationBeenRegisteredAsync(regCode, null);
    }
    
    public void HasApplicationBeenRegisteredAsync(System.Guid regCode, object userState) {
        if ((this.HasApplicationBeenRegisteredOperationCompleted == null)) {
            this.HasApplicationBeenRegisteredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasApplicationBeenRegisteredOperationCompleted);
        }
        this.InvokeAsync("HasApplicationBeenRegistered", new object[] {
                    regCode}, this.HasApplicationBeenRegisteredOperationCompleted, userState);
    }
    
    private void OnHasApplicationBeenRegisteredOperationCompleted(object arg) {
        if ((this.hasApplicationBeenRegisteredCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.hasApplicationBeenRegisteredCompletedHandler(this, new HasApplicationBeenRegisteredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetRegistrationType", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetRegistrationType(System.Guid regCode) {
        object[] results = this.Invoke("GetRegistrationType", new object[] {
                    regCode});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetRegistrationType(System.Guid regCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetRegistrationType", new object[] {
                    regCode}, callback, asyncState);
    }
    
    public string EndGetRegistrationType(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void GetRegistrationTypeAsync(System.Guid regCode) {
        this.GetRegistrationTypeAsync(regCode, null);
    }
    
    public void GetRegistrationTypeAsync(System.Guid regCode, object userState) {
        if ((this.GetRegistrationTypeOperationCompleted == null)) {
            this.GetRegistrationTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistrationTypeOperationCompleted);
        }
        this.InvokeAsync("GetRegistrationType", new object[] {
                    regCode}, this.GetRegistrationTypeOperationCompleted, userState);
    }
    
    private void OnGetRegistrationTypeOperationCompleted(object arg) {
        if ((this.getRegistrationTypeCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getRegistrationTypeCompletedHandler(this, new GetRegistrationTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetRegistrationDate", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.DateTime GetRegistrationDate(System.Guid regCode) {
        object[] results = this.Invoke("GetRegistrationDate", new object[] {
                    regCode});
        return ((System.DateTime)(results[0]));
    }
    
    public System.IAsyncResult BeginGetRegistrationDate(System.Guid regCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetRegistrationDate", new object[] {
                    regCode}, callback, asyncState);
    }
    
    public System.DateTime EndGetRegistrationDate(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.DateTime)(results[0]));
    }
    
    public void GetRegistrationDateAsync(System.Guid regCode) {
        this.GetRegistrationDateAsync(regCode, null);
    }
    
    public void GetRegistrationDateAsync(System.Guid regCode, object userState) {
        if ((this.GetRegistrationDateOperationCompleted == null)) {
            this.GetRegistrationDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistrationDateOperationCompleted);
        }
        this.InvokeAsync("GetRegistrationDate", new object[] {
                    regCode}, this.GetRegistrationDateOperationCompleted, userState);
    }
    
    private void OnGetRegistrationDateOperationCompleted(object arg) {
        if ((this.getRegistrationDateCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getRegistrationDateCompletedHandler(this, new GetRegistrationDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetCallsignFromRegCode", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetCallsignFromRegCode(System.Guid regCode) {
        object[] results = this.Invoke("GetCallsignFromRegCode", new object[] {
                    regCode});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetCallsignFromRegCode(System.Guid regCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCallsignFromRegCode", new object[] {
                    regCode}, callback, asyncState);
    }
    
    public string EndGetCallsignFromRegCode(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void GetCallsignFromRegCodeAsync(System.Guid regCode) {
        this.GetCallsignFromRegCodeAsync(regCode, null);
    }
    
    public void GetCallsignFromRegCodeAsync(System.Guid regCode, object userState) {
        if ((this.GetCallsignFromRegCodeOperationCompleted == null)) {
            this.GetCallsignFromRegCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCallsignFromRegCodeOperationCompleted);
        }
        this.InvokeAsync("GetCallsignFromRegCode", new object[] {
                    regCode}, this.GetCallsignFromRegCodeOperationCompleted, userState);
    }
    
    private void OnGetCallsignFromRegCodeOperationCompleted(object arg) {
        if ((this.getCallsignFromRegCodeCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getCallsignFromRegCodeCompletedHandler(this, new GetCallsignFromRegCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/RegisterApplication", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int RegisterApplication(System.Guid regCode) {
        object[] results = this.Invoke("RegisterApplication", new object[] {
                    regCode});
        return ((int)(results[0]));
    }
    
    public System.IAsyncResult BeginRegisterApplication(System.Guid regCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RegisterApplication", new object[] {
                    regCode}, callback, asyncState);
    }
    
    public int EndRegisterApplication(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    public void RegisterApplicationAsync(System.Guid regCode) {
        this.RegisterApplicationAsync(regCode, null);
    }
    
    public void RegisterApplicationAsync(System.Guid regCode, object userState) {
        if ((this.RegisterApplicationOperationCompleted == null)) {
            this.RegisterApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterApplicationOperationCompleted);
        }
        this.InvokeAsync("RegisterApplication", new object[] {
                    regCode}, this.RegisterApplicationOperationCompleted, userState);
    }
    
    private void OnRegisterApplicationOperationCompleted(object arg) {
        if ((this.registerApplicationCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.registerApplicationCompletedHandler(this, new RegisterApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/SendErrorEmail", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void SendErrorEmail(string senderEmailAddress, string message, bool successfulFTP, string fileName) {
        this.Invoke("SendErrorEmail", new object[] {
                    senderEmailAddress,
                    message,
                    successfulFTP,
                    fileName});
    }
    
    public System.IAsyncResult BeginSendErrorEmail(string senderEmailAddress, string message, bool successfulFTP, string fileName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SendErrorEmail", new object[] {
                    senderEmailAddress,
                    message,
                    successfulFTP,
                    fileName}, callback, asyncState);
    }
    
    public void EndSendErrorEmail(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }
    
    public void SendErrorEmailAsync(string senderEmailAddress, string message, bool successfulFTP, string fileName) {
        this.SendErrorEmailAsync(senderEmailAddress, message, successfulFTP, fileName, null);
    }
    
    public void SendErrorEmailAsync(string senderEmailAddress, string message, bool successfulFTP, string fileName, object userState) {
        if ((this.SendErrorEmailOperationCompleted == null)) {
            this.SendErrorEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendErrorEmailOperationCompleted);
        }
        this.InvokeAsync("SendErrorEmail", new object[] {
                    senderEmailAddress,
                    message,
                    successfulFTP,
                    fileName}, this.SendErrorEmailOperationCompleted, userState);
    }
    
    private void OnSendErrorEmailOperationCompleted(object arg) {
        if ((this.sendErrorEmailCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.sendErrorEmailCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/SendRegistrationThankYouEmail", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void SendRegistrationThankYouEmail(string applicationName, int price, string toAddress) {
        this.Invoke("SendRegistrationThankYouEmail", new object[] {
                    applicationName,
                    price,
                    toAddress});
    }
    
    public System.IAsyncResult BeginSendRegistrationThankYouEmail(string applicationName, int price, string toAddress, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SendRegistrationThankYouEmail", new object[] {
                    applicationName,
                    price,
                    toAddress}, callback, asyncState);
    }
    
    public void EndSendRegistrationThankYouEmail(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }
    
    public void SendRegistrationThankYouEmailAsync(string applicationName, int price, string toAddress) {
        this.SendRegistrationThankYouEmailAsync(applicationName, price, toAddress, null);
    }
    
    public void SendRegistrationThankYouEmailAsync(string applicationName, int price, string toAddress, object userState) {
        if ((this.SendRegistrationThankYouEmailOperationCompleted == null)) {
            this.SendRegistrationThankYouEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendRegistrationThankYouEmailOperationCompleted);
        }
        this.InvokeAsync("SendRegistrationThankYouEmail", new object[] {
                    applicationName,
                    price,
                    toAddress}, this.SendRegistrationThankYouEmailOperationCompleted, userState);
    }
    
    private void OnSendRegistrationThankYouEmailOperationCompleted(object arg) {
        if ((this.sendRegistrationThankYouEmailCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.sendRegistrationThankYouEmailCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetEmailAddressFromRegCode", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetEmailAddressFromRegCode(System.Guid regCode) {
        object[] results = this.Invoke("GetEmailAddressFromRegCode", new object[] {
                    regCode});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetEmailAddressFromRegCode(System.Guid regCode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetEmailAddressFromRegCode", new object[] {
                    regCode}, callback, asyncState);
    }
    
    public string EndGetEmailAddressFromRegCode(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void GetEmailAddressFromRegCodeAsync(System.Guid regCode) {
        this.GetEmailAddressFromRegCodeAsync(regCode, null);
    }
    
    public void GetEmailAddressFromRegCodeAsync(System.Guid regCode, object userState) {
        if ((this.GetEmailAddressFromRegCodeOperationCompleted == null)) {
            this.GetEmailAddressFromRegCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmailAddressFromRegCodeOperationCompleted);
        }
        this.InvokeAsync("GetEmailAddressFromRegCode", new object[] {
                    regCode}, this.GetEmailAddressFromRegCodeOperationCompleted, userState);
    }
    
    private void OnGetEmailAddressFromRegCodeOperationCompleted(object arg) {
        if ((this.getEmailAddressFromRegCodeCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getEmailAddressFromRegCodeCompletedHandler(this, new GetEmailAddressFromRegCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetEmailAddressFromCallSign", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetEmailAddressFromCallSign(string callsign) {
        object[] results = this.Invoke("GetEmailAddressFromCallSign", new object[] {
                    callsign});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetEmailAddressFromCallSign(string callsign, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetEmailAddressFromCallSign", new object[] {
                    callsign}, callback, asyncState);
    }
    
    public string EndGetEmailAddressFromCallSign(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void GetEmailAddressFromCallSignAsync(string callsign) {
        this.GetEmailAddressFromCallSignAsync(callsign, null);
    }
    
    public void GetEmailAddressFromCallSignAsync(string callsign, object userState) {
        if ((this.GetEmailAddressFromCallSignOperationCompleted == null)) {
            this.GetEmailAddressFromCallSignOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmailAddressFromCallSignOperationCompleted);
        }
        this.InvokeAsync("GetEmailAddressFromCallSign", new object[] {
                    callsign}, this.GetEmailAddressFromCallSignOperationCompleted, userState);
    }
    
    private void OnGetEmailAddressFromCallSignOperationCompleted(object arg) {
        if ((this.getEmailAddressFromCallSignCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getEmailAddressFromCallSignCompletedHandler(this, new GetEmailAddressFromCallSignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetLatestApplicationVersion", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetLatestApplicationVersion(string appName) {
        object[] results = this.Invoke("GetLatestApplicationVersion", new object[] {
                    appName});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetLatestApplicationVersion(string appName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetLatestApplicationVersion", new object[] {
                    appName}, callback, asyncState);
    }
    
    public string EndGetLatestApplicationVersion(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void GetLatestApplicationVersionAsync(string appName) {
        this.GetLatestApplicationVersionAsync(appName, null);
    }
    
    public void GetLatestApplicationVersionAsync(string appName, object userState) {
        if ((this.GetLatestApplicationVersionOperationCompleted == null)) {
            this.GetLatestApplicationVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestApplicationVersionOperationCompleted);
        }
        this.InvokeAsync("GetLatestApplicationVersion", new object[] {
                    appName}, this.GetLatestApplicationVersionOperationCompleted, userState);
    }
    
    private void OnGetLatestApplicationVersionOperationCompleted(object arg) {
        if ((this.getLatestApplicationVersionCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getLatestApplicationVersionCompletedHandler(this, new GetLatestApplicationVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetApplicationPrice", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int GetApplicationPrice(string appName) {
        object[] results = this.Invoke("GetApplicationPrice", new object[] {
                    appName});
        return ((int)(results[0]));
    }
    
    public System.IAsyncResult BeginGetApplicationPrice(string appName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetApplicationPrice", new object[] {
                    appName}, callback, asyncState);
    }
    
    public int EndGetApplicationPrice(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    public void GetApplicationPriceAsync(string appName) {
        this.GetApplicationPriceAsync(appName, null);
    }
    
    public void GetApplicationPriceAsync(string appName, object userState) {
        if ((this.GetApplicationPriceOperationCompleted == null)) {
            this.GetApplicationPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationPriceOperationCompleted);
        }
        this.InvokeAsync("GetApplicationPrice", new object[] {
                    appName}, this.GetApplicationPriceOperationCompleted, userState);
    }
    
    private void OnGetApplicationPriceOperationCompleted(object arg) {
        if ((this.getApplicationPriceCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getApplicationPriceCompletedHandler(this, new GetApplicationPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.melvolin.com/GetBamCallStatus", RequestNamespace="http://www.melvolin.com/", ResponseNamespace="http://www.melvolin.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string[] GetBamCallStatus() {
        object[] results = this.Invoke("GetBamCallStatus", new object[0]);
        return ((string[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetBamCallStatus(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetBamCallStatus", new object[0], callback, asyncState);
    }
    
    public string[] EndGetBamCallStatus(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string[])(results[0]));
    }
    
    public void GetBamCallStatusAsync() {
        this.GetBamCallStatusAsync(null);
    }
    
    public void GetBamCallStatusAsync(object userState) {
        if ((this.GetBamCallStatusOperationCompleted == null)) {
            this.GetBamCallStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBamCallStatusOperationCompleted);
        }
        this.InvokeAsync("GetBamCallStatus", new object[0], this.GetBamCallStatusOperationCompleted, userState);
    }
    
    private void OnGetBamCallStatusOperationCompleted(object arg) {
        if ((this.getBamCallStatusCompletedHandler != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getBamCallStatusCompletedHandler(this, new GetBamCallStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void HasApplicationBeenRegisteredCompletedEventHandler(object sender, HasApplicationBeenRegisteredCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class HasApplicationBeenRegisteredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal HasApplicationBeenRegisteredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public int Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((int)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetRegistrationTypeCompletedEventHandler(object sender, GetRegistrationTypeCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetRegistrationTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetRegistrationTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetRegistrationDateCompletedEventHandler(object sender, GetRegistrationDateCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetRegistrationDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetRegistrationDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public System.DateTime Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((System.DateTime)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetCallsignFromRegCodeCompletedEventHandler(object sender, GetCallsignFromRegCodeCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetCallsignFromRegCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetCallsignFromRegCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void RegisterApplicationCompletedEventHandler(object sender, RegisterApplicationCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class RegisterApplicationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal RegisterApplicationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public int Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((int)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SendErrorEmailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SendRegistrationThankYouEmailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetEmailAddressFromRegCodeCompletedEventHandler(object sender, GetEmailAddressFromRegCodeCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetEmailAddressFromRegCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetEmailAddressFromRegCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetEmailAddressFromCallSignCompletedEventHandler(object sender, GetEmailAddressFromCallSignCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetEmailAddressFromCallSignCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetEmailAddressFromCallSignCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetLatestApplicationVersionCompletedEventHandler(object sender, GetLatestApplicationVersionCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetLatestApplicationVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetLatestApplicationVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetApplicationPriceCompletedEventHandler(object sender, GetApplicationPriceCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetApplicationPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetApplicationPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public int Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((int)(this.results[0]));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void GetBamCallStatusCompletedEventHandler(object sender, GetBamCallStatusCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class GetBamCallStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetBamCallStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string[] Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string[])(this.results[0]));
        }
    }
}
