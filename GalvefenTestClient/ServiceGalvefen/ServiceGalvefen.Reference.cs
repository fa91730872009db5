/*
 * Client proxy for a SOAP web service, built on SoapHttpClientProtocol and exposing four
 * operations. Each operation comes as a blocking call plus a Begin/End pair, and the IAsyncResult
 * from Begin must be handed to the matching End to get the result. A reply arrives as an object
 * array in which element 0 is the return value and later elements are the out parameters in
 * declaration order. Each method casts these elements back to its declared types.
 */
namespace GalvefenTestClient.ServiceGalvefen {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceGalvefenSoap", Namespace="http://tempuri.org/")]
    public class ServiceGalvefen : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ServiceGalvefen() {
            // Sets the default endpoint; callers can change Url on the instance before invoking
            // any operation.
            this.Url = "http://www.order.example/service/ServiceGalvefen.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HelloWorld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            // The operation takes no arguments, so an empty array is sent and the reply's single
            // element is the string result.
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("HelloWorld", new object[0], callback, asyncState);
        }
        
        public string EndHelloWorld(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNowDateTimeUtc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetNowDateTimeUtc() {
            // The server's DateTime is unboxed from element 0 of the reply.
            object[] results = this.Invoke("GetNowDateTimeUtc", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        public System.IAsyncResult BeginGetNowDateTimeUtc(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNowDateTimeUtc", new object[0], callback, asyncState);
        }
        
        public System.DateTime EndGetNowDateTimeUtc(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMacAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMacAddress(string seed, string mac_input_hash, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] hash, out string mac_output, out string err_msg) {
            // The hash bytes are serialized as base64Binary, and seed, mac_input_hash and hash are
            // sent in that order. Reply elements 1 and 2 fill mac_output and err_msg, while
            // element 0 is the success flag.
            object[] results = this.Invoke("GetMacAddress", new object[] {
                        seed,
                        mac_input_hash,
                        hash});
            mac_output = ((string)(results[1]));
            err_msg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the same three arguments as GetMacAddress; the out values are available only from
        /// EndGetMacAddress.
        /// </summary>
        public System.IAsyncResult BeginGetMacAddress(string seed, string mac_input_hash, byte[] hash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMacAddress", new object[] {
                        seed,
                        mac_input_hash,
                        hash}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the reply exactly as the blocking call does, so both paths yield the same
        /// mac_output, err_msg and flag.
        /// </summary>
        public bool EndGetMacAddress(System.IAsyncResult asyncResult, out string mac_output, out string err_msg) {
            object[] results = this.EndInvoke(asyncResult);
            mac_output = ((string)(results[1]));
            err_msg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsAllowedZone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAllowedZone() {
            // Sends no arguments and returns the server's boolean answer from element 0.
            object[] results = this.Invoke("IsAllowedZone", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsAllowedZone(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsAllowedZone", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginIsAllowedZone and unboxes the same boolean from
        /// element 0.
        /// </summary>
        public bool EndIsAllowedZone(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
