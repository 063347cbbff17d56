using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Jalsavik.Update.IyUpdateService
{
	/// <summary>
	/// SOAP 1.1 client of the update web service. The caller sets Url (from the program's configuration).
	/// </summary>
	[WebServiceBinding(Name = "UpdateServiceSoap", Namespace = UpdateService.ServiceNamespace)]
	public class UpdateService : SoapHttpClientProtocol
	{
		public const string ServiceNamespace = "urn:Jalsavik.Update.IyUpdateService";

		[SoapDocumentMethod(ServiceNamespace + "/CheckForUpdates", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public UpdateInfoResult CheckForUpdates(string productName, string productVersion, int minimumUpdateLevel, string productLicenseIdHash) {
			object[] results = Invoke("CheckForUpdates", new object[] { productName, productVersion, minimumUpdateLevel, productLicenseIdHash });
			return (UpdateInfoResult)results[0];
		}

		/// <summary>Gets a new challenge (Base64) for PublishUpdate.</summary>
		[SoapDocumentMethod(ServiceNamespace + "/PublishGetAuthenticationData", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string PublishGetAuthenticationData() {
			object[] results = Invoke("PublishGetAuthenticationData", new object[0]);
			return (string)results[0];
		}

		/// <summary>Publishes an update; authData is Base64(MD5(challenge + ASCII(password))).</summary>
		[SoapDocumentMethod(ServiceNamespace + "/PublishUpdate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool PublishUpdate(string authData, string productName, string productVersion, string downloadUrl, string updateDescription, string commandLineArgs, string hash, string signature) {
			object[] results = Invoke("PublishUpdate", new object[] { authData, productName, productVersion, downloadUrl, updateDescription, commandLineArgs, hash, signature });
			return (bool)results[0];
		}
	}

	[XmlType(Namespace = UpdateService.ServiceNamespace)]
	public class UpdateInfoResult
	{
		public bool HasErrors { get; set; }
		public string ErrorType { get; set; }
		public string ErrorDescription { get; set; }
		public bool IsUpdateAvailable { get; set; }
		public string LatestProductVersion { get; set; }
		public string DownloadUrl { get; set; }
		public string CommandLineArgs { get; set; }
		/// <summary>Base64 of the MD5 hash of the .msi file.</summary>
		public string Hash { get; set; }
		/// <summary>Base64 of the DSA signature over hash, product name, version, download URL and arguments.</summary>
		public string Signature { get; set; }
		/// <summary>The releases newer than the caller's version, newest first.</summary>
		public UpdateDescription[] UpdateDescriptions { get; set; }
	}

	[XmlType(Namespace = UpdateService.ServiceNamespace)]
	public class UpdateDescription
	{
		public string Version { get; set; }
		/// <summary>The release level (see UpdateLevel): 200 is a stable release, below is a beta.</summary>
		public int Level { get; set; }
		/// <summary>The release notes, lines separated by "&lt;br&gt;".</summary>
		public string Description { get; set; }
	}
}
