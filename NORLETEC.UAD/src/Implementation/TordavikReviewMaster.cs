using System;
using NORLETEC.TordavikReviewMaster.Interop;

namespace NORLETEC.UAD.Implementation
{
    /// <summary>
    /// Conventient wrapper for the IRMaster COM interface. 
    /// </summary>
    internal class TordavikReviewMaster : IDisposable
    {
        /// <summary>
        /// Set to null only by Dispose; every member checks for null and throws
        /// TordavikReviewMasterException, so use after Dispose fails with that exception.
        /// </summary>
        private RMasterClass m_RMaster = null;

        /// <summary>
        /// Default constructor, creates the internal 
        /// RMaster COM object
        /// </summary>
        public TordavikReviewMaster()
        {
            // Creates the COM object without initializing it; InitializeEx or Init must be called
            // before running rules.
            m_RMaster = new RMasterClass();
        }

        /// <summary>
        /// Overload this constructor to allow easy init of the COM object
        /// </summary>
        public TordavikReviewMaster(string appId, int uiParam, bool allowUI)
        {
            // Throws if initialization fails, so a constructed instance from this overload is
            // always initialized.
            m_RMaster = new RMasterClass();
            if (!InitializeEx(appId, uiParam, allowUI))
            {
                throw new TordavikReviewMasterException("Unable to Init()");
            }
        }

        #region Core RMaster3 Interface Methods
        #region Methods

        public bool Init(String ruleFilePath)
        {
            // Only the exact success code counts; any other init result is reported as false.
            return (int)tagRMasterInit.RMASTER_INIT_SUCCESS == m_RMaster.Init(ruleFilePath);
        }

        /// <summary>
        /// Initialize this COM object
        /// </summary>
        public bool InitializeEx(string appId, IntPtr uiParam, bool allowUI)
        {
            // The handle is narrowed to int, so on 64-bit a handle above Int32.MaxValue makes the
            // cast throw OverflowException.
            return InitializeEx(appId, (int)uiParam, allowUI);
        }

        /// <summary>
        /// Initialize this COM object
        /// </summary>
        public bool InitializeEx(string appId, int uiParam, bool allowUI)
        {
            // Passes this wrapper as the final argument, so the COM side receives this object.
            if (null == m_RMaster) { throw new TordavikReviewMasterException(); }

            // -- DO WORK, MAN...
            bool bRet = (int)tagRMasterInit.RMASTER_INIT_SUCCESS ==
                    m_RMaster.InitializeEx(appId, uiParam,
                            allowUI ? (int)tagRMasterBool.RMASTER_TRUE :
                                            (int)tagRMasterBool.RMASTER_FALSE,
                            this);

            // -- RETURN...
            return bRet;
        }

        /// <summary>
        /// Test system requirements to see if they can continue to install
        /// </summary>
        public bool TestSystemRequirements(string appId, int uiParam, bool allowUI, Object updater)
        {
            // Unlike Init, success here is RMASTER_TRUE rather than the init success code.
            if (null == m_RMaster) { throw new TordavikReviewMasterException(); }

            // -- DO WORK, MAN...
            return (int)tagRMasterBool.RMASTER_TRUE ==
                    m_RMaster.TestSystemRequirements(appId, uiParam,
                            allowUI ? (int)tagRMasterBool.RMASTER_TRUE :
                                            (int)tagRMasterBool.RMASTER_FALSE,
                            updater);
        }

        /// <summary>
        /// Throws if the object is already released, so a second UnInit or Dispose throws instead
        /// of doing nothing.
        /// </summary>
        public void UnInit()
        {
            if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

            // -- DO WORK, MAN...
            m_RMaster.UnInit();
        }

        /// <summary>
        /// Any result other than RMASTER_FALSE counts as true, including unexpected values.
        /// </summary>
        public bool RunRules(string sReportFile, string sRuleFile)
        {
            if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

            // -- ASSIGN WORK, MAN...
            return (tagRMasterBool.RMASTER_FALSE == m_RMaster.RunRules(sReportFile, sRuleFile)) ?
                    false : true;
        }

        /// <summary>
        /// Clean Up This Obj
        /// </summary>
        public void Dispose()
        {
            // UnInit runs before the reference is dropped; a second Dispose throws because
            // m_RMaster is then null.
            UnInit();
            m_RMaster = null;
        }
        #endregion Methods
        #region Properties

        public Int32 RuleFileCount
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.RuleFileCount;
            }
        }

        /// <summary>
        /// Same as GetRuleFile; the range of nIdx is left to the COM object, presumably 0 to
        /// RuleFileCount - 1.
        /// </summary>
        public string this[int nIdx]
        {
            get
            {
                return GetRuleFile(nIdx);
            }
        }

        public string GetRuleFile(int nIdx)
        {
            if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

            // -- ASSIGN WORK, MAN...
            return m_RMaster.get_RuleFile(nIdx);
        }

        public string Description
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.Description;
            }
        }

        public Int32 CustomMsgCount
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.CustomMsgCount;
            }
        }

        public Int32 ErrorCount
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.ErrorCount;
            }
        }

        public Int32 InfoCount
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.InfoCount;
            }
        }

        public Int32 WarningCount
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.WarningCount;
            }
        }

        /// <summary>
        /// As with RunRules, any value other than RMASTER_FALSE is read as a pass.
        /// </summary>
        public bool PassFail
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return (tagRMasterBool.RMASTER_FALSE == m_RMaster.PassFail) ?
                        false : true;
            }
        }

        /// <summary>
        /// Returns last error encountered within the RModule
        /// </summary>
        public tagRMasterLastErrors LastError
        {
            get
            {
                if (null == m_RMaster) { throw new TordavikReviewMasterException("Invalid RMaster object!"); }

                // -- ASSIGN WORK, MAN...
                return m_RMaster.LastError;
            }
        }

        /// <summary>
        /// Search pattern for rule files, not a bare extension, as it includes the wildcard.
        /// </summary>
        public static readonly String RuleFileExt = "*.rul";
        #endregion Properties
        #endregion Core RMaster3 Interface Methods
    }
}
