/*
 * Runs a hidden, silent Inventor instance and uses its DWF translator add-in to write documents
 * out as DWF or DWFX files. Init starts Inventor through InventorSelector, records its major
 * version, and turns off start-up loading for enabled add-ins. If any were turned off, the public
 * Init restarts Inventor so the new session starts without them, and then turns their start-up
 * flag back on. The path-based ExportDWF switches the project file if asked, finds or opens the
 * document, and hands it to the core ExportDWF. That method builds translator options through
 * SetDWFOptions from PublishOptionsManager settings chosen by Inventor version and document type.
 * Init must succeed before any export, and Exit quits only an instance this class started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using DataManagement.Common.Logging;
using Inventor;
using DWFGenerator.DWFLibrary.Utils;


namespace DWFGenerator
{
    public class DWFPublisher
    {

        /// <summary>
        /// 主构造函数
        /// 初始化一些值
        /// </summary>
        public DWFPublisher()
        {
            // Nothing is quit or exported until Init succeeds and sets these fields.
            m_bCloseInventorApplication = false;
            m_objInventorApplication = null;
            // Option sets are looked up by string ID on this shared manager for every export.
            m_PublishOptionsManager = PublishOptionsManager.Instance;
        }


        #region method interfaces

        /// <summary>
        /// Core export. It returns code -1 when the application or document is null, code 1 when
        /// the translator add-in is missing or any call throws, and otherwise a PublishResult
        /// holding 0 and the file name actually written.
        /// </summary>
        public PublishResult ExportDWF(Application objInventor,Document objDocument, string strDestinationFileName)
        {
            Trace.WriteLine("attempt to publish " + strDestinationFileName);
            try
            {
                if (objInventor == null || objDocument == null)
                {
                    return (PublishResult)(-1L);
                }

                ApplicationAddIns appAddIns = objInventor.ApplicationAddIns;

                // The translator add-in is found by its fixed class ID and is activated first if
                // needed, because an inactive add-in cannot translate.
                ApplicationAddIn oneAddIn = (ApplicationAddIn)appAddIns.get_ItemById("{0AC6FD95-2F4D-42CE-8BE0-8AEA580399E4}");
                if ((oneAddIn != null) && (!oneAddIn.Activated))
                {
                    oneAddIn.Activate();
                }

                if (oneAddIn == null)
                {
                    return (PublishResult)1L;
                }

                // The add-in object is cast to TranslatorAddIn to reach HasSaveCopyAsOptions and
                // SaveCopyAs.
                TranslatorAddIn oTranslator = (TranslatorAddIn)oneAddIn;

                TranslationContext oContext = objInventor.TransientObjects.CreateTranslationContext();
                DataMedium oDataMedium = objInventor.TransientObjects.CreateDataMedium();
                NameValueMap oOptions = objInventor.TransientObjects.CreateNameValueMap();
                // DWF is the default format. SetDWFOptions may change it to DWFX, which affects
                // only the default file extension below.
                DWFTypeEnum dwfType = DWFTypeEnum.DWFTYPE_DWF;

                // Options are filled in only when the translator reports that it supports
                // SaveCopyAs options for this document. The code returned by SetDWFOptions is not
                // checked.
                if (oTranslator.HasSaveCopyAsOptions[objDocument, oContext, oOptions])
                {
                    SetDWFOptions(ref oOptions, ref dwfType, objInventor, objDocument);
                }

                // Sets the I/O mechanism to kFileBrowseIOMechanism, so the translator writes to
                // the file name given in oDataMedium.
                oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                if (!string.IsNullOrEmpty(strDestinationFileName))
                {
                    oDataMedium.FileName = strDestinationFileName;
                }
                else
                {
                    // Without a destination, the extension is appended to the source's full path,
                    // so C:\work\bracket.ipt becomes C:\work\bracket.ipt.dwf, or .dwfx when the
                    // option set chose DWFX.
                    oDataMedium.FileName = objDocument.FullFileName + ((dwfType == DWFTypeEnum.DWFTYPE_DWFX) ? ".dwfx" : ".dwf");
                }
                Logger.LogInformation(String.Format(m_logFormat, "ExportDWF", "Start to Publish Document"));
                oTranslator.SaveCopyAs(objDocument, oContext, oOptions, oDataMedium);
                Logger.LogInformation(String.Format(m_logFormat, "ExportDWF", "Finish to Publish Document"));

                // The file name is read back from oDataMedium, so callers learn the default name
                // when none was given.
                return new PublishResult(0L, oDataMedium.FileName);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                return (PublishResult)1L;
            }
        }

        /// <summary>
        /// 导出，返回PublishResult
        /// </summary>
        /// <param name="strDestinationFileName">生成文件的文件名 </param>
        /// <param name="objDocument">Inventor Document </param>
        /// <returns>PublishResult.PublishOK=导出成功；PublishResult.PublishFailed=导出失败</returns>
        public PublishResult ExportDWF(Document objDocument, string strDestinationFileName)
        {
            // Stays -1 when objDocument is null, so that case returns code -1 without reaching the
            // core overload.
            long retVal = -1L;
            try
            {
                if (objDocument != null)
                {
                    // Uses the application started by Init. The PublishResult is converted to a
                    // long and back again, so this overload passes on only the numeric code.
                    retVal = (long)this.ExportDWF(m_objInventorApplication, objDocument, strDestinationFileName);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                retVal = 1L;
            }
            return (PublishResult)retVal;
        }

        /// <summary>
        /// 导出，返回PublishResult
        /// </summary>
        /// <param name="strFullFileName"></param>
        /// <param name="strDestinationFileName"></param>
        /// <returns>PublishResult.PublishOK=导出成功；PublishResult.PublishFailed=导出失败</returns>
        public PublishResult ExportDWF(string strProjectName, string strFullFileName, string strDestinationFileName)
        {
            // Non-null only after the project file was switched. Both finally blocks use it to
            // decide whether to restore the previous project.
            string oldProjectName = null;
            try
            {
                // Code 1024 covers both a missing Init and an empty source path.
                if (m_objInventorApplication == null)
                {
                    return (PublishResult)1024L;
                }

                if (string.IsNullOrEmpty(strFullFileName))
                {
                    return (PublishResult)1024L;
                }

                // The project file is switched only if it exists on disk. The previous one is
                // remembered so the finally blocks can restore it even if opening or publishing
                // fails.
                if (!string.IsNullOrEmpty(strProjectName) && System.IO.File.Exists(strProjectName))
                {
                    // Reads the current project file before replacing it, so it can be put back
                    // after the export.
                    oldProjectName = m_objInventorApplication.FileLocations.FileLocationsFile;
                    m_objInventorApplication.FileLocations.FileLocationsFile = strProjectName;
                }

                Documents objDocuments = null;
                Document objDocument = null;

                // An open document is reused when its FullFileName matches exactly. The ==
                // comparison is case-sensitive, so a path that differs only in case opens the file
                // a second time.
                objDocuments = m_objInventorApplication.Documents;
                if (objDocuments.Count > 0)
                {
                    foreach (Document tmpDoc in objDocuments)
                    {
                        if (strFullFileName == tmpDoc.FullFileName)
                        {
                            objDocument = tmpDoc;
                            break;
                        }
                    }
                }

                // True only when this method opened the document itself. In that case only, the
                // document is closed and released afterwards, and documents the user or another
                // caller had open stay open.
                bool bIsOpened = false;

                if (objDocument == null)
                {
                    string fileext = System.IO.Path.GetExtension(strFullFileName);

                    // Assemblies are opened with an explicit design view representation: the first
                    // name the FileManager reports for the file, or an empty string when it
                    // reports none.
                    if (string.Equals(fileext, ".iam", StringComparison.CurrentCultureIgnoreCase))
                    {
                        string representation = string.Empty;

                        var docRepresentations = new List<string>(m_objInventorApplication.FileManager.GetDesignViewRepresentations(strFullFileName.ToLower()));
                        if (docRepresentations.Count > 0)
                        {
                            representation = docRepresentations[0];
                        }

                        NameValueMap oOptionsToOpenDoc = m_objInventorApplication.TransientObjects.CreateNameValueMap();
                        oOptionsToOpenDoc.Add("DesignViewRepresentation", representation);
                        objDocument = objDocuments.OpenWithOptions(strFullFileName, oOptionsToOpenDoc, false);
                    }
                    else
                    {
                        bool bAsync = false;
                        // The major version is 16 until Init records the real one. From version 16
                        // on, every file opens synchronously. Below 16, .idw and .dwg files open
                        // with the asynchronous flag set.
                        if (m_objInventorApplicationMajor < 16)
                        {
                            if (string.Equals(fileext, ".idw", StringComparison.CurrentCultureIgnoreCase) ||string.Equals(fileext, ".dwg", StringComparison.CurrentCultureIgnoreCase))
                            {
                                bAsync = true;
                            }
                        }

                        objDocument = objDocuments.Open(strFullFileName, bAsync);
                    }

                    if (objDocument != null)
                    {
                        bIsOpened = true;
                        Logger.LogInformation(String.Format(m_logFormat, "ExportDWF", "Open the file"));
                    }
                    else
                    {
                        // Code 512 means Open or OpenWithOptions returned no document. The outer
                        // finally still restores the project file.
                        return (PublishResult)512L;
                    }
                }
                // The inner try/finally makes sure a document opened here is closed, even when the
                // core export throws.
                try
                {
                    return this.ExportDWF(m_objInventorApplication, objDocument, strDestinationFileName);
                }
                finally
                {
                    if (bIsOpened)
                    {
                        // Closes with Inventor's skip-save flag set, so any changes made during
                        // export are thrown away, and then releases the COM reference.
                        objDocument.Close(true);
                        Marshal.ReleaseComObject(objDocument);
                        Logger.LogInformation(String.Format(m_logFormat, "ExportDWF", "Close the file"));
                    }
                    if (oldProjectName != null)
                    {
                        // Puts the previous project file back as soon as the export ends.
                        m_objInventorApplication.FileLocations.FileLocationsFile = oldProjectName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the project switch, the document lookup or the open are logged
                // and reported as code 1.
                Logger.LogError(ex);
                return (PublishResult)1L;
            }
            finally
            {
                // Covers exits that never reach the inner try, such as the 512 return or an
                // exception during open. When the inner finally already ran, this sets the same
                // project file again.
                if (oldProjectName != null)
                {
                    m_objInventorApplication.FileLocations.FileLocationsFile = oldProjectName;
                }
            }
        }

        /// <summary>
        /// 启动Inventor，返回启动结果
        /// </summary>
        /// <returns></returns>
        public long Init()
        {
            // A successful start returns 2. If add-ins were turned off during that start, Inventor
            // is restarted so the new session comes up without them, and the restart's result is
            // returned instead.
            long result = Init(true);
            if ((2L == result)
                && (0 < m_unloadedAddins.Count))
            {
                return this.Restart();
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// 启动Inventor，返回启动结果
        /// </summary>
        /// <param name="unloadAddins">是否卸载所有的Inventor插件</param>
        /// <returns></returns>
        private long Init(bool unloadAddins)
        {
            long retVal = -1L;
            try
            {
                // Cleared first, so a failed start leaves no stale application for exports or Exit
                // to use.
                m_objInventorApplication = null;
                //here is necessary to check that the correct versions is initialized
                if (!InventorSelector.GotLatestInventor())
                {
                    // The check only logs a warning; the start carries on either way.
                    string warning = "The last used version of Inventor is older than the latest installed version \n" +
                        "If the Inventor file being visualized is from the later version, \n" +
                        "the visualization will fail and open an error box on the visualization machine";
                    Logger.LogInformation(warning);
                }
                try
                {
                    m_objInventorApplication = InventorSelector.CreateInvnentorObj();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    // After a failed first attempt, creation is tried once more outside any try.
                    // If that also throws, the outer catch returns 32.
                    if (null == m_objInventorApplication)
                    {
                        //try again
                        m_objInventorApplication = InventorSelector.CreateInvnentorObj();
                    }
                }

                if (m_objInventorApplication == null)
                {
                    // Code 16 means neither attempt produced an application object.
                    return 16L;
                }

                bool bInventorReady = true;
                var nRetryCount = 0;
                while (!bInventorReady && nRetryCount <= 300)
                {
                    nRetryCount += 1;
                    bInventorReady = m_objInventorApplication.Ready;
                    Thread.Sleep(1000);
                }

                if (!bInventorReady)
                {
                    return 32L;
                }

                // Set silent operation to avoid any interaction from inventor.
                m_objInventorApplication.SilentOperation = true;
                m_objInventorApplication.Visible = false;

                // Set only at this point, after the instance was created and configured, so Exit
                // quits only instances started here.
                m_bCloseInventorApplication = true;


                // Stored for the path-based ExportDWF, which picks synchronous or asynchronous
                // opening from the major version.
                m_objInventorApplicationMajor = m_objInventorApplication.SoftwareVersion.Major;

                // The first start turns off add-ins that load at start-up. The start done during
                // Restart turns their start-up flag back on.
                if (unloadAddins)
                {
                    UnloadInventorAddins(m_objInventorApplication.ApplicationAddIns);
                }
                else
                {
                    LoadInventorAddins(m_objInventorApplication.ApplicationAddIns);
                }

                // Code 2 signals a successful start, and the public Init checks for it.
                retVal = 2L;


            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                // Any exception during setup is reported as code 32.
                retVal = 32L;
            }
            return retVal;
        }


        /// <summary>
        /// Turns off start-up loading for each add-in that had it on, and records its class ID so
        /// LoadInventorAddins can turn it back on. The HashSet ignores duplicate IDs. An exception
        /// on one add-in is swallowed so the loop can go on to the rest.
        /// </summary>
        private void UnloadInventorAddins(ApplicationAddIns addIns)
        {
            foreach (ApplicationAddIn addIn in addIns)
            {
                try
                {
                    if (addIn.StartUpEnabled)
                    {
                        addIn.StartUpEnabled = false;
                        m_unloadedAddins.Add(addIn.ClassIdString);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Turns start-up loading back on for every recorded class ID still found in the
        /// collection. The set is not cleared afterwards.
        /// </summary>
        private void LoadInventorAddins(ApplicationAddIns addIns)
        {
            foreach (string classId in m_unloadedAddins)
            {
                var addIn = addIns.get_ItemById(classId);
                if (addIn != null)
                {
                    addIn.StartUpEnabled = true;
                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        public long Exit()
        {
            // Public exit; quits Inventor only if Init started it.
            return Exit(true);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        private long Exit(bool cleanUp)
        {
            // Returns -1 when there is no application or it was not started here. Returns 4 after
            // quitting, and 64 when anything throws.
            long nRetVal = -1L;
            try
            {
                if (m_objInventorApplication != null)
                {
                    // Set silent op to false.
                    m_objInventorApplication.SilentOperation = false;
                    if (m_bCloseInventorApplication)
                    {
                        // Quits Inventor and releases the COM reference. The field keeps the
                        // released object until Init replaces it.
                        m_objInventorApplication.Quit();
                        Marshal.ReleaseComObject(m_objInventorApplication);
                        nRetVal = 4L;
                        Logger.LogInformation(String.Format(m_logFormat, "Exit", nRetVal.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                nRetVal = 64L;
            }

            return nRetVal;
        }

        /// <summary>
        /// Returns 8196 when there is no application or the call throws. Otherwise it returns the
        /// result of the second Init, and the Exit code is dropped.
        /// </summary>
        public long Restart()
        {
            long nRetVal = -1L;
            try
            {
                if (m_objInventorApplication == null)
                {
                    return 8196L;
                }

                nRetVal = this.Exit(false);
                // Starts again with add-in loading, so the start-up flags that Init(true) turned
                // off are set back.
                nRetVal = this.Init(false);
            }
            catch (Exception)
            {
                nRetVal = 8196L;
            }

            return nRetVal;
        }

        #endregion method interfaces

        #region methods

        /// <summary>
        /// 设置发布DWF参数
        /// </summary>
        /// <param name="oOptions"></param>
        /// <param name="dwfType"></param>
        /// <param name="objInventor"></param>
        /// <param name="objDoc"></param>
        private long SetDWFOptions(ref NameValueMap oOptions,
                                    ref DWFTypeEnum dwfType,//it can be overriden by the other methods
                                    Application objInventor,
                                    Document objDoc)
        {
            // Returns 256 for an unsupported version or document type, or when no option set is
            // found. Otherwise it returns the result of the drawing or model option method. On
            // 256, the options are left as the translator filled them, and dwfType stays DWF.
            long nRetVal = -1L;
            SoftwareVersion oInvtVersion = objInventor.SoftwareVersion;
            long nInvtMajor = oInvtVersion.Major;
            long nInvtMinor = oInvtVersion.Minor;
            DocumentTypeEnum enumDocType = objDoc.DocumentType;


            // Only major versions 17, 18 and 19 have option sets here; any other version returns
            // 256.
            switch (nInvtMajor)
            {
                case 17:    // R2013
                case 18:    // R2014
                case 19:    // R2015
                    {
                        switch (enumDocType)
                        {
                            case DocumentTypeEnum.kDrawingDocumentObject:
                                {
                                    InvR2013Option_2D o2DOption = null;

                                    // Each version reads its own option set ID. Inside this case
                                    // the ">= 19" branch can only match 19.
                                    if (nInvtMajor == 17)
                                    {
                                        o2DOption = m_PublishOptionsManager.PublishOptions.ItemByID("DwfOptions.Inventor.R2013.2D") as InvR2013Option_2D;
                                    }
                                    else if (nInvtMajor == 18)//  2014
                                    {
                                        o2DOption = m_PublishOptionsManager.PublishOptions.ItemByID("DwfOptions.Inventor.R2014.2D") as InvR2013Option_2D;
                                    }
                                    else if (nInvtMajor >= 19)// 2015
                                    {
                                        o2DOption = m_PublishOptionsManager.PublishOptions.ItemByID("DwfOptions.Inventor.R2015.2D") as InvR2013Option_2D;
                                    }

                                    // The 'as' cast yields null for a missing or mistyped entry,
                                    // and SetCommonDrawingOptions then returns 256 without setting
                                    // anything.
                                    this.SetCommonDrawingOptions(ref oOptions, o2DOption);
                                    // A missing or mistyped option set leaves the default DWF type.
                                    if (o2DOption != null)
                                        dwfType = o2DOption.DWFType;
                                    break;
                                }

                            // Parts, assemblies and presentations share one 3D option set and
                            // differ only inside SetCommonOtherOptions.
                            case DocumentTypeEnum.kAssemblyDocumentObject://.iam document
                            case DocumentTypeEnum.kPartDocumentObject:     //.ipt document
                            case DocumentTypeEnum.kPresentationDocumentObject: //.ipn document
                                {
                                    InvR2013Option_3D o3DOption = null;

                                    if (nInvtMajor == 17)
                                    {
                                        o3DOption = m_PublishOptionsManager.PublishOptions.ItemByID("DwfOptions.Inventor.R2013.3D") as InvR2013Option_3D;
                                    }
                                    else if (nInvtMajor == 18)//  2014
                                    {
                                        o3DOption = m_PublishOptionsManager.PublishOptions.ItemByID("DwfOptions.Inventor.R2014.3D") as InvR2013Option_3D;
                                    }
                                    else if (nInvtMajor >= 19)// 2015
                                    {
                                        o3DOption = m_PublishOptionsManager.PublishOptions.ItemByID("DwfOptions.Inventor.R2015.3D") as InvR2013Option_3D;
                                    }

                                    this.SetCommonOtherOptions(ref oOptions, enumDocType, objInventor, objDoc, o3DOption);
                                    if (o3DOption != null)
                                        dwfType = o3DOption.DWFType;
                                    break;
                                }
                            // Other document types get no options and return 256.
                            default:
                                {
                                    nRetVal = 256L;
                                    break;
                                }
                        }
                        break;
                    }
                default:
                    {
                        nRetVal = 256L;
                        break;
                    }
            }
            return nRetVal;
        }

        /// <summary>
        /// 设置发布其他类型文件的DWF的参数: 如.ipt/.iam/.ipn
        /// </summary>
        /// <param name="oOptions"></param>
        /// <param name="docType"></param>
        /// <param name="objInventor"></param>
        /// <param name="objDoc"></param>
        /// <param name="optionSetting"></param>
        private long SetCommonOtherOptions(ref NameValueMap oOptions,
                                        DocumentTypeEnum docType,
                                        Application objInventor,
                                        Document objDoc,
                                        InvOption_3D optionSetting)
        {
            // Returns 256 when no option set was given, and 128 in every other case. The result of
            // Set_iParts or Set_iAssemblies is overwritten before the return.
            long nRetVal = -1L;
            if (null == optionSetting)
            {
                return 256L;
            }

            oOptions.set_Value("Publish_Mode", optionSetting.PublishMode);
            oOptions.set_Value("Password_Protect", optionSetting.PasswordProtect);
            oOptions.set_Value("Password", optionSetting.Password);

            oOptions.set_Value("Publish_Component_Props", optionSetting.ComponentProperties);
            oOptions.set_Value("Publish_Mass_Props", optionSetting.MassProperties);

            //common options
            oOptions.set_Value("Enable_Measure", optionSetting.EnableMeasure);
            oOptions.set_Value("Enable_Printing", optionSetting.EnablePrint);
            oOptions.set_Value("Enable_Markups", optionSetting.EnableMarkUps);
            oOptions.set_Value("Enable_Markup_Edits", optionSetting.EnableMarkUpEdit);
            oOptions.set_Value("BOM_Structured", optionSetting.BOMStructure);
            oOptions.set_Value("BOM_Parts_Only", optionSetting.BOMPartsOnly);
            oOptions.set_Value("Launch_Viewer", optionSetting.DisplayInViewer);
            oOptions.set_Value("Include_Empty_Properties", optionSetting.IncludeBlankProperties);

            // sheet metal
            oOptions.set_Value("Sheet_Metal_Flat_Pattern", optionSetting.SheetMetalFlatPattern);
            oOptions.set_Value("Sheet_Metal_Style_Information", optionSetting.SheetMetalStyleInformation);

            // Set to true for every 3D document, whatever the option set holds.
            oOptions.set_Value("Sheet_Metal_Part", true);

            // weldment
            oOptions.set_Value("Weldment_Preparation", optionSetting.WeldmentPreparation);
            oOptions.set_Value("Weldment_Symbol", optionSetting.WeldmentSymbols);

            #region work with part/assembly
            oOptions.set_Value("Enable_Large_Assembly_Mode", optionSetting.LargeAssemblyMode);

            if (DocumentTypeEnum.kPartDocumentObject == docType)
            {
                PartDocument pPartDoc = objDoc as PartDocument;
                if (pPartDoc != null)
                {
                    // Member options are added only for iPart factories; ordinary parts skip this
                    // step.
                    if (pPartDoc.ComponentDefinition.IsiPartFactory)
                    {
                        nRetVal = this.Set_iParts(ref oOptions, objInventor, pPartDoc, optionSetting.IncludeAllMembers);
                    }
                }
            }

            if (DocumentTypeEnum.kAssemblyDocumentObject == docType)
            {
                AssemblyDocument pAssemblyDoc = objDoc as AssemblyDocument;
                if (pAssemblyDoc != null)
                {
                    // include other design views
                    NameValueMap oDVPairs = objInventor.TransientObjects.CreateNameValueMap();

                    // Only master and public design views are listed. The key uses the view's
                    // 1-based index, so skipped views leave gaps. With view 1 master, view 2
                    // private and view 3 public, the keys are Design_View1 and Design_View3.
                    if (optionSetting.IncludeDesignViews)
                    {
                        DesignViewRepresentations oDVRs = pAssemblyDoc.ComponentDefinition.RepresentationsManager.DesignViewRepresentations;
                        for (int i = 1; i <= oDVRs.Count; i++)
                        {
                            DesignViewRepresentation pDVR = oDVRs[i];
                            if (DesignViewTypeEnum.kMasterDesignViewType == pDVR.DesignViewType
                                || DesignViewTypeEnum.kPublicDesignViewType == pDVR.DesignViewType)
                            {
                                NameValueMap pDVR_P = objInventor.TransientObjects.CreateNameValueMap();
                                pDVR_P.Add("Name", pDVR.Name);
                                string dvName = "Design_View" + i.ToString("D");
                                oDVPairs.set_Value(dvName, pDVR_P);
                            }
                        }
                    }
                    // Set even when empty, so an assembly with no included views still gets a
                    // Design_Views entry.
                    oOptions.set_Value("Design_Views", oDVPairs);

                    NameValueMap oRPs = objInventor.TransientObjects.CreateNameValueMap();
                    if (optionSetting.IncludePositionalReps)
                    {
                        PositionalRepresentations oPRs = pAssemblyDoc.ComponentDefinition.RepresentationsManager.PositionalRepresentations;
                        // Positional representations are listed only when there is more than one,
                        // so a single master representation adds nothing. With three, the keys are
                        // Positional_Representation1 to Positional_Representation3.
                        if (oPRs.Count > 1)
                        {
                            for (int i = 1; i <= oPRs.Count; i++)
                            {
                                PositionalRepresentation pPR = oPRs[i];
                                NameValueMap pPR_P = objInventor.TransientObjects.CreateNameValueMap();
                                pPR_P.Add("Name", pPR.Name);
                                string rpName = "Positional_Representation" + i.ToString("D");
                                oRPs.set_Value(rpName, pPR_P);
                            }
                        }
                    }
                    oOptions.set_Value("Positional_Representations", oRPs);

                    if (pAssemblyDoc.ComponentDefinition.IsiAssemblyFactory)
                    {
                        nRetVal = this.Set_iAssemblies(ref oOptions, objInventor, pAssemblyDoc, optionSetting.IncludeAllMembers);
                    }
                }//end of if (pAssemblyDoc != null)
            }//end of if (kAssemblyDocumentObject == docType)
            #endregion work with part/assembly

            #region animations
            if (DocumentTypeEnum.kPresentationDocumentObject == docType)
            {
                if (optionSetting.IncludeAnimations == true)
                {
                    PresentationDocument pPresentationDoc = objDoc as PresentationDocument;
                    PresentationExplodedViews pPresExplodeViews = pPresentationDoc.PresentationExplodedViews;
                    NameValueMap pPresViews = null;
                    // Presentations is set only when there is at least one exploded view. Each
                    // view becomes a map holding its name, stored under Presentation1,
                    // Presentation2 and so on.
                    if (pPresExplodeViews.Count != 0)
                    {
                        pPresViews = objInventor.TransientObjects.CreateNameValueMap();
                        for (int i = 1; i <= pPresExplodeViews.Count; i++)
                        {
                            PresentationExplodedView pPresExplodeView = pPresExplodeViews[i];
                            System.Console.WriteLine(pPresExplodeView.Name);
                            NameValueMap pOneView = objInventor.TransientObjects.CreateNameValueMap();
                            pOneView.Add("Name", pPresExplodeView.Name);
                            pPresViews.set_Value("Presentation" + i.ToString(), pOneView);
                        }
                        oOptions.set_Value("Presentations", pPresViews);
                    }
                }
            }
            // The Animations flag is written for every 3D document type, not just presentations.
            oOptions.set_Value("Animations", optionSetting.IncludeAnimations);
            #endregion animations

            //common options cont'ed
            oOptions.set_Value("Facet_Quality", optionSetting.FacetQuality);
            oOptions.set_Value("Publish_Screenshot", optionSetting.PublishScreenshot);
            oOptions.set_Value("Screenshot_DPI", optionSetting.ScreenshotDPI);

            // Reached whenever an option set was given, so callers see 128 whether or not the
            // member options succeeded.
            nRetVal = 128L;
            return nRetVal;
        }

        /// <summary>
        /// 设置绘图DWF文件的发布参数
        /// </summary>
        /// <param name="oOptions"></param>
        /// <param name="optionSetting"></param>
        private long SetCommonDrawingOptions(ref NameValueMap oOptions,
                                            InvOption_2D optionSetting)
        {
            // Returns 256 when no option set was given; otherwise it writes the drawing options
            // and returns 128.
            long nRetVal = -1L;

            if (null == optionSetting)
            {
                return 256L;
            }

            oOptions.set_Value("Publish_Mode", optionSetting.PublishMode);
            oOptions.set_Value("Publish_All_Sheets", optionSetting.AllSheets);
            oOptions.set_Value("Publish_3D_Models", optionSetting.Include3DModel);
            oOptions.set_Value("Password_Protect", optionSetting.PasswordProtect);
            oOptions.set_Value("Password", optionSetting.Password);
            oOptions.set_Value("Enable_Measure", optionSetting.EnableMeasure);
            oOptions.set_Value("Enable_Printing", optionSetting.EnablePrint);
            oOptions.set_Value("Launch_Viewer", optionSetting.DisplayInViewer);
            oOptions.set_Value("Include_Empty_Properties", optionSetting.IncludeBlankProperties);
            oOptions.set_Value("Enable_Markups", optionSetting.EnableMarkUps);
            oOptions.set_Value("Enable_Markup_Edits", optionSetting.EnableMarkUpEdit);

            // Drawings always publish with BOM and large-assembly options off, whatever the option
            // set holds.
            oOptions.set_Value("BOM_Structured", false);
            oOptions.set_Value("BOM_Parts_Only", false);

            oOptions.set_Value("Enable_Large_Assembly_Mode", false);

            oOptions.set_Value("Override_Sheet_Color", optionSetting.OverrideSheetColor);
            int nRed = optionSetting.SheetColorRed;
            int nGreen = optionSetting.SheetColorGreen;
            int nBlue = optionSetting.SheetColorBlue;
            // Packs the colour with red in the low byte, green in the next and blue in the third.
            // For red 255, green 128 and blue 0: 255 | 32768 | 0 = 33023 (0x0080FF).
            int nColor = nRed | (nGreen << 8) | (nBlue << 16);
            oOptions.set_Value("Sheet_Color", nColor);
            oOptions.set_Value("Include_Sheet_Tables", optionSetting.IncludeSheetTables);

            nRetVal = 128L;
            return nRetVal;
        }

        /// <summary>
        /// 设置iPart的参数
        /// </summary>
        /// <param name="oOptions"></param>
        /// <param name="oInventor"></param>
        /// <param name="oPartDoc"></param>
        private long Set_iParts(ref NameValueMap oOptions,
                                Application oInventor,
                                PartDocument oPartDoc,
                                bool bIncludeAllMembers)
        {
            // Starts at 128 and becomes 256 only when there is no default row.
            // SetCommonOtherOptions discards this result.
            long nRetVal = 128L;//don't care some error while setting iPart
            // Both flags follow the include-all setting, so publishing all members also publishes
            // their 3D models.
            oOptions.set_Value("iPart_All_Members", bIncludeAllMembers);
            oOptions.set_Value("iPart_3D_Models", bIncludeAllMembers);

            if (!bIncludeAllMembers)//Publish only the active iPart member
            {
                iPartTableRow pRow = oPartDoc.ComponentDefinition.iPartFactory.DefaultRow;
                if (pRow != null)
                {
                    string iPartMemName = pRow.MemberName;
                    // The single member is stored under the key Member1, as a map with its name
                    // and 3DModel set to true.
                    string memberSerial = "Member1";

                    NameValueMap pOneiParts = oInventor.TransientObjects.CreateNameValueMap();

                    NameValueMap pOneiPart = oInventor.TransientObjects.CreateNameValueMap();
                    pOneiPart.set_Value("Name", iPartMemName);
                    pOneiPart.set_Value("3DModel", true);

                    pOneiParts.set_Value(memberSerial, pOneiPart);
                    oOptions.set_Value("iParts", pOneiParts);
                }
                else
                {
                    // With no default row, no iParts entry is written, and only the all-members
                    // flags set above stay in place.
                    nRetVal = 256L;
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// 设置iAssembly的参数
        /// </summary>
        /// <param name="oOptions"></param>
        /// <param name="oInventor"></param>
        /// <param name="oAssemblyDoc"></param>
        private long Set_iAssemblies(ref NameValueMap oOptions,
                                    Application oInventor,
                                    AssemblyDocument oAssemblyDoc,
                                    bool bIncludeAllMembers)
        {
            // Mirrors Set_iParts for iAssembly factories: it starts at 128 and becomes 256 only
            // when the factory has no default row.
            long nRetVal = 128L;//don't care some error while setting iAssembly
            oOptions.set_Value("iAssembly_All_Members", bIncludeAllMembers);
            oOptions.set_Value("iAssembly_3D_Models", bIncludeAllMembers);

            if (!bIncludeAllMembers) //Publish only the active iAssembly member
            {
                iAssemblyTableRow pRow = oAssemblyDoc.ComponentDefinition.iAssemblyFactory.DefaultRow;
                if (pRow != null)
                {
                    string iAssemblyMemName = pRow.MemberName;
                    // Only the factory's default member is published, under the key Member1.
                    string memberSerial = "Member1";

                    NameValueMap pOneiAssemblies = oInventor.TransientObjects.CreateNameValueMap();

                    NameValueMap pOneiAssembly = oInventor.TransientObjects.CreateNameValueMap();
                    pOneiAssembly.set_Value("Name", iAssemblyMemName);
                    pOneiAssembly.set_Value("3DModel", true);

                    pOneiAssemblies.set_Value(memberSerial, pOneiAssembly);
                    oOptions.set_Value("iAssemblies", pOneiAssemblies);
                }
                else
                {
                    nRetVal = 256L;
                }
            }
            return nRetVal;
        }
        #endregion methods

        #region members

        /// <summary>
        /// True only after Init has fully set up an instance; Exit quits Inventor only when it is
        /// set.
        /// </summary>
        private bool m_bCloseInventorApplication;

        /// <summary>
        /// Shared by all exports and by Exit and Restart. Init replaces it on each start.
        /// </summary>
        private Inventor.Application m_objInventorApplication;

        private PublishOptionsManager m_PublishOptionsManager;

        /// <summary>
        /// Class IDs of add-ins whose start-up loading was turned off. Restart depends on it being
        /// non-empty and reads it to turn them back on.
        /// </summary>
        private HashSet<string> m_unloadedAddins = new HashSet<string>();

        /// <summary>
        /// Gives log lines such as: DWFGenerator.DWFPublisher.ExportDWF | 'Open the file'
        /// </summary>
        private string m_logFormat = "DWFGenerator.DWFPublisher.{0} | '{1}' ";

        /// <summary>
        /// Starts at 16, so before Init records the real version no file is opened asynchronously.
        /// </summary>
        private int m_objInventorApplicationMajor = 16;

        #endregion members
    }
}
