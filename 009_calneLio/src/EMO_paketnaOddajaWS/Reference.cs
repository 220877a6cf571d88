// The client of the health-data service's package upload (PaketnaOddajaWS), in the form a WCF
// service reference generates: the contract, its response type and the ClientBase client.
namespace calneLio.EMO_paketnaOddajaWS
{
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://emo.paketnaoddaja.ws/", ConfigurationName = "EMO_paketnaOddajaWS.PaketnaOddajaWS")]
    public interface PaketnaOddajaWS
    {
        /// <summary>
        /// An empty Action sends an empty SOAPAction, and "*" accepts a reply with any action.
        /// Under Rpc/Literal the three parameters are wrapped in one element named after the
        /// operation, and the result is read from its "return" element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Rpc, Use = System.ServiceModel.OperationFormatUse.Literal)]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "return")]
        oddajPaketOdgovor oddajPaket(string oznakaObrazca, string bpiIzvajalca, string data);
    }

    /// <summary>The service's answer to one package.</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://emo.paketnaoddaja.ws/")]
    public class oddajPaketOdgovor
    {
        /// <summary>
        /// Unqualified means the answer's child elements carry no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idPaketa { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oznakaObrazca { get; set; }

        /// <summary>
        /// An absent element leaves the count at 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int steviloZapisov { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status { get; set; }
    }

    public class PaketnaOddajaWSClient : System.ServiceModel.ClientBase<PaketnaOddajaWS>, PaketnaOddajaWS
    {
        /// <summary>
        /// The binding and address come from the caller, so no configuration entry is needed.
        /// </summary>
        public PaketnaOddajaWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public oddajPaketOdgovor oddajPaket(string oznakaObrazca, string bpiIzvajalca, string data)
        {
            // Each call goes through the client's channel, and a SOAP fault or transport failure
            // reaches the caller as an exception from here.
            return base.Channel.oddajPaket(oznakaObrazca, bpiIzvajalca, data);
        }
    }
}
