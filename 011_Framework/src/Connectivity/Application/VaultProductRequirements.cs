namespace Connectivity.Application.VaultBase
{
    /// <summary>
    /// The products a server can run, as ConnectionManager.IsProductSupported knows them.
    /// </summary>
    public class VaultProductRequirements
    {
        public string Vault { get { return "Vault"; } }

        public string Workgroup { get { return "Workgroup"; } }

        public string Collaboration { get { return "Collaboration"; } }

        public string Professional { get { return "Professional"; } }
    }
}
