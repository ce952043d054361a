using Connectivity.Application.VaultBase;

namespace Connectivity.Explorer.Document
{
    /// <summary>
    /// The vault's options (settings kept on the server for every user), on the current connection.
    /// </summary>
    public static class RequestWrapper
    {
        public static string GetVaultOption(string optionName)
        {
            return ConnectionManager.Instance.Connection.Session.GetOption(optionName);
        }

        public static void SetVaultOption(string optionName, string optionValue)
        {
            ConnectionManager.Instance.Connection.Session.SetOption(optionName, optionValue);
        }
    }
}
