/*
 * Reads four integer settings from the application's appSettings when the singleton is first used,
 * and exposes them as read-only properties: publish counts and release periods in minutes for
 * Inventor and TrueView. Each value goes through GetInt32Config, where the built-in default also
 * acts as a minimum, so configuration can raise a value but not set it below its default.
 */
using System;
using System.Configuration;

namespace DWFGenerator
{
    internal class DWFGeneratorConfig
    {
        #region Constructors

        /// <summary>
        /// Private so that Instance is the only way to build the object; all four settings are read
        /// here, once.
        /// </summary>
        private DWFGeneratorConfig()
        {
            this.m_inventorDwfPublishCount = this.GetInt32Config("InventorDwfPublishCount", 50);
            this.m_trueviewDwfPublishCount = this.GetInt32Config("TrueViewDwfPublishCount", 1000);
            this.m_inventorDwfPublishReleasePeriodInMinutes = this.GetInt32Config("InventorDwfPublishReleasePeriodInMinutes", 5);
            this.m_trueviewDwfPublishReleasePeriodInMinutes = this.GetInt32Config("TrueViewDwfPublishReleasePeriodInMinutes", 5);
        }
        #endregion Constructors

        #region Properties

        public static DWFGeneratorConfig Instance
        {
            get
            {
                // Built on first access and reused after that, so later edits to the configuration
                // file are not picked up.
                if (m_instance == null)
                {
                    m_instance = new DWFGeneratorConfig();
                }
                return m_instance;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns defaultInt when the key is absent, when the text is not an integer, or when the
        /// parsed value is smaller than the default. With a default of 50, "20" gives 50, "80"
        /// gives 80 and "abc" gives 50. An OverflowException from text outside the Int32 range is
        /// not caught here and reaches the caller.
        /// </summary>
        private int GetInt32Config(string strSettingName, int defaultInt)
        {
            int ret;
            string strSetting = ConfigurationManager.AppSettings[strSettingName];
            if (strSetting == null)
            {
                return defaultInt;
            }

            try
            {
                ret = Int32.Parse(strSetting);
                // The default is also a floor, so zero or negative settings cannot get through.
                if (ret < defaultInt)
                { ret = defaultInt; }
            }
            catch (FormatException)
            {
                ret = defaultInt;
            }

            return ret;
        }
        public int InventorDwfPublishCount
        {
            get
            {
                return this.m_inventorDwfPublishCount;
            }
        }
        public int TrueViewDwfPublishCount
        {
            get
            {
                return m_trueviewDwfPublishCount;
            }
        }

        public int TrueviewDwfPublishReleasePeriodInMinutes
        {
            get
            {
                return m_trueviewDwfPublishReleasePeriodInMinutes;
            }
        }

        public int InventorDwfPublishReleasePeriodInMinutes
        {
            get
            {
                return m_inventorDwfPublishReleasePeriodInMinutes;
            }
        }
        #endregion Methods

        private int m_inventorDwfPublishCount;
        private int m_trueviewDwfPublishCount;
        private int m_inventorDwfPublishReleasePeriodInMinutes;
        private int m_trueviewDwfPublishReleasePeriodInMinutes;
        /// <summary>
        /// Holds the lazily created singleton that Instance returns.
        /// </summary>
        private static DWFGeneratorConfig m_instance;
    }
}
