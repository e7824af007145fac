/*
 * A SOAP client for a remote update service that offers a service-code check and three downloads:
 * a city file by language, a weather file and a currency file. Every operation comes in three
 * forms. The synchronous one blocks until the reply arrives. The Begin/End pair runs the same call
 * in the background. Each form passes the operation name and an object array of arguments to the
 * inherited invoke machinery, which builds the document-literal request. The first element of the
 * returned array is then cast to the method's return type.
 */
namespace MoTrip_PPC.Cacique {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WorldUpdateServiceSoap", Namespace="http://worldupdate.example/")]
    public class WorldUpdateService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WorldUpdateService() {
            // The endpoint set here is only the default; Url is a settable property of the base
            // class, so callers can point the proxy elsewhere before any call.
            this.Url = "http://worldupdate.example/WorldUpdateService.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://worldupdate.example/CheckServiceCodeValid", RequestNamespace="http://worldupdate.example/", ResponseNamespace="http://worldupdate.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckServiceCodeValid(string serviceCode) {
            // Invoke blocks until the response is read and deserialized; a SOAP fault or network
            // error surfaces here as an exception.
            object[] results = this.Invoke("CheckServiceCodeValid", new object[] {
                        serviceCode});
            // Unboxing to bool throws if the first result is null or not a boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckServiceCodeValid(string serviceCode, System.AsyncCallback callback, object asyncState) {
            // Returns at once; the callback runs when the reply arrives, and asyncState is handed
            // back to it untouched.
            return this.BeginInvoke("CheckServiceCodeValid", new object[] {
                        serviceCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCheckServiceCodeValid(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from the matching Begin call; errors from the
            // background call are raised here rather than in Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://worldupdate.example/GetCityFile", RequestNamespace="http://worldupdate.example/", ResponseNamespace="http://worldupdate.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCityFile(string language) {
            // The language argument is sent as-is as the only request parameter.
            object[] results = this.Invoke("GetCityFile", new object[] {
                        language});
            // The file arrives as a single string; a null result stays null after the cast.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCityFile(string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCityFile", new object[] {
                        language}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetCityFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://worldupdate.example/GetWeatherFile", RequestNamespace="http://worldupdate.example/", ResponseNamespace="http://worldupdate.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetWeatherFile() {
            // An empty argument array because this operation takes no parameters.
            object[] results = this.Invoke("GetWeatherFile", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWeatherFile(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWeatherFile", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetWeatherFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://worldupdate.example/GetCurrencyFile", RequestNamespace="http://worldupdate.example/", ResponseNamespace="http://worldupdate.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCurrencyFile() {
            // Same pattern as the weather download: no arguments, one string result.
            object[] results = this.Invoke("GetCurrencyFile", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCurrencyFile(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrencyFile", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetCurrencyFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
