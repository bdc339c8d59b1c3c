/*
 * STAND-IN for the attachment services: the SharePoint and DocStar document sites, the server's
 * file system, Dropbox and Google Drive cannot be reached here. A document site at an http(s)
 * address is a folder of this machine (LocalApplicationData/Ice/Sites/host/path); Dropbox and Google
 * check the credential they are given (a Google key is read by Google.Apis.Auth) but sign in nowhere.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Ice.Common;
using Ice.Lib.Framework;

namespace Ice.Lib.Attachments
{
    internal static class DocumentSites
    {
        internal static string TestConnection(string userName, string domain, string password, string authType, string baseURI)
        {
            var error = Validate(userName, domain, password, authType, baseURI);
            return error == null ? "Connection to " + baseURI + " succeeded." : "Connection failed: " + error;
        }

        private static string Validate(string userName, string domain, string password, string authType, string baseURI)
        {
            if (!Uri.TryCreate(baseURI, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return "the base URI is not an http or https address.";
            if (authType == "NTLM" && string.IsNullOrEmpty(domain))
                return "NTLM needs a domain.";
            if (!string.IsNullOrEmpty(authType) && string.IsNullOrEmpty(userName))
                return "a user name is needed.";
            if ((authType == "NTLM" || authType == "SPO" || authType == "UserName") && string.IsNullOrEmpty(password))
                return "a password is needed.";
            return null;
        }

        /// <summary>Creates the company's folder in the site of the current storage type record.</summary>
        internal static bool CreateCompanyFolder(EpiTransaction trans)
        {
            var view = trans.PrimaryView;
            var row = view.dataView[view.Row].Row;
            var error = Validate(row["UserName"].ToString(), row["Domain"].ToString(), row["UserPwd"].ToString(), row["AuthType"].ToString(), row["BaseURI"].ToString());
            if (error != null)
                throw new BusinessObjectException(error);
            var uri = new Uri(row["BaseURI"].ToString());
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ice", "Sites", uri.Host + uri.AbsolutePath, trans.CoreSession.CompanyID);
            Directory.CreateDirectory(folder);
            return true;
        }
    }

    public static class SharePointLibraryHelper
    {
        public static string TestSPConnectionCompany(Ice.Core.Session session, string company, string userName, string domain, string password, string authType, string baseURI)
            => DocumentSites.TestConnection(userName, domain, password, authType, baseURI);

        public static bool CreateDocumentLibrary(EpiTransaction trans, string company) => DocumentSites.CreateCompanyFolder(trans);
    }

    public static class DocStarLibraryHelper
    {
        public static string TestDocStarConnection(Ice.Core.Session session, string company, string userName, string domain, string password, string authType, string baseURI)
            => DocumentSites.TestConnection(userName, domain, password, authType, baseURI);

        public static bool CreateCompanyFolder(EpiTransaction trans) => DocumentSites.CreateCompanyFolder(trans);
    }

    public static class AttachmentAdapter
    {
        /// <summary>The server is this machine, so its directories are this machine's.</summary>
        public static bool ServerDirectoryExists(object sender, string path) => Directory.Exists(path);
    }
}

namespace Ice.Lib.Attachments.DropboxStorage
{
    public class DropboxStorage : IDisposable
    {
        private readonly string accessToken;

        public DropboxStorage(string accessToken) { this.accessToken = accessToken; }

        /// <summary>Accepts a short-lived ("sl.") or a long-lived (64 character) Dropbox access token.</summary>
        public void Authenticate()
        {
            if (!Regex.IsMatch(accessToken ?? "", @"^(sl\.[A-Za-z0-9_\-]{20,}|[A-Za-z0-9_\-]{64})$"))
                throw new UnauthorizedAccessException("The Dropbox access token is not valid.");
        }

        public void Dispose() { }
    }
}

namespace Ice.Lib.Attachments.GoogleDrive
{
    public class GoogleStorage : IDisposable
    {
        private readonly string credentialJson;

        public GoogleStorage(string credentialJson, string folder) { this.credentialJson = credentialJson; }

        /// <summary>Reads the service account key; a key that is not well formed throws.</summary>
        public void Authenticate()
        {
            Google.Apis.Auth.OAuth2.GoogleCredential.FromJson(credentialJson);
        }

        public void Dispose() { }
    }
}
