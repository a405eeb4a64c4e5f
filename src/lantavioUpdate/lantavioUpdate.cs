namespace sideClasses.lantavioUpdate {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="tzilaUpdate2Soap", Namespace="http://www.totoisrael.com/")]
    public partial class tzilaUpdate2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getOddsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHTyotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback isNewTyotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTyotaOperationCompleted;
        
        private System.Threading.SendOrPostCallback setOddsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMachzor16OperationCompleted;
        
        /// <remarks/>
        public event getOddsCompletedEventHandler getOddsCompleted;
        
        /// <remarks/>
        public event getXmlCompletedEventHandler getXmlCompleted;
        
        /// <remarks/>
        public event getHTyotaCompletedEventHandler getHTyotaCompleted;
        
        /// <remarks/>
        public event isNewTyotaCompletedEventHandler isNewTyotaCompleted;
        
        /// <remarks/>
        public event getTyotaCompletedEventHandler getTyotaCompleted;
        
        /// <remarks/>
        public event setOddsCompletedEventHandler setOddsCompleted;
        
        /// <remarks/>
        public event getMachzor16CompletedEventHandler getMachzor16Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/getOdds", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getOdds(out decimal drawnumber, out decimal jackpot, out decimal middlejp, out decimal jokerjp, out decimal isoddsnormal, out decimal isgameclosed, out decimal totalbets, out decimal totalprizes, out decimal eihud12, out decimal eihudh, out string sipurmusar) {
            object[] results = this.Invoke("getOdds", new object[0]);
            drawnumber = ((decimal)(results[0]));
            jackpot = ((decimal)(results[1]));
            middlejp = ((decimal)(results[2]));
            jokerjp = ((decimal)(results[3]));
            isoddsnormal = ((decimal)(results[4]));
            isgameclosed = ((decimal)(results[5]));
            totalbets = ((decimal)(results[6]));
            totalprizes = ((decimal)(results[7]));
            eihud12 = ((decimal)(results[8]));
            eihudh = ((decimal)(results[9]));
            sipurmusar = ((string)(results[10]));
        }
        
        /// <remarks/>
        public void getOddsAsync() {
            this.getOddsAsync(null);
        }
        
        /// <remarks/>
        public void getOddsAsync(object userState) {
            if ((this.getOddsOperationCompleted == null)) {
                this.getOddsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOddsOperationCompleted);
            }
            this.InvokeAsync("getOdds", new object[0], this.getOddsOperationCompleted, userState);
        }
        
        private void OngetOddsOperationCompleted(object arg) {
            if ((this.getOddsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOddsCompleted(this, new getOddsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/getXml", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getXml(out string totoisrael, out string h_totoisrael) {
            object[] results = this.Invoke("getXml", new object[0]);
            totoisrael = ((string)(results[0]));
            h_totoisrael = ((string)(results[1]));
        }
        
        /// <remarks/>
        public void getXmlAsync() {
            this.getXmlAsync(null);
        }
        
        /// <remarks/>
        public void getXmlAsync(object userState) {
            if ((this.getXmlOperationCompleted == null)) {
                this.getXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetXmlOperationCompleted);
            }
            this.InvokeAsync("getXml", new object[0], this.getXmlOperationCompleted, userState);
        }
        
        private void OngetXmlOperationCompleted(object arg) {
            if ((this.getXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getXmlCompleted(this, new getXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/getHTyota", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getHTyota(out string tyota) {
            object[] results = this.Invoke("getHTyota", new object[0]);
            tyota = ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getHTyotaAsync() {
            this.getHTyotaAsync(null);
        }
        
        /// <remarks/>
        public void getHTyotaAsync(object userState) {
            if ((this.getHTyotaOperationCompleted == null)) {
                this.getHTyotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHTyotaOperationCompleted);
            }
            this.InvokeAsync("getHTyota", new object[0], this.getHTyotaOperationCompleted, userState);
        }
        
        private void OngetHTyotaOperationCompleted(object arg) {
            if ((this.getHTyotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHTyotaCompleted(this, new getHTyotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/isNewTyota", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void isNewTyota(decimal currentTyota, out decimal isNew, out decimal currentTyota2, out decimal saguralo, out int status) {
            object[] results = this.Invoke("isNewTyota", new object[] {
                        currentTyota});
            isNew = ((decimal)(results[0]));
            currentTyota2 = ((decimal)(results[1]));
            saguralo = ((decimal)(results[2]));
            status = ((int)(results[3]));
        }
        
        /// <remarks/>
        public void isNewTyotaAsync(decimal currentTyota) {
            this.isNewTyotaAsync(currentTyota, null);
        }
        
        /// <remarks/>
        public void isNewTyotaAsync(decimal currentTyota, object userState) {
            if ((this.isNewTyotaOperationCompleted == null)) {
                this.isNewTyotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisNewTyotaOperationCompleted);
            }
            this.InvokeAsync("isNewTyota", new object[] {
                        currentTyota}, this.isNewTyotaOperationCompleted, userState);
        }
        
        private void OnisNewTyotaOperationCompleted(object arg) {
            if ((this.isNewTyotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isNewTyotaCompleted(this, new isNewTyotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/getTyota", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getTyota(out string tyota) {
            object[] results = this.Invoke("getTyota", new object[0]);
            tyota = ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getTyotaAsync() {
            this.getTyotaAsync(null);
        }
        
        /// <remarks/>
        public void getTyotaAsync(object userState) {
            if ((this.getTyotaOperationCompleted == null)) {
                this.getTyotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTyotaOperationCompleted);
            }
            this.InvokeAsync("getTyota", new object[0], this.getTyotaOperationCompleted, userState);
        }
        
        private void OngetTyotaOperationCompleted(object arg) {
            if ((this.getTyotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTyotaCompleted(this, new getTyotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/setOdds", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setOdds(int volatil, out decimal drawnumber, out decimal jackpot, out decimal middlejp, out decimal jokerjp, out decimal isoddsnormal, out decimal isgameclosed, out decimal totalbets, out decimal totalprizes, out decimal eihud12, out decimal eihudh, out string sipurmusar, out int status) {
            object[] results = this.Invoke("setOdds", new object[] {
                        volatil});
            drawnumber = ((decimal)(results[0]));
            jackpot = ((decimal)(results[1]));
            middlejp = ((decimal)(results[2]));
            jokerjp = ((decimal)(results[3]));
            isoddsnormal = ((decimal)(results[4]));
            isgameclosed = ((decimal)(results[5]));
            totalbets = ((decimal)(results[6]));
            totalprizes = ((decimal)(results[7]));
            eihud12 = ((decimal)(results[8]));
            eihudh = ((decimal)(results[9]));
            sipurmusar = ((string)(results[10]));
            status = ((int)(results[11]));
        }
        
        /// <remarks/>
        public void setOddsAsync(int volatil) {
            this.setOddsAsync(volatil, null);
        }
        
        /// <remarks/>
        public void setOddsAsync(int volatil, object userState) {
            if ((this.setOddsOperationCompleted == null)) {
                this.setOddsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetOddsOperationCompleted);
            }
            this.InvokeAsync("setOdds", new object[] {
                        volatil}, this.setOddsOperationCompleted, userState);
        }
        
        private void OnsetOddsOperationCompleted(object arg) {
            if ((this.setOddsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setOddsCompleted(this, new setOddsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/getMachzor16", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getMachzor16(out decimal[] drawnumber, out decimal[] jackpot, out decimal[] middlejp, out decimal[] jokerjp, out decimal[] isoddsnormal, out decimal[] isgameclosed, out decimal[] totalbets, out decimal[] totalprizes, out decimal[] eihud12, out decimal[] eihudh, out string[] sipurmusar) {
            object[] results = this.Invoke("getMachzor16", new object[0]);
            drawnumber = ((decimal[])(results[0]));
            jackpot = ((decimal[])(results[1]));
            middlejp = ((decimal[])(results[2]));
            jokerjp = ((decimal[])(results[3]));
            isoddsnormal = ((decimal[])(results[4]));
            isgameclosed = ((decimal[])(results[5]));
            totalbets = ((decimal[])(results[6]));
            totalprizes = ((decimal[])(results[7]));
            eihud12 = ((decimal[])(results[8]));
            eihudh = ((decimal[])(results[9]));
            sipurmusar = ((string[])(results[10]));
        }
        
        /// <remarks/>
        public void getMachzor16Async() {
            this.getMachzor16Async(null);
        }
        
        /// <remarks/>
        public void getMachzor16Async(object userState) {
            if ((this.getMachzor16OperationCompleted == null)) {
                this.getMachzor16OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMachzor16OperationCompleted);
            }
            this.InvokeAsync("getMachzor16", new object[0], this.getMachzor16OperationCompleted, userState);
        }
        
        private void OngetMachzor16OperationCompleted(object arg) {
            if ((this.getMachzor16Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMachzor16Completed(this, new getMachzor16CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getOddsCompletedEventHandler(object sender, getOddsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getOddsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getOddsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public decimal drawnumber {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public decimal jackpot {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public decimal middlejp {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public decimal jokerjp {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public decimal isoddsnormal {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public decimal isgameclosed {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public decimal totalbets {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public decimal totalprizes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public decimal eihud12 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[8]));
            }
        }
        
        /// <remarks/>
        public decimal eihudh {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[9]));
            }
        }
        
        /// <remarks/>
        public string sipurmusar {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getXmlCompletedEventHandler(object sender, getXmlCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string totoisrael {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string h_totoisrael {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getHTyotaCompletedEventHandler(object sender, getHTyotaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getHTyotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getHTyotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string tyota {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void isNewTyotaCompletedEventHandler(object sender, isNewTyotaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class isNewTyotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal isNewTyotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public decimal isNew {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public decimal currentTyota2 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public decimal saguralo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getTyotaCompletedEventHandler(object sender, getTyotaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getTyotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getTyotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string tyota {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void setOddsCompletedEventHandler(object sender, setOddsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class setOddsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal setOddsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public decimal drawnumber {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public decimal jackpot {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public decimal middlejp {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public decimal jokerjp {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public decimal isoddsnormal {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public decimal isgameclosed {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public decimal totalbets {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public decimal totalprizes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public decimal eihud12 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[8]));
            }
        }
        
        /// <remarks/>
        public decimal eihudh {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal)(this.results[9]));
            }
        }
        
        /// <remarks/>
        public string sipurmusar {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[11]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getMachzor16CompletedEventHandler(object sender, getMachzor16CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getMachzor16CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getMachzor16CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public decimal[] drawnumber {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public decimal[] jackpot {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public decimal[] middlejp {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[2]));
            }
        }
        
        /// <remarks/>
        public decimal[] jokerjp {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[3]));
            }
        }
        
        /// <remarks/>
        public decimal[] isoddsnormal {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[4]));
            }
        }
        
        /// <remarks/>
        public decimal[] isgameclosed {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[5]));
            }
        }
        
        /// <remarks/>
        public decimal[] totalbets {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[6]));
            }
        }
        
        /// <remarks/>
        public decimal[] totalprizes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[7]));
            }
        }
        
        /// <remarks/>
        public decimal[] eihud12 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[8]));
            }
        }
        
        /// <remarks/>
        public decimal[] eihudh {
            get {
                this.RaiseExceptionIfNecessary();
                return ((decimal[])(this.results[9]));
            }
        }
        
        /// <remarks/>
        public string[] sipurmusar {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[10]));
            }
        }
    }
}
