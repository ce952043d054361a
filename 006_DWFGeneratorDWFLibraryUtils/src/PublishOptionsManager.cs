using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DWFGenerator.DWFLibrary.Utils
{
    /// <summary>
    /// Manager for all DWF publish options
    /// </summary>
    public class PublishOptionsManager
    {
        /// <summary>
        /// Single holder of the publish options currently in use. It keeps the XML Category
        /// elements of types it does not know so they can be written back out unchanged.
        /// </summary>
        private bool m_publishOptionsOutdated = true;
        private PublishOptions m_PublishOptions;
        /// <summary>
        /// Category elements stripped out by Deserialize because their type is not in
        /// s_defaultOptions. Serialize appends them again, so options from other builds survive a
        /// load and save.
        /// </summary>
        private List<XElement> m_unknownTypesXmlElements = new List<XElement>();
        private List<XElement> m_legacyUnknownTypesXmlElements = new List<XElement>();
        /// <summary>
        /// The order of this array sets the order of the options after
        /// SetPublishOptionsString(current, legacy) sorts them. Every option type that should be
        /// recognised when reading XML must appear here.
        /// </summary>
        private static readonly PublishOption[] s_defaultOptions;

        // List of publish options known in the previous versions that the current version of the code needs to serialize and deserialize.
        // This list should be maintained across versions.
        private static List<Type> s_legacyOptionTypes = null;

        private static PublishOptionsManager m_instance = null;

        // The default publish options need to be loaded.
        static PublishOptionsManager()
        {
		  // The Revit entry comes last, so after sorting it is listed after the AutoCAD entries.
		  s_defaultOptions = new List<PublishOption>
		  {
			new InvR2015Option_2D(),
			new InvR2016Option_2D(),
			new InvR2017Option_2D(),
			new InvR2015Option_3D(),
			new InvR2016Option_3D(),
			new InvR2017Option_3D(),
			new ACADCommonPublishOption(),
			new ACADPageSetupOption_Base(),
			new ACADPageSetupOption_Mechanical(),
			new ACADPageSetupOption_Electrical(),
			new ACADPageSetupOption_Civil3D(),
			new Revit2012Option()
		  }.ToArray();
        }

        private PublishOptionsManager()
        { }

        /// <summary>
        /// Gets the static instance.
        /// </summary>
        /// <returns>The Publish Options Manager</returns>
        public static PublishOptionsManager Instance
        {
            get
            {
                // Lazily created with no locking, so the first access is expected from a single
                // thread.
                if (m_instance == null)
                {
                    m_instance = new PublishOptionsManager();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Publish options.
        /// </summary>
        public PublishOptions PublishOptions
        {
            get
            {
                return m_PublishOptions;
            }
        }

        /// <summary>
        /// Sets the publish options by Xml file.
        /// The logic about merging default publish options and legacy publish options is in the callers.
        /// </summary>
        /// <param name="publishOptions">Publish Options in string.</param>
        public void SetPublishOptionsString(string publishOptions)
        {
            // Reset clears the kept unknown elements as well. Without it, elements from an earlier
            // load would be added to the next save.
            Reset();

            // A null or empty string means nothing is saved yet, so fresh copies of all defaults
            // are used.
            if (string.IsNullOrEmpty(publishOptions))
            {
                ApplyDefaultOptions();
                return;
            }
            try
            {
                m_PublishOptions = Deserialize(publishOptions, false);
                // Records whether defaults had to be added, that is, whether the loaded XML lacked
                // some current option types.
                m_publishOptionsOutdated = UpdatePublishOptions();
            }
            catch
            {
                // Any failure to read the string, including a second deserialisation failure
                // inside Deserialize, silently falls back to defaults. The user's stored settings
                // are then replaced on the next save.
                ApplyDefaultOptions();
            }
        }

        private void ApplyDefaultOptions()
        {
            // Defaults are marked outdated so that the caller knows they have not been saved yet.
            m_publishOptionsOutdated = true;
            m_PublishOptions = new PublishOptions();
            m_PublishOptions.Items = new PublishOption[s_defaultOptions.Length];

            for (int i = 0; i < s_defaultOptions.Length; i++)
            {
                Type oType = s_defaultOptions[i].GetType();
                // Each default is cloned through its copy constructor, so edits to the working
                // options never touch s_defaultOptions. A type with no such constructor throws
                // here, and nothing in this method catches it.
                m_PublishOptions.Items[i] = Activator.CreateInstance(oType, s_defaultOptions[i]) as PublishOption;
            }
        }
        /// <summary>
        /// Gets publish options stored in the manager.
        /// </summary>
        /// <returns>Store publish options by Xml file.</returns>
        public string GetPublishOptionsString()
        {
            return GetPublishOptionsString(false);
        }

        /// <summary>
        /// Gets legacy publish options stored in the manager.
        /// </summary>
        /// <returns>Serialized legacy publish options.</returns>
        public string GetLegacyPublishOptionString()
        {
            return GetPublishOptionsString(true);
        }

        private string GetPublishOptionsString(bool legacy)
        {
            // Saving before anything was loaded first populates defaults, so the output is never
            // empty.
            if (m_PublishOptions == null)
            {
                SetPublishOptionsString(null);
            }
            return Serialize(legacy);
        }

        /// <summary>
        /// Update publish options by adding the missing options.
        /// </summary>
        private bool UpdatePublishOptions()
        {
            bool isUpdated = false;

            // Starts from the loaded items and appends each default whose ID is missing. Loaded
            // entries keep their values, and new option types appear with default settings.
            List<PublishOption> newPublishOptionList = new List<PublishOption>(m_PublishOptions.Items);

            foreach (PublishOption po in s_defaultOptions)
            {
                // The match is by ID, not by type, so a loaded entry with a changed ID counts as
                // missing.
                if (m_PublishOptions.ItemByID(po.ID) == null)
                {
                    // A copy, as when the defaults are loaded, so edits never reach s_defaultOptions.
                    newPublishOptionList.Add(Activator.CreateInstance(po.GetType(), po) as PublishOption);
                    isUpdated = true;
                }
            }

            if (isUpdated)
            {
                m_PublishOptions.Items = newPublishOptionList.ToArray();
            }
            return isUpdated;
        }

        /// <summary>
        /// Gets the publish options.
        /// </summary>
        /// <param name="category">The publish option category.</param>
        /// <returns>The publish options.</returns>
        public PublishOption GetPublishOptions(OptionCategory category)
        {
            string id = GetOptionString(category);

            // Returns null when the category maps to no ID or no item has that ID. This throws if
            // nothing has been loaded yet.
            return m_PublishOptions.ItemByID(id);
        }

        /// <summary>
        /// Get all publish options.
        /// </summary>
        /// <returns>All the publish options.</returns>
        public PublishOption[] GetAllPublishOptions()
        {
            return m_PublishOptions.Items;
        }

        /// <summary>
        /// Get the default options by category.
        /// </summary>
        /// <param name="category">The publish option category.</param>
        /// <returns>Return null if no matched. otherwise return the default option.</returns>
        public PublishOption GetDefaultPublishOptions(OptionCategory category)
        {
            string id = GetOptionString(category);

            return GetDefaultPublishOptions(id);
        }

        /// <summary>
        /// Get the default options by ID.
        /// </summary>
        /// <param name="id">The option ID.</param>
        /// <returns>Return null if no matched. otherwise return the default option.</returns>
        public PublishOption GetDefaultPublishOptions(string id)
        {
            PublishOption publishOption = null;
            try
            {
                // Returns a clone of the matching default, so callers may change it freely. An
                // unknown or null ID gives null.
                foreach (PublishOption oPublishOption in s_defaultOptions) // Use static definition of options.
                {
                    if (id == oPublishOption.ID)
                    {
                        publishOption = Activator.CreateInstance(oPublishOption.GetType(), oPublishOption) as PublishOption;

                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Just leaves the function silently
            }

            return publishOption;
        }

        /// <summary>
        /// Get all default publish options.
        /// </summary>
        /// <returns>All the publish options.</returns>
        public PublishOption[] GetAllDefaultPublishOptions()
        {
            // Copies the array but not the option objects. Callers get the shared default
            // instances themselves, and changes to them alter the defaults.
            PublishOption[] allDefaultPublishOptions = new PublishOption[s_defaultOptions.Length];
            s_defaultOptions.CopyTo(allDefaultPublishOptions, 0);
            return allDefaultPublishOptions;
        }

        /// <summary>
        /// Get an IComparer sorter against the default options sequence.
        /// </summary>
        /// <returns>The IComparer sorter.</returns>
        public IComparer<PublishOption> GetSorter()
        {
            return new Sorter(new List<PublishOption>(s_defaultOptions));
        }

        public void SetPublishOptionsString(string current, string legacy)
        {
            // Loads the current options first, then merges the legacy ones into them. Reset here
            // plus the one inside SetPublishOptionsString leaves no unknown elements from a
            // previous load.
            Reset();

            SetPublishOptionsString(current);
            // The legacy string is deserialised outside any try block, so malformed legacy XML
            // throws to the caller. It is not replaced by defaults.
            PublishOptions legacyOptions = (legacy != null) ? Deserialize(legacy, true) : null;
            if (legacyOptions != null)
            {
                m_PublishOptions.Merge(legacyOptions);
            }

            // Merged items are put back into the order of s_defaultOptions.
            m_PublishOptions.Sort(new Sorter(new List<PublishOption>(s_defaultOptions)));
        }

        private string Serialize(bool legacy)
        {
            // The XmlSerializer knows only the declared option types. Unknown Category elements
            // kept from loading are added to the parsed tree after normal serialisation.
            XmlSerializer xs = new XmlSerializer(typeof(PublishOptions));
            {
                // In legacy mode only types listed in s_legacyOptionTypes are written.
                // CreateLegacyPublishOptions returns null when that list is null or empty.
                PublishOptions options = (legacy) ? CreateLegacyPublishOptions() : m_PublishOptions;

                // The general problem is that we need to serialize the unknown types in the XMLSerializer.
                // The approach is using the XML tree to finish this work, and inject the unknown types into the result.
                List<XElement> unknownTypesXmlElements = (legacy) ? m_legacyUnknownTypesXmlElements : m_unknownTypesXmlElements;

                if (unknownTypesXmlElements.Count > 0)
                {
                    using (StringWriter strWriter = new StringWriter())
                    {
                        xs.Serialize(strWriter, options);

                        XElement xmlTree = XElement.Parse(strWriter.ToString());
                        // Unknown elements are appended after the known ones, so their original
                        // position in the file is not kept.
                        xmlTree.Add(unknownTypesXmlElements);

                        // The same writer is reused. Its buffer is cleared so the output holds
                        // only the rebuilt tree, not the first serialisation followed by it.
                        strWriter.GetStringBuilder().Clear();
                        using (XmlWriter xmlWriter = XmlWriter.Create(strWriter))
                        {
                            xmlTree.Save(xmlWriter);
                        }

                        return strWriter.ToString();
                    }
                }
                else
                {
                    using (StringWriter strWriter = new StringWriter())
                    {
                        xs.Serialize(strWriter, options);

                        return strWriter.ToString();
                    }
                }
            }
        }

        private PublishOptions Deserialize(string publishOptionsInXml, bool legacy)
        {
            XmlSerializer xs = new XmlSerializer(typeof(PublishOptions));
            PublishOptions options;

            // On the first attempt the serializer reads the XML as is. It fails with
            // InvalidOperationException when a Category names a type it does not know.
            try
            {
                using (StringReader strReader = new StringReader(publishOptionsInXml))
                {
                    options = xs.Deserialize(strReader) as PublishOptions;
                }
            }
            catch (InvalidOperationException)
            {
                // Deserialization fails. It might be due to some unknown types. Parse it with XML DOM.
                List<XElement> unknownTypesXmlElements = (legacy) ? m_legacyUnknownTypesXmlElements : m_unknownTypesXmlElements;

                using (StringReader strReader = new StringReader(publishOptionsInXml))
                {
                    XElement xmlTree = XElement.Load(strReader);
                    // Category elements at any depth are examined.
                    IEnumerable<XElement> allPublishOptionCategoryInXml = from c in xmlTree.Descendants("Category")
                                                                          select c;

                    foreach (XElement oneCategoryInXml in allPublishOptionCategoryInXml)
                    {
                        string typeName = ParseTypeName(oneCategoryInXml);

                        // Elements with no type attribute are left in place. Only elements whose
                        // type names no default option class are kept aside.
                        if (!string.IsNullOrEmpty(typeName) && !IsKnownPublishOptionType(typeName))
                        {
                            unknownTypesXmlElements.Add(oneCategoryInXml);
                        }
                    }

                    // Removal happens after the loop, because removing elements while
                    // Descendants() is still being enumerated would disturb the iteration.
                    unknownTypesXmlElements.ForEach(x => x.Remove());

                    // Try deserialize again.
                    using (StringReader strReader2 = new StringReader(xmlTree.ToString()))
                    {
                        // A failure on this second attempt is not caught here and goes to the
                        // caller.
                        options = xs.Deserialize(strReader2) as PublishOptions;
                    }
                }
            }

            return options;
        }

        /// <summary>
        /// Resets so that we're ready to load new publish options.
        /// </summary>
        public void Reset()
        {
            m_PublishOptions = null;
            m_unknownTypesXmlElements.Clear();
            m_legacyUnknownTypesXmlElements.Clear();
        }

        /// <summary>
        /// Create legacy publish options without unknown publish options.
        /// </summary>
        /// <returns>Legacy publish options</returns>
        private PublishOptions CreateLegacyPublishOptions()
        {
            // Null means there is nothing to serialise in legacy mode.
            if (s_legacyOptionTypes == null || s_legacyOptionTypes.Count == 0)
            {
                return null;
            }

            // The match is by exact runtime type, so subclasses of a listed legacy type are left
            // out.
            IEnumerable<PublishOption> legacyOptions = from p in m_PublishOptions.Items
                                                       where s_legacyOptionTypes.Find(delegate (Type t)
                                                       {
                                                           return t.Equals(p.GetType());
                                                       }) != default(Type)
                                                       select p;
            return new PublishOptions
            {
                Items = legacyOptions.ToArray()
            };
        }

        /// <summary>
        /// Parse the type name from the XML element.
        /// </summary>
        /// <param name="categoryElement">The category xml element.</param>
        /// <returns>The type name in string.</returns>
        private string ParseTypeName(XElement categoryElement)
        {
            // The attribute name is matched by local name, ignoring case, so a namespace-prefixed
            // type attribute also counts. Only the first match is returned, and null means no such
            // attribute.
            foreach (XAttribute xa in categoryElement.Attributes())
            {
                if (string.Compare(xa.Name.LocalName, "type", true) == 0)
                {
                    return xa.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Identifies whether a publish option type is in the default list.
        /// </summary>
        /// <param name="publishOptionTypeName">The publish option type name.</param>
        /// <returns>True if the type is one of the default option types.</returns>
        private bool IsKnownPublishOptionType(string publishOptionTypeName)
        {
            foreach (PublishOption option in s_defaultOptions)
            {
                // The comparison uses the short class name, ignoring case, against the default
                // types only. A class outside s_defaultOptions is treated as unknown even if it
                // exists in code.
                if (string.Compare(publishOptionTypeName, option.GetType().Name, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Get the option Id by category.
        /// </summary>
        /// <param name="optionCategory">The publish option category.</param>
        /// <returns>The option ID.</returns>
        private static string GetOptionString(OptionCategory optionCategory)
        {
            string optionString = null;
            // Categories not listed here give null, and lookups with a null ID find nothing. The
            // Autoloader and MDT categories have IDs here but no instance in s_defaultOptions, so
            // looking them up among the defaults returns null.
            switch (optionCategory)
            {
                case OptionCategory.kInvR2015Option_2D:
                    optionString = "DwfOptions.Inventor.R2015.2D";
                    break;
                case OptionCategory.kInvR2015Option_3D:
                    optionString = "DwfOptions.Inventor.R2015.3D";
                    break;
                case OptionCategory.kInvR2016Option_2D:
                    optionString = "DwfOptions.Inventor.R2016.2D";
                    break;
                case OptionCategory.kInvR2016Option_3D:
                    optionString = "DwfOptions.Inventor.R2016.3D";
                    break;
                case OptionCategory.kInvR2017Option_2D:
                    optionString = "DwfOptions.Inventor.R2017.2D";
                    break;
                case OptionCategory.kInvR2017Option_3D:
                    optionString = "DwfOptions.Inventor.R2017.3D";
                    break;
                case OptionCategory.kACADCommonPublishOption:
                    optionString = "DwfOptions.AutoCAD.Common";
                    break;
                case OptionCategory.kACADPageSetupOption_Base:
                    optionString = "DwfOptions.AutoCAD.Base";
                    break;
                case OptionCategory.kACADPageSetupOption_Electrical:
                    optionString = "DwfOptions.AutoCAD.Electrical";
                    break;
                case OptionCategory.kACADPageSetupOption_Mechanical:
                    optionString = "DwfOptions.AutoCAD.Mechanical";
                    break;
                case OptionCategory.kACADPageSetupOption_Autoloader:
                    optionString = "DwfOptions.AutoCAD.Autoloader";
                    break;
                case OptionCategory.kACADPageSetupOption_MDT:
                    optionString = "DwfOptions.AutoCAD.MDT";
                    break;
                case OptionCategory.kACADPageSetupOption_Civil3D:
                    optionString = "DwfOptions.AutoCAD.Civil3D";
                    break;
                case OptionCategory.kRevit2012Option:
                    optionString = "DwfOptions.Revit.R2012";
                    break;
            }
            return optionString;
        }

        /// <summary>
        /// The sorter to sort the publish options with the exact same sequence as the default options.
        /// </summary>
        private class Sorter : IComparer<PublishOption>
        {
            List<PublishOption> m_sequence;

            public Sorter(List<PublishOption> sequence)
            {
                m_sequence = sequence;
            }

            /// <summary>
            /// Orders options by the position of their runtime type in the sequence. A type not in
            /// the sequence has index -1 and sorts before all known types.
            /// </summary>
            public int Compare(PublishOption option1, PublishOption option2)
            {
                int index1 = m_sequence.FindIndex(x => option1.GetType() == x.GetType());
                int index2 = m_sequence.FindIndex(x => option2.GetType() == x.GetType());
                return index1 - index2;
            }
        }
    }
}
