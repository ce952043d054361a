/*
 * Provides typed, static access to boolean user preferences, plus a localized string lookup for
 * the forms. Each settings class maps every property to a fixed category name and a preference
 * name, and goes through AppPreferences. No class here caches a value, so each get asks the store
 * again and each set is passed on at once. Several classes reuse the same preference names, such
 * as Suppressed or IncludeChildren, but each uses its own category, so their values stay
 * independent. ResourceUtil wraps one ResourceManager for the assembly's Resource table and never
 * returns null for a missing key.
 */
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Connectivity.CVC.Forms
{
    /// <summary>
    /// This is the single point where the settings classes reach ApplicationPreferences. Both
    /// methods pass their arguments through unchanged, so the default in each property getter goes
    /// to the library as is.
    /// </summary>
    internal static class AppPreferences //this way, it only belongs to "Forms"
	{
        public static bool Get(string categoryName, string prefName, bool defaultValue)
        {
            return Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences.Get(categoryName, prefName, defaultValue);   
        }

        public static void Set(string categoryName, string prefName, bool prefValue)
        {
            Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences.Set(categoryName, prefName, prefValue);   
        }        
    }

    /// <summary>
    /// Holds only one preference, UseLargeStatusIcons in the GeneralOptions category, with a
    /// default of false.
    /// </summary>
    public class GeneralOptions
    {
        private const string CATEGORY = "GeneralOptions";
        private const string PROPERTY = "UseLargeStatusIcons";

        public static bool UseLargeStatusIcons
        {
            get
            {
                return AppPreferences.Get(CATEGORY, PROPERTY, false);
            }

            set
            {
                AppPreferences.Set(CATEGORY, PROPERTY, value);
            }
        }
    }

    /// <summary>
    /// Backs the check-in dialog; OptionDlg reads and writes SuppressSetting from here. Every
    /// default is false except IncludeChildren, which is true.
    /// </summary>
    public class SuppressCheckInDialog
    {
        private const string CATEGORY = "CheckInDialogOptions";

        private const string SUPPRESS_SETTING = "Suppressed";
        private const string KEEP_CHECKED_OUT_SETTING = "KeepFilesCheckedOut";
        private const string DELETE_WORKING_COPY = "DeleteWorkingCopy";
        private const string INCLUDE_CHILDREN = "IncludeChildren";
        private const string INCLUDE_PARENTS = "IncludeParents";
        private const string CREATE_DWF_ATTACHMENT = "CreateDWFAttachment";
        /// <summary>
        /// This stored name differs from the property name ApplyToAllFiles. Renaming the property
        /// leaves the stored value where it is, but changing this string would leave existing
        /// values under the old name unread.
        /// </summary>
        private const string APPLY_TO_ALL_FILES = "CreateDWFAttachmentApplyToAllFiles";

        
        
        /// <summary>
        /// Every property in these classes follows this pattern: a one-line get and set that only
        /// supply the category, the name and a default.
        /// </summary>
        public static bool SuppressSetting
        {
            get { return AppPreferences.Get(CATEGORY, SUPPRESS_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, SUPPRESS_SETTING, value); }
        }

        public static bool KeepCheckedOutSetting
        {
            get { return AppPreferences.Get(CATEGORY, KEEP_CHECKED_OUT_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, KEEP_CHECKED_OUT_SETTING, value); }
        }

        public static bool DeleteWorkingCopy
        {
            get { return AppPreferences.Get(CATEGORY, DELETE_WORKING_COPY, false); }
            set { AppPreferences.Set(CATEGORY, DELETE_WORKING_COPY, value); }
        }

        public static bool IncludeChildren
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_CHILDREN, true); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_CHILDREN, value); }
        }

        public static bool IncludeParents
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_PARENTS, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_PARENTS, value); }
        }

        public static bool CreateDWFAttachment
        {
            get { return AppPreferences.Get(CATEGORY, CREATE_DWF_ATTACHMENT, false); }
            set { AppPreferences.Set(CATEGORY, CREATE_DWF_ATTACHMENT, value); }
        }

        public static bool ApplyToAllFiles
        {
            get { return AppPreferences.Get(CATEGORY, APPLY_TO_ALL_FILES, false); }
            set { AppPreferences.Set(CATEGORY, APPLY_TO_ALL_FILES, value); }

        }
    }

    /// <summary>
    /// Uses the same seven preference names as SuppressCheckInDialog under a separate category, so
    /// suppressing the on-close dialog leaves the normal check-in setting unchanged. Its defaults
    /// match that class, including IncludeChildren being true.
    /// </summary>
    public class SuppressCheckInDialogOnFileClose
    {
        private const string CATEGORY = "CheckInDialogOnFileCloseOptions";

        private const string SUPPRESS_SETTING = "Suppressed";
        private const string KEEP_CHECKED_OUT_SETTING = "KeepFilesCheckedOut";
        private const string DELETE_WORKING_COPY = "DeleteWorkingCopy";
        private const string INCLUDE_CHILDREN = "IncludeChildren";
        private const string INCLUDE_PARENTS = "IncludeParents";
        private const string CREATE_DWF_ATTACHMENT = "CreateDWFAttachment";
        private const string APPLY_TO_ALL_FILES = "CreateDWFAttachmentApplyToAllFiles";



        public static bool SuppressSetting
        {
            get { return AppPreferences.Get(CATEGORY, SUPPRESS_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, SUPPRESS_SETTING, value); }
        }

        public static bool KeepCheckedOutSetting
        {
            get { return AppPreferences.Get(CATEGORY, KEEP_CHECKED_OUT_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, KEEP_CHECKED_OUT_SETTING, value); }
        }

        public static bool DeleteWorkingCopy
        {
            get { return AppPreferences.Get(CATEGORY, DELETE_WORKING_COPY, false); }
            set { AppPreferences.Set(CATEGORY, DELETE_WORKING_COPY, value); }
        }

        public static bool IncludeChildren
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_CHILDREN, true); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_CHILDREN, value); }
        }

        public static bool IncludeParents
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_PARENTS, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_PARENTS, value); }
        }

        public static bool CreateDWFAttachment
        {
            get { return AppPreferences.Get(CATEGORY, CREATE_DWF_ATTACHMENT, false); }
            set { AppPreferences.Set(CATEGORY, CREATE_DWF_ATTACHMENT, value); }
        }

        public static bool ApplyToAllFiles
        {
            get { return AppPreferences.Get(CATEGORY, APPLY_TO_ALL_FILES, false); }
            set { AppPreferences.Set(CATEGORY, APPLY_TO_ALL_FILES, value); }

        }
    }

    /// <summary>
    /// Check-out counterpart with four preferences; IncludeChildren defaults to true here.
    /// </summary>
    public class SuppressCheckOutDialog
    {
        private const string CATEGORY = "CheckOutDialogOptions";

        private const string SUPPRESS_SETTING = "Suppressed";
        private const string GET_LATEST_VERSION = "GetLatestVersion";
        private const string INCLUDE_CHILDREN = "IncludeChildren";
        private const string INCLUDE_PARENTS = "IncludeParents";
        public static bool SuppressSetting
        {
            get { return AppPreferences.Get(CATEGORY, SUPPRESS_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, SUPPRESS_SETTING, value); }
        }

        public static bool GetLatestVersion
        {
            get { return AppPreferences.Get(CATEGORY, GET_LATEST_VERSION, false); }
            set { AppPreferences.Set(CATEGORY, GET_LATEST_VERSION, value); }
        }

        public static bool IncludeChildren
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_CHILDREN, true); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_CHILDREN, value); }
        }

        public static bool IncludeParents
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_PARENTS, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_PARENTS, value); }
        }
    }

    /// <summary>
    /// Uses the same four names as SuppressCheckOutDialog in its own category, but IncludeChildren
    /// defaults to false here, unlike the plain check-out case.
    /// </summary>
    public class SuppressCheckOutDialogOnFileOpen
    {
        private const string CATEGORY = "CheckOutDialogOnFileOpenOptions";

        private const string SUPPRESS_SETTING = "Suppressed";
        private const string GET_LATEST_VERSION = "GetLatestVersion";
        private const string INCLUDE_CHILDREN = "IncludeChildren";
        private const string INCLUDE_PARENTS = "IncludeParents";
        public static bool SuppressSetting
        {
            get { return AppPreferences.Get(CATEGORY, SUPPRESS_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, SUPPRESS_SETTING, value); }
        }

        public static bool GetLatestVersion
        {
            get { return AppPreferences.Get(CATEGORY, GET_LATEST_VERSION, false); }
            set { AppPreferences.Set(CATEGORY, GET_LATEST_VERSION, value); }
        }

        public static bool IncludeChildren
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_CHILDREN, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_CHILDREN, value); }
        }

        public static bool IncludeParents
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_PARENTS, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_PARENTS, value); }
        }
    }

    /// <summary>
    /// Holds the undo check-out preferences; every default here, including IncludeChildren, is
    /// false.
    /// </summary>
    public class SuppressUndoCheckOutDialog
    {
        private const string CATEGORY = "UndoCheckOutDialogOptions";
        private const string SUPPRESS_SETTING = "Suppressed";
        private const string REPLACE_WORKING_COPY = "ReplaceWorkingCopy";
        private const string INCLUDE_CHILDREN = "IncludeChildren";
        private const string INCLUDE_PARENTS = "IncludeParents";
        public static bool SuppressSetting
        {
            get { return AppPreferences.Get(CATEGORY, SUPPRESS_SETTING, false); }
            set { AppPreferences.Set(CATEGORY, SUPPRESS_SETTING, value); }
        }

        public static bool ReplaceWorkingCopy
        {
            get { return AppPreferences.Get(CATEGORY, REPLACE_WORKING_COPY, false); }
            set { AppPreferences.Set(CATEGORY, REPLACE_WORKING_COPY, value); }
        }

        public static bool IncludeChildren
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_CHILDREN, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_CHILDREN, value); }
        }

        public static bool IncludeParents
        {
            get { return AppPreferences.Get(CATEGORY, INCLUDE_PARENTS, false); }
            set { AppPreferences.Set(CATEGORY, INCLUDE_PARENTS, value); }
        }
    }

    /// <summary>
    /// Static holder for the assembly's resource table; Resource() exposes the same ResourceManager
    /// instance that GetString uses.
    /// </summary>
    public class ResourceUtil
    {
        public static System.Resources.ResourceManager Resource()
        {
            return m_resources;
        }
        
        /// <summary>
        /// get the localized string resource
        /// </summary>
        /// <param name="resourceName">the key of resource item</param>
        public static string GetString(string resourceName)
        {
            // The lookup uses the current UI culture. A null resourceName makes
            // ResourceManager.GetString throw ArgumentNullException before the fallback below is
            // reached.
            string v = m_resources.GetString(resourceName);
            if (v == null)
            {
                // For example, a missing key "Title" returns "Title:{0} {1} {2} {3} {4} {5} {6}
                // {7} {8} {9}". Callers therefore always get a non-null string that names the
                // missing key, followed by ten numbered format slots.
                v = resourceName + ":{0} {1} {2} {3} {4} {5} {6} {7} {8} {9}";
            }
            return v;
        }

        /// <summary>
        /// Created once when the class is first used. Resources are looked up under this base name
        /// in the executing assembly, which is the assembly holding this class.
        /// </summary>
        private static System.Resources.ResourceManager m_resources = new System.Resources.ResourceManager("Connectivity.CVC.Forms.Resource", System.Reflection.Assembly.GetExecutingAssembly());

    }
}
