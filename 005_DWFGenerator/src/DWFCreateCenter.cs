using System;
using System.Collections;
using System.Collections.Generic;

using DWFGenerator.DWFLibrary.Utils;

namespace DWFGenerator
{
    /// <summary>
    /// Provides methods to create the DWF file of rove desktop format from CAD file 
    /// which registered by installed Inventor, TrueView and ACCAD plugin. This is the
    /// demo sdk class which show how to generate the dwf file indirectly.
    /// </summary>
    public class DWFCreateCenter
    {
        /// <summary>
        /// Create engine list where engine is ordered according priority.
        /// </summary>
        private List<IDWFCreateEngine> m_dwfEngineList = new List<IDWFCreateEngine>();
        private String m_workingFolder;
        private String m_projectFile;

        private static DWFCreateCenter s_dwfCreateCenter;

        /// <summary>
        /// Order sets priority: Inventor is tried first, TrueView only when installed, and the
        /// generic engine last as the fallback.
        /// </summary>
        private DWFCreateCenter()
        {
            m_dwfEngineList.Add(DWFEngineSimpleFactory.CreateInventorDWFEngine());
            if (TrueViewDWFEngine.IsTrueViewInstalled())
            {
                m_dwfEngineList.Add(DWFEngineSimpleFactory.CreateTrueViewDWFEngine());
            }
            m_dwfEngineList.Add(DWFEngineSimpleFactory.CreateGenericDWFEngine());
        }

        /// <summary>
        /// get the single instance of DWFCreateCenter class
        /// </summary>
        public static DWFCreateCenter Instance
        {
            get
            {
                // Lazy creation without a lock; two threads reaching this at once can each build a
                // center.
                if (null == s_dwfCreateCenter)
                {
                    s_dwfCreateCenter = new DWFCreateCenter();
                }
                return s_dwfCreateCenter;
            }
        }

        public String ProjectFile
        {
            get
            {
                return m_projectFile;
            }

            set
            {
                m_projectFile = value;
            }
        }

        public String WorkingFolder
        {
            get
            {
                return m_workingFolder;
            }

            set
            {
                m_workingFolder = value;
            }
        }
        #region Event define
        /// <summary>
        /// Backing delegate for the event; it is read directly when raising so the accessors below
        /// only guard subscription changes.
        /// </summary>
        private DWFPublishEventHandler DWFCreated;
        public event DWFPublishEventHandler DWFCreatedEvent
        {
            add
            {
                DWFPublishEventHandler handler;
                DWFPublishEventHandler temp = DWFCreated;

                // Lock-free add: retries the combine until no other thread has swapped the
                // delegate in between, so concurrent subscriptions are not lost.
                do
                {
                    handler = temp;
                    DWFPublishEventHandler newHandler = (DWFPublishEventHandler)Delegate.Combine(handler, value);
                    temp = System.Threading.Interlocked.CompareExchange(ref DWFCreated, newHandler, handler);
                } while (temp != handler);
            }

            remove
            {
                DWFPublishEventHandler handler;
                DWFPublishEventHandler temp = DWFCreated;

                // Same compare-and-retry loop for removal; removing a handler never added leaves
                // the delegate unchanged.
                do
                {
                    handler = temp;
                    DWFPublishEventHandler newHandler = (DWFPublishEventHandler)Delegate.Remove(handler, value);
                    temp = System.Threading.Interlocked.CompareExchange(ref DWFCreated, newHandler, handler);
                } while (temp != handler);
            }
        }
        #endregion

        /// <summary>
        /// Check whether TrueView is installed
        /// </summary>
        /// <returns>True if installed, otherwise False.</returns>
        public static bool IsTrueViewInstalled()
        {
            return TrueViewDWFEngine.IsTrueViewInstalled();
        }

        #region CreateDWF related
        /// <summary>
        /// Creates DWF file with specified source file path and destination path and ignore all drawing and plot settings.
        /// </summary>
        /// <param name="srcPath">The source file path.</param>
        /// <param name="destDWFPath">The destination DWF file path.</param>
        public DWFGeneratorStatusEnum CreateDWFFile(String srcPath, String destDWFPath, ArrayList layoutList)
        {
            // Returns only the status; the destination path in the result is dropped.
            return CreateDWF(srcPath, destDWFPath, layoutList).Status;
        }

        /// <summary>
        /// Creates DWF file with specified source file path and ignore all drawing and plot settings.
        /// </summary>
        /// <param name="srcPath">The source file path</param>
        /// <returns>The execution result.</returns>
        public DWFGeneratorResult CreateDWFFile(String srcPath, ArrayList layoutList)
        {
            // A null destination makes CreateDWF derive the path from the source path and the ACAD
            // common option.
            return CreateDWF(srcPath, null, layoutList);
        }

        /// <summary>
        /// get the option category
        /// </summary>
        /// <param name="inventorVersion"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        private OptionCategory GetOptionCategory(long inventorVersion, SourceDocumentTypeEnum docType)
        {
            // Versions outside 17 to 19 fall back to the 2010 2D category whatever the document
            // type.
            OptionCategory eCate = OptionCategory.Invetor2010Level2D;

            if (inventorVersion <= 19 && inventorVersion >= 17)
            {
                // Offsets from 17 pick the category, e.g. version 18 gives 1 and so the 2011
                // categories.
                switch (inventorVersion - 17)
                {
                    case (2) :
                        if (docType == SourceDocumentTypeEnum.Inventor2D)
                            eCate = OptionCategory.Invetor2012Level2D;
                        else
                            eCate = OptionCategory.Invetor2012Level3D;
                        break;

                    case (1) :
                        if (docType == SourceDocumentTypeEnum.Inventor2D)
                            eCate = OptionCategory.Invetor2011Level2D;
                        else
                            eCate = OptionCategory.Invetor2011Level3D;
                        break;

                    case (0) :
                        if (docType == SourceDocumentTypeEnum.Inventor2D)
                            eCate = OptionCategory.Invetor2010Level2D;
                        else
                            eCate = OptionCategory.Invetor2010Level3D;
                        break;
                }
            }

            return eCate;
        }

        /// <summary>
        /// Creates DWF file with specified source file path.
        /// </summary>
        /// <param name="srcPath">Specified source file path.</param>
        /// <returns>Provide the information of DWF generating result.</returns>
        public DWFGeneratorResult CreateDWFFile(String srcPath, long inventorVersion, SourceDocumentTypeEnum docType)
        {
            // set dwf extension according to dwf type option (2D/3D)
            bool isDWFx = false;
            // Versions below 13 skip the options lookup and always get the ".dwf" extension.
            if (inventorVersion >= 13)
            {
                OptionCategory eCate = GetOptionCategory(inventorVersion, docType);
                // A document type other than Inventor2D or Inventor3D leaves isDWFx false.
                if (docType == SourceDocumentTypeEnum.Inventor2D)
                {
                    InvOption_2D opt2D = PublishOptionsManager.Instance.GetPublishOptions(eCate) as InvOption_2D;
                    isDWFx = (DWFTypeEnum.DWFx == opt2D.DWFType);
                }
                else if (docType == SourceDocumentTypeEnum.Inventor3D)
                {
                    InvOption_3D opt3D = PublishOptionsManager.Instance.GetPublishOptions(eCate) as InvOption_3D;
                    isDWFx = (DWFTypeEnum.DWFx == opt3D.DWFType);
                }
            }
            else
            {
                isDWFx = false;
            }

            // The extension is appended to the full source name, e.g. "part.idw" becomes
            // "part.idw.dwfx".
            return CreateDWF(srcPath, srcPath + (isDWFx ? ".dwfx" : ".dwf"), null);
        }

        /// <summary>
        /// Creates DWF file with specified file path according to dwf options.
        /// </summary>
        /// <param name="srcPath">Specified source file path.</param>
        /// <returns>Provide the information of DWF generating result.</returns>
        public DWFGeneratorResult CreateDWFAppendExtension(String srcPath, String destPath, ArrayList layoutList)
        {
            // set dwf extension according to dwf type option
            ACADCommonPublishOption opt = PublishOptionsManager.Instance.GetPublishOptions(OptionCategory.ACADCommon) as ACADCommonPublishOption;
            // Any visualization type other than DWF gives ".dwfx".
            string sExt = (opt.VisualizationType == DWFTypeEnum.DWF) ? ".dwf" : ".dwfx";
            // The extension is appended even to a caller-supplied destination, so destPath should
            // be given without one.
            if (!String.IsNullOrEmpty(destPath))
                destPath += sExt;
            else
                destPath = srcPath + sExt;

            DWFGeneratorResult result = CreateDWF(srcPath, destPath, layoutList);

            // Rebuilt so Name holds the extended path, including when no engine supported the
            // file.
            return new DWFGeneratorResult(result.Status, destPath);
        }

        private DWFGeneratorResult CreateDWF(string srcPath, String destDWFPath, ArrayList layoutList)
        {
            String destPath = null;
            // Null or empty destination: the path follows the ACAD common publish option.
            if (String.IsNullOrEmpty(destDWFPath))
            {
                ACADCommonPublishOption acadOpt = PublishOptionsManager.Instance.GetPublishOptions(OptionCategory.ACADCommon) as ACADCommonPublishOption;
                destPath = srcPath + (acadOpt.VisualizationType == DWFTypeEnum.DWF ? ".dwf" : ".dwfx");
            }
            else
            {
                destPath = destDWFPath;
            }

            // Only the first engine that supports the file runs; later engines are never tried for
            // it.
            foreach (IDWFCreateEngine dwfCreator in m_dwfEngineList)
            {
                if (dwfCreator.IsSupportedFile(srcPath))
                {
                    DWFGeneratorStatusEnum eCreateResult = dwfCreator.CreateDWFFile(srcPath, destPath, layoutList);
                    DWFGeneratorResult createResult = new DWFGeneratorResult(eCreateResult, destPath);

                    // Subscribers are notified after every engine run, whether it succeeded or
                    // failed, before the result is returned.
                    var dwfCreated = DWFCreated;
                    if (dwfCreated != null)
                    {
                        DWFPublishEventArgs arg = new DWFPublishEventArgs(srcPath, destPath, createResult.Status);
                        dwfCreated(arg);
                    }

                    return createResult;
                }
            }

            // When no engine supports the file, nothing is written and no event is raised, and
            // FileTypeNotSupport is returned with no path.
            return new DWFGeneratorResult(DWFGeneratorStatusEnum.FileTypeNotSupport);
        }

        /// <summary>
        /// Release engines.
        /// </summary>
        public void Release(bool alwaysRelease = false)
        {
            foreach (IDWFCreateEngine iter in m_dwfEngineList)
            {
                // An engine is released only when its Increment has reached Count, unless
                // alwaysRelease forces it.
                if (alwaysRelease || iter.Increment >= iter.Count) iter.Release();
            }
            // Clearing the singleton makes the next Instance access build a new center and
            // re-detect TrueView.
            s_dwfCreateCenter = null;
        }
        #endregion
    }
}
