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
    [System.Web.Services.WebServiceBindingAttribute(Name="SUpdateSoap", Namespace="http://www.totoisrael.com/")]
    public partial class SUpdate : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public SUpdate() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["sideClasses_lantavioUpdate_SUpdate"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.totoisrael.com/getOdds", RequestNamespace="http://www.totoisrael.com/", ResponseNamespace="http://www.totoisrael.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] getOdds() {
            object[] results = this.Invoke("getOdds", new object[0]);
            return ((int[])(results[0]));
        }
    }
}
