using System;
using System.Xml;

namespace Jalsavik.Update
{
    /// <summary>
    /// Information used as an argument to the publisher program
    /// </summary>
    public class UpdatePublishArgs
    {
        /// <summary>
        /// Filename where certificate is stored
        /// </summary>
        public string CertificateFilename;

        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName;

        /// <summary>
        /// Product version
        /// </summary>
        public Version ProductVersion;

        /// <summary>
        /// Filename of public .msi file
        /// </summary>
        public string MsiFile;

        /// <summary>
        /// Update description, shown in updater
        /// </summary>
        public string UpdateDescription;

        /// <summary>
        /// Url of public .msi file
        /// </summary>
        public string DownloadUrl;

        /// <summary>
        /// Command line args for msiexec when installing this update
        /// </summary>
        public string CommandLineArgs;

        /// <summary>
        /// Update webservice URL
        /// </summary>
        public string ServiceURL;

        /// <summary>
        /// Password required by the update publication by webservice
        /// </summary>
        public string Password;

        /// <summary>
        /// Create an UpdatePublishArgs object from xml file
        /// </summary>
        /// <param name="filename">input file name</param>
        /// <returns>new construct object</returns>
        public static UpdatePublishArgs FromXML(string filename)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities in the file are not fetched from disk
            // or network while loading.
            doc.XmlResolver = null;
            doc.Load(filename);

            UpdatePublishArgs args = new UpdatePublishArgs();
            // Each element is taken as the first match anywhere under the root, so nesting depth
            // does not matter; a missing element makes the indexer return null and InnerText
            // throws.
            args.CertificateFilename = doc.DocumentElement.GetElementsByTagName("Certificate")[0].InnerText;
            args.ProductName = doc.DocumentElement.GetElementsByTagName("Name")[0].InnerText;
            // Version parsing throws on text like "1.2" with letters or a single component, so a
            // bad version fails here rather than later when signing.
            args.ProductVersion = new Version(doc.DocumentElement.GetElementsByTagName("Version")[0].InnerText);
            args.MsiFile = doc.DocumentElement.GetElementsByTagName("MsiFile")[0].InnerText;
            args.UpdateDescription = doc.DocumentElement.GetElementsByTagName("Description")[0].InnerText;
            args.DownloadUrl = doc.DocumentElement.GetElementsByTagName("DownloadUrl")[0].InnerText;
            args.CommandLineArgs = doc.DocumentElement.GetElementsByTagName("CommandLineArgs")[0].InnerText;
            // The service address is read from an element named URL, not ServiceURL.
            args.ServiceURL = doc.DocumentElement.GetElementsByTagName("URL")[0].InnerText;
            // The password is kept as plain text in the file and in this object;
            // UpdatePublisher.PublishUpdate hashes it with a server challenge before sending.
            args.Password = doc.DocumentElement.GetElementsByTagName("Password")[0].InnerText;

            return args;
        }
    }
}
