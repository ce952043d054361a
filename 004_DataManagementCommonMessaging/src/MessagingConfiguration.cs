using System.Collections.Generic;
using System;

namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// Process-wide holder for the configuration injected once at startup. The instance only
    /// forwards each property to the injected interface.
    /// </summary>
    public class MessagingConfiguration
    {
        // Singleton. Instance is only remembered in this variable.
        private static MessagingConfiguration m_instance = null;

        // The dependency that is injected to enable an ability to run
        // this logic outside of a process that has a ShoutOutsAdapterConfiguration instance.        
        private static IMessagingConfiguration m_iMessagingCfg = null;

        // Keep track of whether or not an exception has been thrown with the Initialize() method before.
        // This is done because a failure to initialize prevents the Instance() method from initializing the
        // m_iMessagingCfg instance--which results in an exception. However, the actual exception thrown from
        // the Initialize() method doesn't indicate that m_iMessagingCfg was not intialized. This is a way to
        // throw that exception if something tries to use the m_iMessagingCfg property.
        private static Exception m_initException = null;


        public interface IMessagingConfiguration
        {
            bool IsEnabled { get; }
            ICollection<string> ServiceMachines { get; }
            string LogFile { get; }
            bool SerializeProperties { get; }
            int SerializePropertiesMaxLength { get; }
            string ApplicationName { get; }
        }


        public static bool IsInitialized
        {
            get { return m_iMessagingCfg != null; }
        }


        /// <summary>
        /// May succeed only once. A second call throws even if the first configuration was valid. A
        /// null argument is remembered, so later Instance() calls rethrow that same error instead
        /// of a generic one.
        /// </summary>
        public static void Initialize(IMessagingConfiguration iMessagingCfg)
        {
            // Clearing the stored error first means a failed call can be followed by a successful
            // one.
            m_initException = null;

            if (m_iMessagingCfg != null)
            {
                throw new Exception("MessagingConfiguration has already been Initialized.");
            }

            if (iMessagingCfg == null)
            {
                m_initException = new Exception("Invalid IMessagingConfiguration used with Initialize().");
            }

            if (m_initException != null) { throw m_initException; }

            m_iMessagingCfg = iMessagingCfg;
        }


        /// <summary>
        /// Read only instance of the MessagingConfiguration
        /// </summary>
        public static MessagingConfiguration Instance()
        {
            // Before a successful Initialize, every access throws. The static fields are read and
            // written without locking.
            if (m_iMessagingCfg == null)
            {
                if (m_initException != null) { throw m_initException; }
                throw new Exception("MessagingConfiguration has not been initialized with a valid IMessagingConfiguration object.");
            }

            if (m_instance == null)
            {
                m_instance = new MessagingConfiguration();
            }

            return m_instance;
        }


        public ICollection<string> ServiceMachines { get { return m_iMessagingCfg.ServiceMachines; } }


        public bool IsMessagingEnabled { get { return m_iMessagingCfg.IsEnabled; } }


        public string LogFile { get { return m_iMessagingCfg.LogFile; } }


        public bool SerializeProperties { get { return m_iMessagingCfg.SerializeProperties; } }


        public int SerializePropertiesMaxLength { get { return m_iMessagingCfg.SerializePropertiesMaxLength; } }


        public string ApplicationName { get { return m_iMessagingCfg.ApplicationName; } }
    }
}
