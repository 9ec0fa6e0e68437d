//------------------------------------------------------------------------------
// Client proxy of the Lanvotia subscription web service (ASMX, SOAP 1.1,
// document/literal), in the form a web reference named SubscriptionTest
// generates it, with the members the program calls.
//------------------------------------------------------------------------------

namespace Lanvotia.SubscriptionTest {
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SubscriptionSoap", Namespace="http://tempuri.org/")]
    public partial class Subscription : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Reads the service address from the appSettings of the executable's own configuration
        /// file. If the SubscriptionWebService key is absent, the indexer returns null and reading
        /// Value throws.
        /// </summary>
        public Subscription() {
            // The settings are read from the file itself: under Mono, System.Web.Services puts the
            // web configuration in place of ConfigurationManager.AppSettings.
            this.Url = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SubscriptionWebService"].Value;
        }
        
        /// <summary>
        /// Sends the ProfileID as the one wrapped parameter and returns the boolean from the first
        /// result element. A false answer refuses the subscription.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/CheckSubscription", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool CheckSubscription(string ProfileID) {
            object[] results = this.Invoke("CheckSubscription", new object[] {
                        ProfileID});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asks whether this ProfileID and computer name pair is accepted, and returns the boolean
        /// from the first result element.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/CheckComputer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool CheckComputer(string ProfileID, string ComputerName) {
            object[] results = this.Invoke("CheckComputer", new object[] {
                        ProfileID,
                        ComputerName});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the profile, the email and the computer name in that order, because Invoke matches
        /// the array to the parameters by position. It returns the server's message text.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/AttachComputer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AttachComputer(string ProfileID, string Email, string ComputerName) {
            object[] results = this.Invoke("AttachComputer", new object[] {
                        ProfileID,
                        Email,
                        ComputerName});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes the same three arguments in the same order as AttachComputer and likewise returns
        /// the server's message text.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreateSubscription", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CreateSubscription(string ProfileID, string Email, string ComputerName) {
            object[] results = this.Invoke("CreateSubscription", new object[] {
                        ProfileID,
                        Email,
                        ComputerName});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The argument order differs from AttachComputer: the computer name comes before the
        /// email. The SubscriptionStandIn listener answers with an empty string for an empty
        /// ProfileID, or once DontShowMessage has been called for that pair.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/StartUp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string StartUp(string ProfileID, string ComputerName, string Email) {
            object[] results = this.Invoke("StartUp", new object[] {
                        ProfileID,
                        ComputerName,
                        Email});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Has no result element, so nothing is read from Invoke. The listener remembers the
        /// profile and computer pair from then on.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/DontShowMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DontShowMessage(string ProfileID, string ComputerName) {
            this.Invoke("DontShowMessage", new object[] {
                        ProfileID,
                        ComputerName});
        }
        
        /// <summary>
        /// Returns the first result element cast to a string array.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetComputers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string[] GetComputers(string ProfileID, string ComputerName) {
            object[] results = this.Invoke("GetComputers", new object[] {
                        ProfileID,
                        ComputerName});
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Returns the server's message text for detaching this computer from the profile.
        /// </summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/UnAttachComputer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UnAttachComputer(string ProfileID, string ComputerName) {
            object[] results = this.Invoke("UnAttachComputer", new object[] {
                        ProfileID,
                        ComputerName});
            return ((string)(results[0]));
        }
    }
}
