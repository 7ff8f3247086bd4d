/*
 * A login response that carries a whole ComNodeSet, which it writes and reads through the base
 * class's specific-XML hooks. The parameterless constructor sets Details to LoginZeroOnRequest and
 * leaves ComNodeSet null until readSpecificXml fills it.
 */
using System;
using System.Xml;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.CommunicationData
{
	public class LoginZeroResponse : LoginResponse
	{
        public ComNodeSet ComNodeSet;

		public LoginZeroResponse()
        {
			Details = LoginResponseDetails.LoginZeroOnRequest;
        }

        public LoginZeroResponse(ComNodeSet comNodeSet, LazyLoadingParams lazyloadingParams, string referenceDataId, LoginResponseDetails details)
            : base(lazyloadingParams, referenceDataId)
        {
			Details = details;
            ComNodeSet = comNodeSet;
        }

        protected override void readSpecificXml(XmlReader reader, NodeSet nodeSet, BaseTransaction transaction)
        {
            // Ignores nodeSet and transaction and parses the node set straight from the reader,
            // using the same false flag that writeSpecificXml passes.
            ComNodeSet = new ComNodeSet(reader, false);
        }

        protected override void writeSpecificXml(XmlWriter writer, BaseTransaction transaction)
        {
            ComNodeSet.WriteXml(writer, false);
        }

        public override string ToString()
        {
            return "LoginZeroResponseAction()";
        }
    }
}
