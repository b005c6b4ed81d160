// Stand-in for XML-RPC.NET: called members only, string arrays only.
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml.Linq;

namespace CookComputing.XmlRpc
{
	public class XmlRpcMethodAttribute : Attribute
	{
		public string Method;
		public XmlRpcMethodAttribute(string method) { Method = method; }
	}

	public interface IXmlRpcProxy
	{
		string Url { get; set; }
	}

	public class XmlRpcProxyGen : RealProxy, IRemotingTypeInfo
	{
		string url;
		XmlRpcProxyGen(Type type) : base(type) { }
		public static T Create<T>() => (T)new XmlRpcProxyGen(typeof(T)).GetTransparentProxy();
		public string TypeName { get; set; }
		public bool CanCastTo(Type type, object o) => type.IsAssignableFrom(GetProxiedType()) || type == typeof(IXmlRpcProxy);

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			if (call.MethodName == "set_Url") url = (string)call.InArgs[0];
			if (call.MethodName.EndsWith("_Url")) return new ReturnMessage(call.MethodName == "get_Url" ? url : null, null, 0, null, call);
			// Encodes each argument only as a string array, unlike XML-RPC.NET, which maps any
			// supported type.
			var request = new XElement("methodCall", new XElement("methodName", call.MethodBase.GetCustomAttribute<XmlRpcMethodAttribute>().Method), new XElement("params",
				call.InArgs.Select(strings => new XElement("param", new XElement("value", new XElement("array",
					new XElement("data", ((string[])strings).Select(s => new XElement("value", s)))))))));
			var response = XElement.Parse(new WebClient().UploadString(url, request.ToString()));
			// Faults throw a plain Exception, not XML-RPC.NET's XmlRpcFaultException.
			if (response.Element("fault") != null) throw new Exception(response.Value);
			var result = response.Descendants("data").First().Elements("value").Select(value => value.Value).ToArray();
			return new ReturnMessage(result, null, 0, null, call);
		}
	}
}
