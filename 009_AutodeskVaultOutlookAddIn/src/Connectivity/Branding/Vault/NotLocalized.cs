using System;

namespace Connectivity.Branding.Vault
{
    /// <summary>
    /// Static and holding only constants and readonly fields, so it keeps no changing state;
    /// callers read the values directly.
    /// </summary>
    static class NotLocalized
    {
        // -----------------------------------
        // String Constants
        // -----------------------------------

        // Important strings
        public const string YearVersion = "2024";
        public const string CopyrightYear = "2023";
        /// <summary>
        /// InternalReleaseNumber is appended after a space to each name ending in
        /// _InternalReleaseNumber, giving "Autodesk Vault Basic 29.0" for the first.
        /// </summary>
        public const string InternalReleaseNumber = "29.0";
        public const string HelpUrlRelease = "2024";
        public const string ApiVersionNumber = "17.0";

        // Other strings
        public const string AboutBoxTaxonomyLabel = "";
        public const string Autodesk = "Autodesk";
        public const string AutodeskInc = "Autodesk, Inc.";

        // Copyright info
        public const string Copyright = "Copyright ©";
        public const string CopyrightAutodesk = "Copyright © Autodesk, Inc.";

        // Product names
        public const string ProductName_VaultBasic = "Vault Basic";
        public const string ProductName_VaultWorkgroup = "Vault Workgroup";
        public const string ProductName_VaultCollaboration = "Vault Collaboration";
        public const string ProductName_VaultProfessional = "Vault Professional";

        // -----------------------------------
        // Computed Constants
        // -----------------------------------

        public const string CopyrightAutodesk_Year                             = "Copyright © Autodesk, Inc. " + CopyrightYear;
        public const string Copyright_Year_Autodesk                            = "Copyright ©  " + CopyrightYear + " Autodesk, Inc.";

        public const string ProductName_Autodesk_VaultBasic                    = "Autodesk Vault Basic";
        public const string ProductName_Autodesk_VaultWorkgroup                = "Autodesk Vault Workgroup";
        public const string ProductName_Autodesk_VaultCollaboration            = "Autodesk Vault Collaboration";
        public const string ProductName_Autodesk_VaultProfessional             = "Autodesk Vault Professional";

        /// <summary>
        /// Each product name gets YearVersion after a single space, so the basic edition reads
        /// "Vault Basic 2024".
        /// </summary>
        public const string ProductName_VaultBasic_YearVersion                 = "Vault Basic " + YearVersion;
        public const string ProductName_VaultWorkgroup_YearVersion             = "Vault Workgroup " + YearVersion;
        public const string ProductName_VaultCollaboration_YearVersion         = "Vault Collaboration " + YearVersion;
        public const string ProductName_VaultProfessional_YearVersion          = "Vault Professional " + YearVersion;

        public const string ProductName_Autodesk_VaultBasic_InternalReleaseNumber             = "Autodesk Vault Basic " + InternalReleaseNumber;
        public const string ProductName_Autodesk_VaultWorkgroup_InternalReleaseNumber         = "Autodesk Vault Workgroup " + InternalReleaseNumber;
        public const string ProductName_Autodesk_VaultCollaboration_InternalReleaseNumber     = "Autodesk Vault Collaboration " + InternalReleaseNumber;
        public const string ProductName_Autodesk_VaultProfessional_InternalReleaseNumber      = "Autodesk Vault Professional " + InternalReleaseNumber;

        public const string ProductName_Autodesk_VaultBasic_YearVersion        = "Autodesk Vault Basic " + YearVersion;
        public const string ProductName_Autodesk_VaultWorkgroup_YearVersion    = "Autodesk Vault Workgroup " + YearVersion;
        public const string ProductName_Autodesk_VaultCollaboration_YearVersion = "Autodesk Vault Collaboration " + YearVersion;
        public const string ProductName_Autodesk_VaultProfessional_YearVersion = "Autodesk Vault Professional " + YearVersion;

        public const string Beta = "Beta";
        /// <summary>
        /// s_isBeta must stay above YearVersionWithPostfix, because static field initializers run
        /// in textual order and the later field reads this one.
        /// </summary>
        private static readonly bool s_isBeta = false;

        /// <summary>
        /// This cannot be const because it depends on a readonly field; with s_isBeta false it
        /// equals "2024", and with true it would be "2024 Beta".
        /// </summary>
        public static readonly string YearVersionWithPostfix = s_isBeta ? $"{YearVersion} {Beta}": YearVersion;
    }
}
