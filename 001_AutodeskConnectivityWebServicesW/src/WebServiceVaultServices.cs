/*
 * Supplies the WSE-based pieces of the vault service layer. It hands out one lazily created
 * factory that builds SOAP client proxies, each set up from the same creation settings. It reads
 * the server namespace from the binding attribute on the security proxy type and exposes the WSE
 * messaging limits from configuration. It also turns caught exceptions into vault exception types;
 * each conversion returns null when the exception is not a type it recognizes, so callers must
 * check the result before throwing it.
 */
using System;

using Autodesk.Connectivity.WebServicesTools;

namespace Autodesk.Connectivity.WebServices.WSE
{
    internal sealed class VaultServices : IVaultServices
    {
        public IVaultWebServiceCreator VaultWebServiceCreator { get { return m_vaultWebServiceCreator.Value; } }
        /// <summary>
        /// Lazy&lt;T&gt; with only a factory delegate uses thread-safe, create-once initialization,
        /// so every read of VaultWebServiceCreator returns the same creator instance, built on
        /// first access.
        /// </summary>
        private readonly System.Lazy<VaultWebServiceCreator> m_vaultWebServiceCreator = new System.Lazy<VaultWebServiceCreator>(() => { return new VaultWebServiceCreator(); });

        /// <summary>
        /// Passing false restricts the lookup to attributes declared on _SecurityService itself, so
        /// the parameterless binding attribute on WebServiceBase is not picked up; no match yields
        /// an empty string, not null.
        /// </summary>
        public string GetServerNamespace()
        {
            object[] attributes = typeof(WSE._SecurityService).GetCustomAttributes(typeof(System.Web.Services.WebServiceBindingAttribute), false);

            if (attributes.Length == 0)
            {
                return string.Empty;
            }

            // The array holds only WebServiceBindingAttribute instances, so the cast cannot fail;
            // if several were declared, only the first one's namespace is used.
            return (attributes[0] as System.Web.Services.WebServiceBindingAttribute).Namespace;
        }

        /// <summary>
        /// Both limits are read from the WSE messaging configuration on every access and are never
        /// cached here, so configuration changes show up on the next read.
        /// </summary>
        public int MaxMessageLengthInBytes { get { return Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MaxMessageLengthInBytes; } }
        public int MtomMaxMimeParts { get { return Microsoft.Web.Services3.Configuration.WebServicesConfiguration.MessagingConfiguration.MtomMaxMimeParts; } }

        /// <summary>
        /// Any exception that is not a SoapException (or a subclass of it) gives null; otherwise
        /// the SOAP fault's message, code, inner exception, detail and language are copied, and the
        /// original exception is passed along too.
        /// </summary>
        public VaultServiceErrorException ConvertToVaultServiceErrorException(Exception ex)
        {
            var e = ex as System.Web.Services.Protocols.SoapException;

            return e != null ? new VaultServiceErrorException(e, e.Message, e.Code, e.InnerException, e.Detail, e.Lang) : null;
        }

        /// <summary>
        /// Tries the WebException mapping first and falls back to the ResponseProcessingException
        /// mapping; if neither type matches, the result is null.
        /// </summary>
        public VaultServiceCommunicationException ConvertToVaultServiceCommunicationException(Exception ex)
        {
            var convertedException = ConvertToVaultServiceCommunicationException_WebException(ex);

            if (convertedException != null)
            {
                return convertedException;
            }

            return ConvertToVaultServiceCommunicationException_ResponseProcessingException(ex);
        }

        private VaultServiceCommunicationException ConvertToVaultServiceCommunicationException_WebException(Exception ex)
        {
            var e = ex as System.Net.WebException;

            if (e == null)
            {
                return null;
            }

            // The failure category is worked out by the shared WebServicesTools helper from the
            // WebException, so this class does no status inspection of its own.
            var reason = Autodesk.Connectivity.WebServicesTools.WebServiceManager.Internal.GetVaultServiceCommunicationExceptionReasonFromWebException(e);

            // The original exception becomes the inner exception, keeping its stack and response
            // for diagnosis.
            return new VaultServiceCommunicationException(e.Message, ex, reason);
        }

        private VaultServiceCommunicationException ConvertToVaultServiceCommunicationException_ResponseProcessingException(Exception ex)
        {
            var e = ex as Microsoft.Web.Services3.ResponseProcessingException;

            if (e == null)
            {
                return null;
            }

            // Unlike the WebException path, no reason is supplied here; only the message taken
            // from the deepest inner exception is used.
            return new VaultServiceCommunicationException(ConvertToVaultServiceCommunicationException_ResponseProcessingException_GetMessage(e), ex);
        }

        /// <summary>
        /// Walks to the innermost exception and returns its message. For example, a
        /// ResponseProcessingException wrapping A, which wraps B, yields B.Message; with no inner
        /// exception, the exception's own message is returned.
        /// </summary>
        private string ConvertToVaultServiceCommunicationException_ResponseProcessingException_GetMessage(Microsoft.Web.Services3.ResponseProcessingException ex)
        {
            Exception e = ex;

            while (e.InnerException != null)
            {
                e = e.InnerException;
            }

            return e.Message;
        }
    }

    /// <summary>
    /// Each Create method builds a new, uncached proxy instance, so callers own the returned
    /// service and the lifetime of any security header attached to it.
    /// </summary>
    internal class VaultWebServiceCreator : IVaultWebServiceCreator
    {
        /// <summary>
        /// Shared builder for every proxy type; the new() constraint lets each Create method name
        /// only the concrete type. The URL is stored as given, including any query string.
        /// </summary>
        private T CreateService<T>(VaultWebServiceCreationSettings settings)
            where T : WebServiceBase, new()
        {
            var service = new T { Url = settings.HostUrl };

            var cert = settings.ClientCertificate;

            if (cert != null)
            {
                // A certificate is added only when one is supplied; otherwise the proxy's
                // certificate collection stays empty.
                service.ClientCertificates.Add(cert);
            }

            var nonDefaultCredentials = settings.WindowsNonDefaultCredentials;

            if (nonDefaultCredentials != null)
            {
                // The flag is set before Credentials, because the framework's
                // UseDefaultCredentials setter replaces the stored credentials; in the reverse
                // order, the explicit credentials would be cleared.
                service.UseDefaultCredentials = false;
                service.Credentials = nonDefaultCredentials;
            }
            else
            {
                // With no explicit credentials, requests authenticate as the current Windows
                // identity.
                service.UseDefaultCredentials = true;
            }

            return service;
        }

        /// <summary>
        /// All of the Create methods below are one-line mappings from a service interface to its
        /// proxy type; adding a service means adding a matching method here.
        /// </summary>
        public IAdminServiceWebServiceInternal CreateAdminService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_AdminService>(settings);
        }
        public IAuthServiceWebServiceInternal CreateAuthService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_AuthService>(settings);
        }
        public IBehaviorServiceWebServiceInternal CreateBehaviorService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_BehaviorService>(settings);
        }
        public ICategoryServiceWebServiceInternal CreateCategoryService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_CategoryService>(settings);
        }
        public IChangeOrderServiceWebServiceInternal CreateChangeOrderService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_ChangeOrderService>(settings);
        }
        public IContentServiceWebServiceInternal CreateContentService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_ContentService>(settings);
        }
        public ICustomEntityServiceWebServiceInternal CreateCustomEntityService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_CustomEntityService>(settings);
        }
        public IDocumentServiceExtensionsWebServiceInternal CreateDocumentExService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_DocumentServiceExtensions>(settings);
        }
        public IDocumentServiceWebServiceInternal CreateDocumentService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_DocumentService>(settings);
        }
        public IFilestoreServiceWebServiceInternal CreateFilestoreService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_FilestoreService>(settings);
        }
        public IFilestoreVaultServiceWebServiceInternal CreateFilestoreVaultService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_FilestoreVaultService>(settings);
        }
        public IForumServiceWebServiceInternal CreateForumService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_ForumService>(settings);
        }
        public IIdentificationServiceWebServiceInternal CreateIdentificationService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_IdentificationService>(settings);
        }
        public IInformationServiceWebServiceInternal CreateInformationService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_InformationService>(settings);
        }
        public IItemServiceWebServiceInternal CreateItemService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_ItemService>(settings);
        }
        public IJobServiceWebServiceInternal CreateJobService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_JobService>(settings);
        }
        public IKnowledgeLibraryServiceWebServiceInternal CreateKnowledgeLibraryService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_KnowledgeLibraryService>(settings);
        }
        public IKnowledgeVaultServiceWebServiceInternal CreateKnowledgeVaultService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_KnowledgeVaultService>(settings);
        }
        public ILifeCycleServiceWebServiceInternal CreateLifeCycleService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_LifeCycleService>(settings);
        }
        public IPackageServiceWebServiceInternal CreatePackageService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_PackageService>(settings);
        }
        public IPropertyServiceWebServiceInternal CreatePropertyService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_PropertyService>(settings);
        }
        public IReplicationServiceWebServiceInternal CreateReplicationService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_ReplicationService>(settings);
        }
        public IRevisionServiceWebServiceInternal CreateRevisionService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_RevisionService>(settings);
        }
        public ISecurityServiceWebServiceInternal CreateSecurityService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_SecurityService>(settings);
        }
        public ISharePointServiceWebServiceInternal CreateSharePointService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_SharePointService>(settings);
        }
        public IWinAuthServiceWebServiceInternal CreateWinAuthService(VaultWebServiceCreationSettings settings)
        {
            return CreateService<_WinAuthService>(settings);
        }
    }
}
