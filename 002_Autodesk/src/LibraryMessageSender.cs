/*
 * Loads a native library on demand, binds its ProcessMessage and FreeMessage exports (optionally
 * name-suffixed) and forwards JSON messages to it as UTF-8 strings, turning the JSON reply into a
 * return code and a result. Load searches an explicitly set folder, then this DLL's folder and the
 * host executable's folder; within a folder, a newer signed shared-install copy beats the local
 * one. One static lock serializes loading and callback updates for all senders. Subclasses tag
 * data with an API version and bind optional telemetry exports, and a lazy singleton holds the
 * core, UI and Insight senders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

using Autodesk.ADPDesktopSDK;

namespace Autodesk
{
    /// <summary>
    /// Folder setting shared by every sender. Load combines an empty or relative value with the DLL
    /// and executable folders, and tries an absolute value as it stands.
    /// </summary>
    static class LibraryPath
    {
        /// <summary>
        /// sLibraryPath could be <fully qualified path>:<libname> or <folder path>
        /// </summary>
        public static string sLibraryPath = "";

    }

   
    class LibraryMessageSender
    {
        /// <summary>
        /// Observers receive the input data before each forwarded message and the stripped result
        /// after it. ProcessMessage ignores their return values.
        /// </summary>
        public delegate int Callback(CallbackType type, JsonValue data);
        public enum CallbackType
        {
            BeforeProcessMessage,
            // before return from ProcessMessage()
            AfterProcessMessage
        }

        /// <summary>
        /// Native signature taking two zero-terminated UTF-8 strings and returning a buffer the
        /// library owns; that buffer must go back through CallFreeMessage.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate IntPtr CallProcessMessage(IntPtr msg, IntPtr msgData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void CallFreeMessage(IntPtr msgResult);

        /// <summary>
        /// Optional Initialize and Finalize exports; a library without Initialize is treated as
        /// initialized successfully.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int CallInitializeMessage();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int CallFinalizeMessage();

        /// <summary>
        /// A null callback clears all observers whatever bAdd says; otherwise bAdd adds to or
        /// removes from the multicast chain. Returns how many remain. Example: add A, add B gives
        /// 2; then remove A gives 1; removing while none are set leaves 0.
        /// </summary>
        public int UpdateCallback(Callback callback, bool bAdd = true)
        {
            int count = 0;
            lock (mLock)
            {
                if (null == callback)
                {
                    // clear all callbacks
                    if (null != mCallback)
                    {
                        mCallback = null;
                    }
                }
                else
                {
                    if (null == mCallback)
                    {
                        // add the first callback
                        if (bAdd)
                        {
                            mCallback = callback;
                        }
                    }
                    else
                    {
                        if (bAdd)
                        {
                            mCallback += callback;
                        }
                        else
                        {
                            mCallback -= callback;
                        }
                    }
                }

                if (null != mCallback)
                    count = mCallback.GetInvocationList().Length;
            }

            return count;
        }
        private int CallCallback(CallbackType type, JsonValue data)
        {
            Callback callBackFun = null;
            lock (mLock)
            {
                // The chain is copied under the lock and invoked outside it, so a callback that
                // blocks does not stall other threads updating callbacks. For a chain of several
                // callbacks, only the last one's return value comes back.
                callBackFun = mCallback;
            }
            if (null != callBackFun)
                return callBackFun(type, data);
            // With no callbacks set, this code is returned; ProcessMessage discards it.
            return (int)ReturnCode.ReturnCode_CoreAPIBreakingChange;
        }

        string mLibraryName;
        string mFuntionSuffixName;
        /// <summary>
        /// Folder of the currently loaded library file. LoadLibraryWithPath uses it to skip
        /// reloading when the same folder is requested again.
        /// </summary>
        string mLibraryFolderPath;

        CallProcessMessage mCallProcessMessage;
        CallFreeMessage mCallFreeMessage;

        Callback mCallback;

        /// <summary>
        /// Native module handle from LoadLibrary; IntPtr.Zero when nothing is held.
        /// </summary>
        IntPtr m_hModule;


        // record initialize return code
        int m_iInitReturnCode;

        /// <summary>
        /// When a sender is collected, this runs the Finalize export and frees the native module.
        /// It runs on the finalizer thread without taking the lock.
        /// </summary>
        ~LibraryMessageSender()
        {
            UnLoad();
        }

        public LibraryMessageSender(string libName = null, string functionSuffixName = null)
        {
            m_hModule = IntPtr.Zero;

            mLibraryName = libName;
            mFuntionSuffixName = functionSuffixName;

            mCallProcessMessage = null;


        }
        private string GetModuleName()
        {
            return mLibraryName;
        }


        /// <summary>
        /// Set <library path> to Load, Load path includes <fully qualifiled path>:<libname> or <folder path>
        /// If the <library path> is only a <folder path>, <libname> will be automatically detected
        /// </summary>
        /// <param name="inLibraryPath">Load path includes <fully qualifiled path>:<libname> or <folder path></param>
        /// <returns>return status code</returns>
        public static int SetLibraryPath(string inLibraryPath)
        {
            // The setting is static, so it changes the search folder for every sender. A path
            // naming an existing file is cut to its folder, so that file name is dropped and the
            // module name still comes from the constructor. Any other value is stored unchanged.
            LibraryPath.sLibraryPath = inLibraryPath;

            if (File.Exists(LibraryPath.sLibraryPath))
            {
                LibraryPath.sLibraryPath = CommonUtil.GetParentDirectory(inLibraryPath);
            }

            return (int)ReturnCode.ReturnCode_Success;
        }

        public virtual string GetCommonLibPath(string libName = null)
        {
            return AdpSDKFolder.GetADPSDKBinFolderPath(libName);
        }

        /// <summary>
        /// Check if the module is loaded or not
        /// </summary>
        /// <returns>true for loaded, otherwise false</returns>
        public bool IsLoaded()
        {
            // Counts as loaded only when a ProcessMessage delegate is bound; a module handle alone
            // does not.
            return (null != mCallProcessMessage);
        }

        string GetFuntionName(string inFuntionName)
        {
            string functionName = inFuntionName;
            // Example: "Initialize" with suffix "_AdpSDKCore" becomes "Initialize_AdpSDKCore";
            // without a suffix the plain export name is used.
            if (false == string.IsNullOrEmpty(mFuntionSuffixName))
            {
                functionName += mFuntionSuffixName;
            }
            return functionName;
        }

        /// <summary>
        /// Release all Locked resources
        /// </summary>
        public void UnLoad()
        {
            // Acts only when ProcessMessage was bound. The delegates are cleared, then the
            // optional Finalize export is called before FreeLibrary, while the library is still
            // mapped.
            if (IsLoaded())
            {
                mCallProcessMessage = null;
                mCallFreeMessage = null;
                if (m_hModule != IntPtr.Zero)
                {
                    // Get the function pointers to the entry points（called by dlsym under Mac and Linux）
                    IntPtr pFinalize = NativeMethods.GetProcAddress(m_hModule, GetFuntionName("Finalize"));
                    CallFinalizeMessage callFinalize = (IntPtr.Zero != pFinalize) ? System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pFinalize, typeof(CallFinalizeMessage)) as CallFinalizeMessage : null;
                    if (null != callFinalize)
                        callFinalize();

                    NativeMethods.FreeLibrary(m_hModule);
                }

                m_hModule = IntPtr.Zero;
                // Clearing the folder forces LoadLibraryWithPath to load again, even for the same
                // folder.
                mLibraryFolderPath = null;
            }

        }


        private bool LoadLibraryWithPath(string libFolderPath)
        {
            // A library already loaded from this same folder is kept; otherwise the current one is
            // unloaded before the search.
            if (string.IsNullOrEmpty(mLibraryFolderPath) || (false == mLibraryFolderPath.Equals(libFolderPath)))
            {
                UnLoad();

                List<string> lstDLLPath = new List<string>();

                string commonLibPath = this.GetCommonLibPath(GetModuleName());
                string localLibPath = System.IO.Path.Combine(libFolderPath, GetModuleName());
                // An absent file reads as version 0. Example: a shared copy at 6.3 with the local
                // copy missing or at 6.2 makes the shared copy the first candidate, but only if
                // its signature and chain check pass. The local copy follows it in the list when
                // the file exists.
                var uCommonLibPath = CommonUtil.GetFileVersion(commonLibPath);
                var uLocalLibPath = CommonUtil.GetFileVersion(localLibPath);
                //Verify certificate and check version
                if (uCommonLibPath > uLocalLibPath
                        && CommonUtil.VerifyCertificate(commonLibPath))
                {
                    lstDLLPath.Add(commonLibPath);
                }
                if (File.Exists(localLibPath))
                {
                    lstDLLPath.Add(localLibPath);
                }

                // Candidates are tried in list order; a zero handle from LoadLibrary moves on to
                // the next one.
                foreach (string pszLibraryPath in lstDLLPath)
                {

                    // in case there is already loaded library, unload it
                    UnLoad();

                    // Get a handle to the library
                    m_hModule = NativeMethods.LoadLibrary(pszLibraryPath);

                    if (IntPtr.Zero != m_hModule)
                    {

                        // Get the function pointers to the entry points（called by dlsym under Mac and Linux）
                        mCallProcessMessage = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(NativeMethods.GetProcAddress(m_hModule, GetFuntionName("ProcessMessage")), typeof(CallProcessMessage)) as CallProcessMessage;
                        mCallFreeMessage = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(NativeMethods.GetProcAddress(m_hModule, GetFuntionName("FreeMessage")), typeof(CallFreeMessage)) as CallFreeMessage;

                        if (IsLoaded())
                        {
                            // Records the folder of the file actually loaded, which is the shared
                            // bin folder when that copy won.
                            mLibraryFolderPath = CommonUtil.GetParentDirectory(pszLibraryPath);


                            // call the initialize function if exist
                            IntPtr pInitialize = NativeMethods.GetProcAddress(m_hModule, GetFuntionName("Initialize"));
                            CallInitializeMessage callInitialize = (IntPtr.Zero != pInitialize) ? System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pInitialize, typeof(CallInitializeMessage)) as CallInitializeMessage : null;
                            m_iInitReturnCode = (null != callInitialize) ? callInitialize() : (int)ReturnCode.ReturnCode_Success;

                            // check the status code
                            // 12 (ReturnCode_LibraryNotAvaliable) means the current library shouldn't be used
                            if ((int)ReturnCode.ReturnCode_LibraryNotAvaliable == m_iInitReturnCode)
                            {
                                UnLoad();
                                break;
                            }
                            else
                            {
                                // Any other Initialize code, including other failures, keeps the
                                // library loaded and lets subclasses bind extra exports.
                                OnLoadSuccess(m_hModule);
                                break;
                            }
                        }
                    }
                }
            }
            return IsLoaded();
        }
        /// <summary>
        /// Load the module if not loaded
        /// </summary>
        /// <returns>return status code</returns>
        protected int Load()
        {
            lock (mLock)
            {
                // The whole load sequence runs under the shared lock, so concurrent callers see
                // either a finished load or none.
                if (IsLoaded())
                    return (int)ReturnCode.ReturnCode_Success;

                // A disabling code stored by an earlier Initialize ends the attempt without
                // searching again.
                if (IsDisabled())
                    return m_iInitReturnCode;

                // try the lib load path specified in the lib load path firstly
                string libLoadFolder = LibraryPath.sLibraryPath;
                // An empty setting is not rooted, so it counts as relative; combined with a
                // folder, it gives that folder unchanged.
                bool bMightBeARelativePath = (false == Path.IsPathRooted(libLoadFolder));

                // check if the absolute folder path is specified.
                if (bMightBeARelativePath == false && Directory.Exists(libLoadFolder))
                {
                    LoadLibraryWithPath(libLoadFolder);
                }
                // otherwise check if the library is stored in the predifined folders
                var currentDllDir = CommonUtil.GetParentDirectory(CommonUtil.GetCurrentDllPath());
                var currentExeDir = CommonUtil.GetParentDirectory(CommonUtil.GetCurrentExePath());
                string[] ToCheckList = { currentDllDir, currentExeDir };
                //Load from the current addin folder and the current execution folder
                foreach (string path in ToCheckList)
                {
                    // Stops as soon as a library is loaded, including one loaded from the absolute
                    // folder above.
                    if (IsLoaded()) break;
                    //concatenate with relative path if needed.
                    libLoadFolder = path;
                    if (bMightBeARelativePath)
                    {
                        // Example: a relative setting "lib" makes the candidates <dll folder>\lib
                        // and then <exe folder>\lib.
                        libLoadFolder = System.IO.Path.Combine(libLoadFolder, LibraryPath.sLibraryPath);
                    }
                    LoadLibraryWithPath(libLoadFolder);
                }
                return IsLoaded() ? (int)ReturnCode.ReturnCode_Success : (int)ReturnCode.ReturnCode_LibraryNotLoaded;
            }
        }

        /// <summary>
        /// Hook that runs after Initialize on each successful load, with the module handle; the
        /// base does nothing.
        /// </summary>
        virtual protected void OnLoadSuccess(IntPtr hLibraryHandle)
        {
        }

        /// <param name="inMessage">API to call</param>
        /// <param name="inMessageData">data in JSON format</param>
        /// <returns>result in JSON format on success, otherwise null</returns>
        private string FnCallProcessMessage(string inMessage, string inMessageData)
        {
            string outResult = null;
            if (null != mCallProcessMessage)
            {
                // Both strings are copied into zero-terminated UTF-8 buffers that this method owns
                // and frees right after the native call returns.
                IntPtr outMessageUtf8 = CommonUtil.NativeUtf8FromString(inMessage);
                IntPtr outMessageDataUtf8 = CommonUtil.NativeUtf8FromString(inMessageData);

                IntPtr msgResult = mCallProcessMessage(outMessageUtf8, outMessageDataUtf8);

                Marshal.FreeHGlobal(outMessageUtf8);
                Marshal.FreeHGlobal(outMessageDataUtf8);

                // A zero pointer means no reply and yields null. Otherwise the reply is copied
                // into a managed string before the buffer goes back to the library through
                // FreeMessage, since the library allocated it.
                if (msgResult != IntPtr.Zero)
                {
                    outResult = CommonUtil.StringFromNativeUtf8(msgResult);

                    mCallFreeMessage(msgResult);
                }
            }

            return outResult;
        }

        public virtual int ProcessMessage(string inMessage, JsonValue inMessageData, out JsonValue outResult)
        {
            // If loading fails, the load code, such as LibraryNotLoaded or a disabling code, is
            // returned with a null result and no callbacks.
            int returnCode = Load();
            outResult = null;
            if (returnCode == (int)ReturnCode.ReturnCode_Success)
            {

                CallCallback(CallbackType.BeforeProcessMessage, inMessageData);

                string msgResult = null;
                {
                    msgResult = FnCallProcessMessage(inMessage, inMessageData.GetJsonString());
                }
                // A missing or empty reply is reported as FatalError with a null result.
                if (string.IsNullOrEmpty(msgResult))
                {
                    returnCode = (int)ReturnCode.ReturnCode_FatalError;
                }
                else
                {
                    outResult = JsonValue.FromJsonString(msgResult);

                    // check the returncode
                    if (outResult.ContainsKey("_returnCode"))
                    {
                        returnCode = (int)outResult["_returnCode"];
                        outResult.Remove("_returnCode");
                        CallCallback(CallbackType.AfterProcessMessage, outResult);
                    }
                    else
                    {
                        returnCode = (int)ReturnCode.ReturnCode_CoreAPIBreakingChange;
                    }
                }
            }

            return returnCode;
        }

        public int ProcessMessageWithArguments(string inMessage, out JsonValue outResult, params string[] args)
        {
            // generate a Json
            JsonValue inMessageData = new JsonValue();
            string key = null;

            // Arguments are read as key, value pairs, and a trailing key without a value is
            // dropped. Example: ("a","1","b") sends {"a":"1"}.
            foreach (string param in args)
            {
                if (key == null)
                    key = param;
                else
                {
                    // key/param both setup ready
                    inMessageData.Add(key, param);
                    key = null;
                }
            }

            return ProcessMessage(inMessage, inMessageData, out outResult);
        }

        /// <summary>
        /// Static, so a single lock guards loading and callback updates for the core, UI and
        /// Insight senders together.
        /// </summary>
        private static object mLock = new object();

        public static bool IsDisabled(int returnCode)
        {
            // These three codes mean the library cannot be used: unavailable, not loaded, or core
            // disabled.
            return ((int)ReturnCode.ReturnCode_LibraryNotAvaliable == returnCode)
                || ((int)ReturnCode.ReturnCode_LibraryNotLoaded == returnCode)
                || ((int)ReturnCode.ReturnCode_AdpSDKCore_Disabled == returnCode);
        }
        private bool IsDisabled()
        {
            return IsDisabled(m_iInitReturnCode);
        }
    }
}

namespace Autodesk.ADPDesktopSDK
{
    class LibraryMessageSenderADPSDKWrapper : LibraryMessageSender
    {
        public LibraryMessageSenderADPSDKWrapper(string libName = null, string functionSuffixName = null) : base(libName, functionSuffixName)
        {
        }

        /// <summary>
        /// Wrap the ProcessMessage to add wrapper function version before call the actual DLL
        /// </summary>
        public override int ProcessMessage(string inMessage, JsonValue inMessageData, out JsonValue outResult)
        {
            // The version field goes only into non-empty objects; an empty object or a list is
            // sent as is. The caller's JsonValue is changed in place.
            if (inMessageData.Count > 0
                && inMessageData.IsList() == false)
            {
                inMessageData["_sdk_api_version"] = string.Format("{0}.{1}.{2}.{3}", 6ul, 3ul, 14ul, 7ul);
            }
            return base.ProcessMessage(inMessage, inMessageData, out outResult);
        }

        //Telemetry:Mac 20201218: Telemetry functions are not required for mac
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int TrackAPIFunction(string session_id, ADPDesktopSDKAPI.TrackAPICallType callType, int nCalls, long duration, string api_name, string module_name, string pMoreDataJsonStr);

        /// <summary>
        /// Each telemetry delegate stays null when the loaded library lacks the matching export.
        /// </summary>
        TrackAPIFunction mTrackAPI = null;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int TrackMicroEventFunction(string session_id, string event_name, string module_name, int nCalls, string pMoreDataJsonStr);

        TrackMicroEventFunction mTrackMicroEvent = null;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int TrackEventDurationFunction(string session_id, string event_name, long duration, string module_name, string pMoreDataJsonStr);

        TrackEventDurationFunction mTrackEventDuration = null;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int AddMetricValueFunction(string session_id, string event_name, string module_name, string metric_name, int metric_value, ADPDesktopSDKAPI.AggregationType aggregation_type, string pMoreDataJsonStr);

        AddMetricValueFunction mAddMetricValue = null;



        /// <summary>
        /// Telemetry entry points are optional and resolved on each load; any missing one stays null and
        /// its method reports TelemetryNotAvaliable after a failed load.
        /// </summary>
        override protected void OnLoadSuccess(IntPtr hLibraryHandle)
        {
            if (IntPtr.Zero != hLibraryHandle)
            {
                // All four are reset first so that bindings from a previously loaded library never
                // outlive it.
                mTrackAPI = null;
                mTrackMicroEvent = null;
                mTrackEventDuration = null;
                mAddMetricValue = null;
                if (null == mTrackAPI)
                {
                    try
                    {
                        // These export names are fixed and skip the function-name suffix, so every
                        // wrapper, Insight included, looks up the same names. An exception while
                        // binding leaves the remaining delegates null.
                        IntPtr pMethod = NativeMethods.GetProcAddress(hLibraryHandle, "TrackAPI_AdpSDKCore");
                        if (IntPtr.Zero != pMethod)
                        {
                            mTrackAPI = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pMethod, typeof(TrackAPIFunction)) as TrackAPIFunction;
                        }

                        pMethod = NativeMethods.GetProcAddress(hLibraryHandle, "TrackMicroEvent_AdpSDKCore");
                        if (IntPtr.Zero != pMethod)
                        {
                            mTrackMicroEvent = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pMethod, typeof(TrackMicroEventFunction)) as TrackMicroEventFunction;
                        }

                        pMethod = NativeMethods.GetProcAddress(hLibraryHandle, "TrackEventDuration_AdpSDKCore");
                        if (IntPtr.Zero != pMethod)
                        {
                            mTrackEventDuration = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pMethod, typeof(TrackEventDurationFunction)) as TrackEventDurationFunction;
                        }

                        pMethod = NativeMethods.GetProcAddress(hLibraryHandle, "AddMetricValue_AdpSDKCore");
                        if (IntPtr.Zero != pMethod)
                        {
                            mAddMetricValue = System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pMethod, typeof(AddMetricValueFunction)) as AddMetricValueFunction;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Track a API call
        /// </summary>
        /// <param name="callType">API call type</param>
        /// <param name="nCalls">how many calls for this API type</param>
        /// <param name="duration">In Ms, calculate the total duration</param>
        /// <param name="api_name">api name includes major,minor,patch,e.g. "ADPDesktopSDK_6_1_0_JsonValue.IsEmpty"</param>
        /// <param name="module_name">module name, may filled with plugin name, e.g. Inventor</param>
        /// <param name="pMoreDataJsonStr">[Not used]JSON string include more parameters</param>
        /// <returns>return 0 on success, return none zero on failure</returns>
        public int TrackAPI(string session_id, ADPDesktopSDKAPI.TrackAPICallType callType, int nCalls = 1, long duration = 0, string api_name = null, string module_name = null, string pMoreDataJsonStr = null)
        {
            // When Load succeeds but the export is absent, Load's success code comes back
            // unchanged and nothing is recorded. When Load fails, TelemetryNotAvaliable replaces
            // the load code. Otherwise the export's own result is returned.
            int errorcode = this.Load();

            if (null != mTrackAPI && IsLoaded())
            {
                errorcode = mTrackAPI(session_id, callType, nCalls, duration, api_name, module_name, pMoreDataJsonStr);
            }
            else if (errorcode != (int)ReturnCode.ReturnCode_Success)
            {
                errorcode = (int)ReturnCode.ReturnCode_TelemetryNotAvaliable;
            }
            return errorcode;
        }

        /// <summary>
        /// Track a micro event
        /// </summary>
        /// <param name="event_name">event name, e.g. UI Opened or StartupNewDoc</param>
        /// <param name="module_name">module name, may filled with plugin name, e.g. Inventor</param>
        /// <param name="nCalls">how many calls for this micro</param>
        /// <param name="pMoreDataJsonStr">[Not used]JSON string include more parameters</param>
        /// <returns>return 0 on success, return none zero on failure</returns>
        public int TrackMicroEvent(string session_id, string event_name, string module_name = null, int nCalls = 1, string pMoreDataJsonStr = null)
        {
            // Same outcome rules as TrackAPI: the export's result when bound,
            // TelemetryNotAvaliable after a failed load, and the load's success code when the
            // library is loaded without the export.
            int errorcode = this.Load();

            if (null != mTrackMicroEvent && IsLoaded())
            {
                errorcode = mTrackMicroEvent(session_id, event_name, module_name, nCalls, pMoreDataJsonStr);
            }
            else if (errorcode != (int)ReturnCode.ReturnCode_Success)
            {
                errorcode = (int)ReturnCode.ReturnCode_TelemetryNotAvaliable;
            }
            return errorcode;
        }

        /// <summary>
        /// Track a event duration
        /// </summary>
        /// <param name="event_name">event name, e.g. UI Opened or StartupNewDoc</param>
        /// <param name="duration">In Ms, calculate the total duration for this event</param>
        /// <param name="module_name">module name, may filled with plugin name, e.g. Inventor</param>
        /// <param name="pMoreDataJsonStr">[Not used]JSON string include more parameters</param>
        /// <returns>return 0 on success, return none zero on failure</returns>
        public int TrackEventDuration(string session_id, string event_name, long duration, string module_name = null, string pMoreDataJsonStr = null)
        {
            // Same outcome rules as TrackAPI, applied to the event-duration export.
            int errorcode = this.Load();

            if (null != mTrackEventDuration && IsLoaded())
            {
                errorcode = mTrackEventDuration(session_id, event_name, duration, module_name, pMoreDataJsonStr);
            }
            else if (errorcode != (int)ReturnCode.ReturnCode_Success)
            {
                errorcode = (int)ReturnCode.ReturnCode_TelemetryNotAvaliable;
            }
            return errorcode;
        }

        /// <summary>
        /// Add a metric value
        /// </summary>
        /// <param name="event_name">event name, e.g. UI Opened or StartupNewDoc</param>
        /// <param name="module_name">module name, may filled with plugin name, e.g. Inventor</param>
        /// <param name="metric_name">metric name</param>
        public int AddMetricValue(string session_id, string event_name, string module_name, string metric_name, int metric_value, ADPDesktopSDKAPI.AggregationType aggregation_type = ADPDesktopSDKAPI.AggregationType.AggregationType_Sum, string pMoreDataJsonStr = null)
        {
            // Same outcome rules as TrackAPI; aggregation_type is passed through unchanged, Sum by
            // default.
            int errorcode = this.Load();

            if (null != mAddMetricValue && IsLoaded())
            {
                errorcode = mAddMetricValue(session_id, event_name, module_name, metric_name, metric_value, aggregation_type, pMoreDataJsonStr);
            }
            else if (errorcode != (int)ReturnCode.ReturnCode_Success)
            {
                errorcode = (int)ReturnCode.ReturnCode_TelemetryNotAvaliable;
            }
            return errorcode;
        }
    }
    class LibraryMessageSenderInsightWrapper : LibraryMessageSenderADPSDKWrapper
    {
        public LibraryMessageSenderInsightWrapper(string libName = null, string functionSuffixName = null) : base(libName, functionSuffixName)
        {
        }
        /// <summary>
        /// Different common lib for Insight
        /// </summary>
        public override string GetCommonLibPath(string libName = null)
        {
            // Only the shared install folder differs; candidate choice, the signing check and
            // loading are inherited.
            return AdpSDKFolder.GetInsightBinFolderPath(libName);
        }
    }

    /// <summary>
    /// Process-wide holder for the three senders; each is created on first request and kept from
    /// then on.
    /// </summary>
    sealed class LibraryMessageSenderInstance
    {
        /// <summary>
        /// volatile lets the double-checked creation in Instance publish a fully constructed object
        /// to other threads.
        /// </summary>
        static volatile LibraryMessageSenderInstance instance;
        static object syncRoot = new object();

        LibraryMessageSender coreSender;
        LibraryMessageSender uiSender;
        LibraryMessageSender insightSender;

        LibraryMessageSenderInstance() { }
        static LibraryMessageSenderInstance Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new LibraryMessageSenderInstance();
                    }
                }
                return instance;
            }
        }

        LibraryMessageSender GetMessageSender(bool bCore  = true)
        {
            // The field is read once without the lock, then again under it, so two threads cannot
            // both create a sender.
            LibraryMessageSender sender = bCore ? coreSender : uiSender;
            if (null == sender)
            {
                lock (syncRoot)
                {
                    sender = bCore ? coreSender : uiSender;
                    if (null == sender)
                    {
                        // Core and UI senders use the same wrapper with different library names
                        // and export suffixes. For example, the UI library's entry point is looked
                        // up as ProcessMessage_AdpSDKUI.
                        sender = new LibraryMessageSenderADPSDKWrapper(bCore ? "AdpSDKCore.dll" : "AdpSDKUI.dll", bCore ? "_AdpSDKCore" : "_AdpSDKUI");
                    }

                    if (bCore)
                        coreSender = sender;
                    else
                        uiSender = sender;
                }
            }
            return sender;
        }

        LibraryMessageSender GetInsightMessageSender()
        {
            if (null == insightSender)
            {
                lock (syncRoot)
                {
                    if (null == insightSender)
                    {
                        // The Insight sender uses its own wrapper, so its shared copy is looked
                        // for in the Insight install folder.
                        insightSender = new LibraryMessageSenderInsightWrapper("InsightCore.dll", "_InsightCore");
                    }
                }
            }
            return insightSender;
        }

        public static LibraryMessageSender GetLibraryMessageSender
        {
            get
            {
                // Getting a sender does not load its library; loading happens on the first message
                // or telemetry call.
                return (null != Instance) ? Instance.GetMessageSender() : null;
            }
        }


        public static LibraryMessageSender GetUILibraryMessageSender
        {
            get
            {
                return (null != Instance) ? Instance.GetMessageSender(false) : null;
            }
        }

        public static LibraryMessageSender GetInsightLibraryMessageSender
        {
            get
            {
                return (null != Instance) ? Instance.GetInsightMessageSender() : null;
            }
        }
    }

}
