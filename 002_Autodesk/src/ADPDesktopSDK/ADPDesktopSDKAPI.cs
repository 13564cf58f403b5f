/*
 * Exposes a static managed front end to native analytics libraries: a core library, a UI library
 * and an insight library, each reached through a LibraryMessageSender accessor. Almost every
 * method packs its arguments into a JsonValue, sends it as a named message, and hands back the
 * sender's integer code, sometimes reading fields such as session_id or panel_id from the reply.
 * Sessions come from Initialize and their IDs are threaded into later calls by the caller.
 * CallbackRegister lets native UI code call back into managed code: it passes hex-encoded GCHandle
 * and delegate pointers, and ProcessMessage_Callback and FreeMessage_Callback receive those calls.
 * The callback handles and delegates live in static fields shared by every session.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.InteropServices;
using System.Diagnostics.Contracts;
using System.Security.Cryptography;
using System.Text;
using static Autodesk.ADPDesktopSDK.CallbackInterface;
using System.ComponentModel;

namespace Autodesk.ADPDesktopSDK
{
    /// <summary>
    /// Static entry point for the SDK; it holds no instance state, and the only mutable state is
    /// the static callback bookkeeping below.
    /// </summary>
    public class ADPDesktopSDKAPI
    {
        #region Common Attributes
        // SDK use MAJOR.MINOR.PATCH.BUILD version number scheme
        public const UInt64 ADPSDK_MAJOR_VERSION = 6;
        /// <summary>
        /// Compared against a requested part in GetVersion when no module is named; with
        /// VersionType.All the four parts are combined by CommonUtil.GetVersionFromParts.
        /// </summary>
        public const UInt64 ADPSDK_MINOR_VERSION = 3;
        public const UInt64 ADPSDK_PATCH_VERSION = 14;
        public const UInt64 ADPSDK_BUILD_VERSION = 7;

        /// <summary>
        /// The int-returning methods below pass these codes through from the message senders; a few
        /// produce ADP_SDK_ERR_INVALID_MESSAGE, ADP_SDK_ERR_INVALID_ARGUMENTS or
        /// ADP_SDK_ERR_INTERNAL_ERROR themselves before any native call.
        /// </summary>
        public const int ADP_SDK_ERR_SUCCESS = 0; /**< The API call completed successfully. */
        public const int ADP_SDK_ERR_CANNOT_LOAD_LIB = 1; /**< The ADP SDK library hasnt been loaded, please run IsADPDisabled() API. */
        public const int ADP_SDK_ERR_INVALID_MESSAGE = 2; /**< The API is an invalid API. */
        public const int ADP_SDK_ERR_INVALID_ARGUMENTS = 3; /**< Invalid arguments were passed to the API. */
        public const int ADP_SDK_ERR_OPT_OUT = 4; /**< Trying set Invalid data, when user is opted out. ignore error and move on */
        public const int ADP_SDK_ERR_EMPTY_USER_INFO = 5; /**< The SetUserInformation API was not called before calling TrackEvent API. */
        public const int ADP_SDK_ERR_SETUSERINFORMATION = 6; /**< Invalid user data is passed. Handle error. */
        public const int ADP_SDK_ERR_INTERNAL_ERROR = 7; /**< Internal error occurred. */
        public const int ADP_SDK_ERR_NOT_SUPPORTED = 8;
        public const int ADP_SDK_ERR_NO_COLLECTION = 9; /**< The Collection is not enabled. */
        public const int ADP_SDK_ERR_NOT_READY = 10;
        public const int ADP_SDK_ERR_OPT_NULL = 11; /**< User has no choice. Some situations user may not be able to choose, And NULL may be passed as OptinMetric for SetOptedIn API*/
        public const int ADP_SDK_ERR_TRUSTED = 12; /**< When host developer core is not in trusted version list, the SDK doesn't allow the events to be sent*/
        #endregion //Common Attributes

        /// <summary>
        /// Maps a session ID to the last CallbackInterface registered for it; a second registration
        /// for the same ID overwrites the entry.
        /// </summary>
        private static Dictionary<string, CallbackInterface> mCallbackInterface;
        /// <summary>
        /// Holds the GCHandle whose pointer was sent to native code for each session, so the object
        /// stays reachable while native code may still send it back; the prior handle is looked up
        /// here before being replaced.
        /// </summary>
        private static Dictionary<string, GCHandle> mCallbackHandles;
        /// <summary>
        /// Kept in a static field so the delegate behind the function pointer given to native code
        /// is not collected while that pointer can still be called; created once and reused for
        /// every registration.
        /// </summary>
        private static DProcessMessage_Callback mProcessMessage_Callback;
        /// <summary>
        /// Same lifetime reason as the process-message delegate: native code calls this pointer to
        /// release the buffers that ProcessMessage_Callback allocates.
        /// </summary>
        private static DFreeMessage_Callback mFreeMessage_Callback;

        private delegate IntPtr DProcessMessage_Callback(string msg, string msgData);
        private delegate void DFreeMessage_Callback(IntPtr msgResult);

        /// <summary>
        /// Key under which opt-in preferences travel: IsOptedIn reads it from the reply and
        /// SetDADialogShown writes it into the request.
        /// </summary>
        private const string kAdpOptinPreferences = "preferences";

        public const string kAdpOptin = "optIn";
        public const string kLineageReferrerId = "REFERRER_ID";
        public const string kLineageReferrerName = "REFERRER_NAME";
        public const string kLineageReferrerSessionId = "REFERRER_SESSION_ID";
        public const string kLineageReferrerVersion = "REFERRER_VERSION";
        public const string kLineageReferrerType = "REFERRER_TYPE";

        /// <summary>
        /// Each accessor returns the shared sender for one native library: core for most calls, UI
        /// for dialogs and panels, and insight for the Insight Service region.
        /// </summary>
        internal static LibraryMessageSender GetLibraryMessageSender()            { return LibraryMessageSenderInstance.GetLibraryMessageSender; }
        internal static LibraryMessageSender GetUILibraryMessageSender()          { return LibraryMessageSenderInstance.GetUILibraryMessageSender; }
        internal static LibraryMessageSender GetInsightLibraryMessageSender()     { return LibraryMessageSenderInstance.GetInsightLibraryMessageSender; }

        /// <summary>
        /// Stores the path in a static holder and always returns 0; no library is loaded or checked
        /// here.
        /// </summary>
        public static int SetLibraryPath(String inLibraryPath)
        {
            LibraryPath.sLibraryPath = inLibraryPath;
            return 0;
        }

        /// <summary>
        /// sessionID stays null unless the core library returns success, in which case it is taken
        /// from the reply's "session_id" field.
        /// </summary>
        public static int Initialize(Facets.Product product, out string sessionID)
        {
            JsonValue jsonParam = product.Build();
            sessionID = null;
            JsonValue resultJson = null;
            int retVal = GetLibraryMessageSender().ProcessMessage("Initialize", jsonParam, out resultJson);
            if (retVal == ADP_SDK_ERR_SUCCESS)
            {
                sessionID = resultJson["session_id"];
            }
            return retVal;
        }

        /// <summary>
        /// Routes a message name of the form "Module.Message" to one of the three libraries.
        /// Example: "AdpSDKUI.Foo" sends "Foo" to the UI library; "Foo" with no dot goes to
        /// AdpSDKCore unchanged; "A.B.C" splits at the first dot into module "A" and message "B.C",
        /// and since "A" matches no module the result is ADP_SDK_ERR_INVALID_MESSAGE with no native
        /// call.
        /// </summary>
        public static int InternalProcessMessage(string inMessageName, ref JsonValue inOutParam)
        {
            string messageName = inMessageName;
            string moduleName = "AdpSDKCore";

            // Only the first dot splits the name, so any further dots stay part of the message
            // name sent to the library.
            int indexOf = messageName.IndexOf('.');
            if (indexOf != -1)
            {
                moduleName = messageName.Substring(0, indexOf);
                messageName = messageName.Substring(indexOf + 1);
            }

            if (moduleName == "AdpSDKCore")
            {
                // The reply replaces inOutParam, so the caller receives it.
                return (GetLibraryMessageSender().ProcessMessage(messageName, inOutParam, out inOutParam));
            }
            else if (moduleName == "AdpSDKUI")
            {
                // Same reply-replaces-parameter behaviour as the core branch, directed at the UI
                // library.
                return (GetUILibraryMessageSender().ProcessMessage(messageName, inOutParam, out inOutParam));
            }
            else if (moduleName == "InsightCore")
            {
                // Same pattern for the insight library.
                return (GetInsightLibraryMessageSender().ProcessMessage(messageName, inOutParam, out inOutParam));
            }
            else
                return ADP_SDK_ERR_INVALID_MESSAGE;
        }

        /// <summary>
        /// Builds the event from the core facet, adds the session and optional extra data, and
        /// sends "TrackEvent" to the core library.
        /// </summary>
        public static int TrackEvent(string inSessionID, Facets.Core coreFacet, JsonValue moreDataJson = null)
        {
            JsonValue paramJson = coreFacet.Build();

            // A facet that builds to no fields is rejected with ADP_SDK_ERR_INVALID_ARGUMENTS
            // before session_id is added, so nothing is sent.
            if (paramJson.Count == 0)
                return ADP_SDK_ERR_INVALID_ARGUMENTS;

            paramJson.Add("session_id", inSessionID);

            // Extra data is attached under "_moreData" only when it is non-null and has at least
            // one entry.
            if (moreDataJson != null && moreDataJson.Count > 0)
                paramJson["_moreData"] = moreDataJson;

            return GetLibraryMessageSender().ProcessMessage("TrackEvent", paramJson, out paramJson);
        }

        /// <summary>
        /// Asks the core library whether collection is enabled for one facet field, sending the
        /// field and its value inside "_moreData" next to session_id.
        /// </summary>
        public static int IsCollectionEnabled(string session_id, string facetFieldName, string facetFieldValue, JsonValue moreData = null)
        {
            JsonValue paramJson = JsonValue.Clone(null);

            // Caller-supplied extras go in first, so the facet field written below ends up in the
            // same "_moreData" object as those extras.
            if (moreData != null && moreData.Count > 0)
                paramJson["_moreData"] = moreData;
            paramJson["session_id"] = session_id;
            JsonValue moreDataObj = paramJson.GetObject<JsonValue>("_moreData", true);
            // A facet field name that already exists in the extras is overwritten by
            // facetFieldValue.
            moreDataObj[facetFieldName] = facetFieldValue;

            return GetLibraryMessageSender().ProcessMessage("IsCollectionEnabled", paramJson, out paramJson);
        }

        /// <summary>
        /// Sends the session ID as a key/value pair argument; the reply is not used.
        /// </summary>
        public static int UnInitialize(string session_id)
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessageWithArguments("UnInitialize", out resultJson, new string[] { "session_id", session_id });
        }

        // Function set from C++ DLL will channel here
        private static IntPtr ProcessMessage_Callback(string msg, string msgData)
        {
            // Native code reaches this through the pointer registered in CallbackRegister, passing
            // a message name and a JSON string. The GCHandle pointer comes back in "_callback" as
            // the hex text produced by ToString("X") at registration, so it is parsed base 16.
            string messageStr = msg;
            JsonValue messageData = JsonValue.FromJsonString(msgData);

            // Converting the parsed value back to a GCHandle gives the registered
            // CallbackInterface without a dictionary lookup, and works only while that handle is
            // still allocated.
            GCHandle gch = GCHandle.FromIntPtr((IntPtr)Convert.ToInt64(messageData["_callback"].ToString(), 16));
            CallbackInterface callbackInterface = gch.Target as CallbackInterface;
            // Returning IntPtr.Zero here means no buffer was allocated, and FreeMessage_Callback
            // skips zero pointers.
            if (callbackInterface == null)
            {
                return IntPtr.Zero;
            }

            // Starts as ADP_SDK_ERR_INVALID_MESSAGE (2), so any message name other than
            // "HandleMessageFromUI" replies with that code and an otherwise empty object.
            int returnCode = ADP_SDK_ERR_INVALID_MESSAGE;
            JsonValue messageResult = null;
            if ("HandleMessageFromUI" == messageStr)
            {
                // "_arg" carries panel_id and the nested "args" object; "_msg" carries the UI
                // message name given to the handler.
                JsonValue msgArgs = JsonValue.FromObject(messageData["_arg"]);
                returnCode = callbackInterface.HandleMessageFromUI(msgArgs["panel_id"], messageData["_msg"], JsonValue.FromObject(msgArgs["args"]), out messageResult);
            }

            // Makes sure there is always an object to attach "_returnCode" to, even when the
            // handler left its out value null.
            if (messageResult == null)
            {
                messageResult = new JsonValue();
            }

            messageResult["_returnCode"] = returnCode;
            string messageToManaged = messageResult.ToString();
            // The trailing "\0" lets native code read the buffer as a null-terminated C string.
            // Length is counted in UTF-8 bytes, not characters: a 5-character ASCII reply needs 6
            // bytes, while each character such as "é" adds 2.
            byte[] encodeBytes = System.Text.Encoding.UTF8.GetBytes(messageToManaged + "\0");
            // The unmanaged buffer belongs to the native caller after return and must be released
            // through FreeMessage_Callback, which uses the matching FreeHGlobal.
            IntPtr managedMessagePtr = Marshal.AllocHGlobal(encodeBytes.Length);
            Marshal.Copy(encodeBytes, 0, managedMessagePtr, encodeBytes.Length);

            return managedMessagePtr;
        }

        /// <summary>
        /// Native code calls this through the registered pointer to release a buffer returned by
        /// ProcessMessage_Callback.
        /// </summary>
        private static void FreeMessage_Callback(IntPtr msgResult)
        {
            if (msgResult != IntPtr.Zero)
            {
                // result from managed
                Marshal.FreeHGlobal(msgResult);
            }
        }

        /// <summary>
        /// Registers a managed handler for UI messages of one session by sending the UI library a
        /// GCHandle pointer and two function pointers, all as hex strings. With a null interface
        /// only session_id is sent; no handle or delegate is created and the static dictionaries
        /// are left as they are.
        /// </summary>
        public static int CallbackRegister(string sessionId, CallbackInterface callbackInterface)
        {
            JsonValue jsonValue = new JsonValue();
            GCHandle previousHandle = default(GCHandle);

            jsonValue["session_id"] = sessionId;

            if (callbackInterface != null)
            {
                if (mCallbackInterface == null)
                {
                    mCallbackInterface = new Dictionary<string, CallbackInterface>();
                }

                // Registering again for the same session replaces the dictionary entry, and the
                // handle made for the previous object is released once the new one is registered.
                mCallbackInterface[sessionId] = callbackInterface;

                // create an instance of C# class, pass to c++ and c++ will channel back the instance as context
                GCHandle gch = GCHandle.Alloc(callbackInterface, GCHandleType.Normal);
                // The handle's pointer value is what comes back later in "_callback" for
                // ProcessMessage_Callback to resolve.
                IntPtr gchPtr = GCHandle.ToIntPtr(gch);
                jsonValue["callback"] = gchPtr.ToString("X");
                if (mCallbackHandles == null)
                {
                    mCallbackHandles = new Dictionary<string, GCHandle>();
                }
                // When the session has no earlier handle, TryGetValue leaves previousHandle as
                // default, whose IsAllocated is false, so nothing is freed below.
                mCallbackHandles.TryGetValue(sessionId, out previousHandle);
                mCallbackHandles[sessionId] = gch;

                // create delegate
                if (mProcessMessage_Callback == null)
                {
                    mProcessMessage_Callback = new DProcessMessage_Callback(ProcessMessage_Callback);
                }

                // Both native entry points are taken from the static delegates, so every session
                // receives the same function pointers and is told apart only by its GCHandle.
                IntPtr ProcessMessagePtrToManaged = Marshal.GetFunctionPointerForDelegate(mProcessMessage_Callback);
                jsonValue["ProcessMessage"] = ProcessMessagePtrToManaged.ToString("X");

                // create delegate
                if (mFreeMessage_Callback == null)
                {
                    mFreeMessage_Callback= new DFreeMessage_Callback(FreeMessage_Callback);
                }

                ProcessMessagePtrToManaged = Marshal.GetFunctionPointerForDelegate(mFreeMessage_Callback);
                jsonValue["FreeMessage"] = ProcessMessagePtrToManaged.ToString("X");
            }

            // The reply body is discarded; only the return code matters here.
            int retVal = GetUILibraryMessageSender().ProcessMessage("CallbackRegister", jsonValue, out _);
            // The replaced handle is freed only when the UI library accepts the new registration;
            // on any other return code it is not freed here.
            if (retVal == ADP_SDK_ERR_SUCCESS && previousHandle.IsAllocated)
            {
                previousHandle.Free();
            }
            return retVal;
        }

        /// <summary>
        /// The Description text, not the numeric value, is what UpdateLiFlow sends:
        /// ADP_SDK_LIC_FLOW_END becomes "flow_end".
        /// </summary>
        public enum LiFlowType
        {
            [Description("flow_start")] ADP_SDK_LIC_FLOW_START = 0,
            [Description("flow_end")] ADP_SDK_LIC_FLOW_END,
            [Description("not_required")] ADP_SDK_LIC_NOT_REQUIRED,
        }

        public static int UpdateLiFlow(LiFlowType updateType, JsonValue inMoreData = null)
        {
            // Any caller data is cloned as the base, and "_type" is set on the clone, overwriting
            // a "_type" key the caller may have supplied.
            JsonValue jsonValue = JsonValue.Clone(inMoreData);

            jsonValue["_type"] = CommonUtil.GetEnumDescription(updateType);
            return GetLibraryMessageSender().ProcessMessage("UpdateLiFlow", jsonValue, out jsonValue);
        }

        /// <summary>
        /// Sent as the Description string by UpdateLiData; for example ADP_SDK_LIC_MODAL_START
        /// becomes "modal_start".
        /// </summary>
        public enum LiUpdateType
        {
            [Description("auth_call")] ADP_SDK_LIC_AUTH_CALL = 0,
            [Description("modal_start")] ADP_SDK_LIC_MODAL_START,
            [Description("modal_end")] ADP_SDK_LIC_MODAL_END,
            [Description("data")] ADP_SDK_LIC_DATA,
        }

        public static int UpdateLiData(LiUpdateType updateType, JsonValue inMoreData = null)
        {
            JsonValue jsonValue = JsonValue.Clone(inMoreData);

            jsonValue["_type"] = CommonUtil.GetEnumDescription(updateType);
            return GetLibraryMessageSender().ProcessMessage("UpdateLiData", jsonValue, out jsonValue);
        }

        /// <summary>
        /// The timeout is sent as a 64-bit number in seconds under "CloseTimeoutOnProductClose".
        /// </summary>
        public static int SetCloseTimeoutOnProductClose(Int64 nTimeOutInSec)
        {
            JsonValue jsonValue = JsonValue.Clone(null);

            jsonValue["CloseTimeoutOnProductClose"] = nTimeOutInSec;
            return GetLibraryMessageSender().ProcessMessage("SetCloseTimeoutOnProductClose", jsonValue, out jsonValue);
        }

        /// <summary>
        /// When the core library is not loaded this returns success without calling into it, so a
        /// flush before initialization is not reported as an error.
        /// </summary>
        public static int FlushEvent()
        {
            if (GetLibraryMessageSender().IsLoaded())
            {
                JsonValue resultJson;
                return GetLibraryMessageSender().ProcessMessageWithArguments("FlushEvent", out resultJson);
            }

            return ADP_SDK_ERR_SUCCESS;
        }

        // WARNING : potential crash on exit the process - don't use it, unless absolutely necessary
        public static void OnShutdown()
        {
            // Unloads the UI library first, then core, then insight; after this any call through
            // these senders works on unloaded libraries.
            GetUILibraryMessageSender().UnLoad();
            GetLibraryMessageSender().UnLoad();
            GetInsightLibraryMessageSender().UnLoad();
        }

        /// <summary>
        /// Value overload: the updated preference written back by the ref overload is discarded.
        /// </summary>
        public static int IsOptedIn(JsonValue optInMetric)
        {
            return IsOptedIn(ref optInMetric);
        }

        /// <summary>
        /// Three input cases: a C# null sends an empty object and nothing is written back; a JSON
        /// null is replaced by true before sending; any other value is sent as is. In the last two
        /// cases optInMetric is overwritten with the reply's "preferences" object.
        /// </summary>
        public static int IsOptedIn(ref JsonValue optInMetric)
        {
            if (optInMetric != null && optInMetric.IsNull)
                optInMetric = (JsonValue)true;

            JsonValue resultJson;
            JsonValue args = optInMetric ?? new JsonValue();
            var enabled = GetLibraryMessageSender().ProcessMessage("IsOptedIn", args, out resultJson);

            // Only a non-null metric receives the preference from the reply, so callers that
            // passed null keep null.
            if (optInMetric != null)
            {
                // pass back the actual preference used
                optInMetric = (JsonValue)resultJson.GetObjectForKey<JsonValue>(kAdpOptinPreferences);
            }

            return enabled;
        }

        /// <summary>
        /// Wraps the metric in a new JsonValue; the message always carries either the metric's own
        /// entries or the "OptIN" key.
        /// </summary>
        public static int SetOptedIn(JsonValue optInMetric)
        {
            JsonValue optinMetricJson = new JsonValue(optInMetric);

            // When the wrapped value reports zero entries, the original metric is placed under
            // "OptIN" so the library still receives it.
            if (optinMetricJson.Count == 0)
            {
                optinMetricJson["OptIN"] = optInMetric;
            }

            return GetLibraryMessageSender().ProcessMessage("SetOptedIn", optinMetricJson, out optinMetricJson);
        }

        public static int IsDialogShown()
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessageWithArguments("IsDADialogShown", out resultJson);
        }

        /// <summary>
        /// "DialogShown" is always sent; the opt-in preferences are added under "preferences" only
        /// when a metric is given.
        /// </summary>
        public static int SetDADialogShown(bool bDADialogShown, JsonValue optInMetric)
        {
            JsonValue JsonValue = new JsonValue();

            JsonValue["DialogShown"] = bDADialogShown;

            if(optInMetric != null)
                JsonValue[kAdpOptinPreferences] = optInMetric;

            return GetLibraryMessageSender().ProcessMessage("SetDADialogShown", JsonValue, out JsonValue);
        }

        /// <summary>
        /// The caller's JSON is sent unchanged as the message parameter and the reply is not
        /// returned.
        /// </summary>
        public static int SyncUserConsent(JsonValue userData)
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessage("SyncUserConsent", userData, out resultJson);
        }

        public static int IsDialogStringsAvailable(string inLocale)
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessageWithArguments("IsDialogStringsAvailable", out resultJson, new string[] { "locale", inLocale });
        }

        /// <summary>
        /// The locale is the only argument; the dialog strings are the raw reply object, handed
        /// back through the out parameter whatever the return code.
        /// </summary>
        public static int GetDADialogStrings(string inLocale, out JsonValue outDialogStrings)
        {
            return GetLibraryMessageSender().ProcessMessageWithArguments("GetDADialogStrings", out outDialogStrings, new string[] { "locale", inLocale });
        }

        public static int SetInstallerMode()
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessageWithArguments("SetInstallerMode", out resultJson);
        }

        /// <summary>
        /// An empty string is returned when the reply is null; otherwise "deviceID" is read from it
        /// even when the return code is not success.
        /// </summary>
        public static int GetDeviceID(out string outDeviceID)
        {
            JsonValue outJson;
            int returnValue = GetLibraryMessageSender().ProcessMessageWithArguments("GetDeviceID", out outJson);
            outDeviceID = outJson != null ? outJson["deviceID"] : "";
            return returnValue;
        }

        /// <summary>
        /// Same reply handling as GetDeviceID, using the "GetCERDeviceID" message.
        /// </summary>
        public static int GetCERDeviceID(out string outDeviceID)
        {
            JsonValue outJson;
            int returnValue = GetLibraryMessageSender().ProcessMessageWithArguments("GetCERDeviceID", out outJson);
            outDeviceID = outJson != null ? outJson["deviceID"] : "";
            return returnValue;
        }

        /// <summary>
        /// Copies the bytes to unmanaged memory and sends the library their size and address. A
        /// null array gives size 0. The address is written as "0X" plus at least eight uppercase
        /// hex digits, so 0x1A2B becomes "0X00001A2B"; X8 is a minimum width, so longer 64-bit
        /// addresses are written in full.
        /// </summary>
        public static int GetSHA256Hash(byte[] inputData, out string outSha256)
        {
            JsonValue inputJson = new JsonValue();
            inputJson["size"] = inputData == null ? 0 : inputData.Length;
            IntPtr dataPointer = CommonUtil.UnmanagedPtrFromBytes(inputData);
            inputJson["data"] = string.Format("0X{0:X8}", dataPointer.ToInt64());
            // The reply replaces inputJson, so the hash is read from the reply's "sha256" field,
            // or is empty when there is no reply.
            int returnValue = GetLibraryMessageSender().ProcessMessage("GetSHA256Hash", inputJson, out inputJson);
            outSha256 = inputJson != null ? inputJson["sha256"] : "";
            // The unmanaged copy is released after the call whatever the return code, so the
            // library must not keep the pointer.
            CommonUtil.FreeUnmanagedPtr(dataPointer);

            return returnValue;
        }

        public static string GetSHA256Hash(string inString)
        {
            string output;
            // The return code is dropped; the caller gets whatever hash string the byte overload
            // produced, empty when there was no reply.
            GetSHA256Hash(CommonUtil.ByteFromString(inString), out output);
            return output;
        }
        
        /// <summary>
        /// Converts the return code to a bool: true only for 0 (ADP_SDK_ERR_SUCCESS), so every
        /// failure code reads as false.
        /// </summary>
        public static bool SetHostProduct(string session_id)
        {
            JsonValue resultJson;

            int retVal = GetLibraryMessageSender().ProcessMessageWithArguments("SetHostProduct", out resultJson, new string[] { "session_id", session_id });


            return retVal == 0;
        }

        /// <summary>
        /// All arguments travel as alternating key/value strings, with numbers turned to text
        /// (crashCount 3 becomes "3"); userGUID may be passed as null.
        /// </summary>
        public static int OnCrash(string session_id, uint crashCount = 0, Int64 uptime = 0, Int64 calUptime = 0, string userGUID = null)
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessageWithArguments("OnCrash", out resultJson, new string[] { "session_id", session_id,"_crashCount",crashCount.ToString(),"_uptime",uptime.ToString(),"_calUptime",calUptime.ToString(), "_userGUID",userGUID });
        }

        public static int SetUserInformation(Facets.User inUserData)
        {
            JsonValue resultJson;
            return GetLibraryMessageSender().ProcessMessage("SetUserInformation", inUserData.Build(), out resultJson);
        }

        /// <summary>
        /// session_id is added after the facet is built, so it overrides any session_id the facet
        /// produced.
        /// </summary>
        public static int SetGroupInformation(string session_id, Facets.User inGroupData)
        {
            JsonValue resultJson;
            JsonValue paramJson = inGroupData.Build();
            paramJson["session_id"] = session_id;
            return GetLibraryMessageSender().ProcessMessage("SetGroupInformation", paramJson, out resultJson);
        }

        /// <summary>
        /// The lineage data is built from a Product facet, and session_id is added afterwards in
        /// the same way as for group information.
        /// </summary>
        public static int SetLineageInformation(string session_id, Facets.Product inLineageData)
        {
            JsonValue resultJson;
            JsonValue paramJson = inLineageData.Build();
            paramJson["session_id"] = session_id;
            return GetLibraryMessageSender().ProcessMessage("SetLineageInformation", paramJson, out resultJson);
        }

        /// <summary>
        /// Sent to the UI library; the window handle is included as a 64-bit number only when one
        /// is given.
        /// </summary>
        public static int DisplayDADialog(string inLocale, bool isActiveNotification = false, IntPtr? mainWindow = null)
        {
            JsonValue jsonValue = new JsonValue();
            jsonValue["locale"] = inLocale;
            jsonValue["isActiveNotification"] = isActiveNotification;
            if (mainWindow != null)
            {
                jsonValue["mainWindow"] = (Int64)mainWindow;
            }

            return GetUILibraryMessageSender().ProcessMessage("DisplayDADialog", jsonValue, out _);
        }

        /// <summary>
        /// The freshly created object is replaced by data, so "parentWindow" is written into the
        /// caller's data object before it is sent.
        /// </summary>
        public static int DisplayWebDialog(JsonValue data, IntPtr? parentWindowP = null)
        {
            JsonValue jsonValue = new JsonValue();
            jsonValue = data;

            if (parentWindowP != null)
            {
                jsonValue["parentWindow"] = (Int64)parentWindowP;
            }

            return GetUILibraryMessageSender().ProcessMessage("DisplayWebDialog", jsonValue, out _);
        }

        /// <summary>
        /// Every panel operation becomes a "Panel" message to the UI library, with the operation
        /// name in "_action". inParam must be non-null, because it is written into before the call.
        /// </summary>
        public static int PanelAction(string action, JsonValue inParam, out JsonValue outValue)
        {
            inParam["_action"] = action;
            return GetUILibraryMessageSender().ProcessMessage("Panel", inParam, out outValue);
        }

        /// <summary>
        /// Adds the panel ID to the caller's parameter object, then forwards to the overload that
        /// sets "_action".
        /// </summary>
        public static int PanelAction(string action, string panel_id, JsonValue inParam, out JsonValue outValue)
        {
            inParam["panel_id"] = panel_id;
            return PanelAction(action, inParam, out outValue);
        }

        /// <summary>
        /// outURL stays empty unless the action succeeds, and only then is "assistantURL" read from
        /// the reply.
        /// </summary>
        public static int GetAssistantURL(out string outURL, JsonValue optionalParameters = null)
        {
            outURL = "";
            JsonValue outputMessage;

            JsonValue jsonValue = optionalParameters != null ? optionalParameters : new JsonValue();
            int retVal = PanelAction("GetAssistantURL", jsonValue, out outputMessage);
            if (retVal == ADP_SDK_ERR_SUCCESS)
            {
                outURL = outputMessage["assistantURL"];
            }
            return retVal;
        }

        /// <summary>
        /// The message name goes under "_msg", and the parameters under "_arg" only when inParam is
        /// not JSON null; inParam itself must be non-null for the IsNull check.
        /// </summary>
        public static int SendMessageToUI(string panelID, string message, JsonValue inParam, out JsonValue outValue)
        {
            JsonValue jsonValue = JsonValue.Clone(null);
            jsonValue["_msg"] = message;
            if (!inParam.IsNull)
                jsonValue["_arg"] = inParam;
            return PanelAction("SendMessageToUI", panelID, jsonValue, out outValue);
        }

        /// <summary>
        /// UpdateMCPServer sends the Description text as "_action"; for example UpdateType_Add
        /// becomes "add".
        /// </summary>
        public enum UpdateType
        {
            [Description("replace")] UpdateType_Replace = 0,
            [Description("add")] UpdateType_Add = 1,
            [Description("remove")] UpdateType_Remove = 2
        }

        public static int UpdateMCPServer(JsonValue inParam, UpdateType updateType = UpdateType.UpdateType_Replace)
        {
            // A non-null inParam is used directly, so "_action" is written into the caller's
            // object.
            JsonValue jsonValue = inParam != null ? inParam : new JsonValue();

            jsonValue["_action"] = CommonUtil.GetEnumDescription(updateType);

            return GetUILibraryMessageSender().ProcessMessage("UpdateMCPServer", jsonValue, out _);
        }

        /// <summary>
        /// outPanelID is empty unless creation succeeds; on success it is read from the reply's
        /// "panel_id", which the other Panel methods then take.
        /// </summary>
        public static int PanelCreateAssistant(out String outPanelID, JsonValue optionalParameters, IntPtr? mainWindow = null)
        {
            outPanelID = string.Empty;
            JsonValue jsonValue = optionalParameters ?? new JsonValue();
            
            if (mainWindow != null)
                jsonValue["mainWindow"] = (Int64)mainWindow;

            int retVal = PanelAction("CreateAssistant", jsonValue, out JsonValue outputMessage);
            if (retVal == ADP_SDK_ERR_SUCCESS)
            {
                outPanelID = outputMessage["panel_id"];
            }
            return retVal;
        }

        public static int PanelShow(String panelID, bool bShow = true)
        {
            JsonValue jsonValue = new JsonValue();
            // The flag is sent inverted: PanelShow(id, false) sends "hide": true.
            jsonValue["hide"] = !bShow;
            return PanelAction("Show", panelID, jsonValue, out _);
        }

        /// <summary>
        /// The reply body is discarded, so the answer reaches the caller only through the return
        /// code.
        /// </summary>
        public static int PanelIsVisible(String panelID)
        {
            JsonValue jsonValue = new JsonValue();
            return PanelAction("IsVisible", panelID, jsonValue, out _);
        }

        /// <summary>
        /// All four coordinates are always sent; any left at the default go out as -1.
        /// </summary>
        public static int PanelSetPosition(String panelID, int newLeft = -1, int newTop = -1, int newWidth = -1, int newHeight = -1, JsonValue optionalParameters = null)
        {
            JsonValue jsonValue = optionalParameters ?? new JsonValue();
            jsonValue["left"] = newLeft;
            jsonValue["top"] = newTop;
            jsonValue["width"] = newWidth;
            jsonValue["height"] = newHeight;

            return PanelAction("SetPosition", panelID, jsonValue, out _);
        }

        /// <summary>
        /// Each output falls back to -1 when its key is missing from the reply, and the outputs are
        /// filled from the reply even when retVal reports failure.
        /// </summary>
        public static int PanelGetPosition(String panelID, out int left, out int top, out int width, out int height, JsonValue optionalParameters = null)
        {
            JsonValue inputMessage = optionalParameters != null ? optionalParameters : new JsonValue();
            int retVal = PanelAction("GetPosition", panelID, inputMessage, out JsonValue outputMessage);

            left = outputMessage.ContainsKey("left") ? outputMessage["left"] : -1;
            top = outputMessage.ContainsKey("top") ? outputMessage["top"] : -1;
            width = outputMessage.ContainsKey("width") ? outputMessage["width"] : -1;
            height = outputMessage.ContainsKey("height") ? outputMessage["height"] : -1;

            return retVal;
        }

        public static int PanelDestroy(String panelID)
        {
            JsonValue jsonValue = new JsonValue();
            return PanelAction("Destroy", panelID, jsonValue, out _);
        }

        /// <summary>
        /// The theme's color and density are sent as their enum member names via ToString.
        /// </summary>
        public static int PanelSetTheme(String panelID, CallbackInterface.Theme theme, JsonValue optionalParameters = null)
        {
            JsonValue jsonValue = optionalParameters ?? new JsonValue();
            jsonValue["color"] = theme.Color.ToString();
            jsonValue["density"] = theme.Density.ToString();

            return PanelAction("SetTheme", panelID, jsonValue, out _);
        }

        /// <summary>
        /// The caller's parameters are wrapped in a new JsonValue, and session_id is added before
        /// sending "ShowMessage" to the core library.
        /// </summary>
        public static int ShowMessage(string session_id, JsonValue inParam)
        {
            JsonValue jsonValue = new JsonValue(inParam);
            jsonValue["session_id"] = session_id;
            return GetLibraryMessageSender().ProcessMessage("ShowMessage", jsonValue, out jsonValue);
        }

        public enum HeartBeatType
        {
            [Description("machine")] machine = 0,
            [Description("user")] user = 1
        }

        /// <summary>
        /// The heartbeat type goes as its Description text, "machine" or "user", next to the
        /// session ID.
        /// </summary>
        public static int HeartBeat(string session_id, HeartBeatType hbtype)
        {
            return GetLibraryMessageSender().ProcessMessageWithArguments("HeartBeat", out _, new string[] { "session_id", session_id , 
                "_type", CommonUtil.GetEnumDescription(hbtype) });
        }

        public enum TrackAPICallType
        {
            [Description("unknown")] TrackAPICallType_Unknown = 0,
            [Description("external")] TrackAPICallType_IsExternal = 1,
            [Description("internal")] TrackAPICallType_IsInternal = 2,
};
        /// <summary>
        /// This method and the three below skip JSON messages and call typed methods on the core
        /// sender, so they need that sender to be a LibraryMessageSenderADPSDKWrapper; otherwise
        /// they return ADP_SDK_ERR_INTERNAL_ERROR (7). Extra data is passed as a JSON string, or
        /// null when absent.
        /// </summary>
        public static int TrackAPI(string session_id, TrackAPICallType callType, int nCalls = 1, Int64 duration = 0, string api_name = null, string module_name = null, JsonValue moreData = null)
        {
            var wrapper = (GetLibraryMessageSender() as LibraryMessageSenderADPSDKWrapper);
            return wrapper == null ? ADP_SDK_ERR_INTERNAL_ERROR :
                wrapper.TrackAPI(session_id, callType, nCalls, duration, api_name, module_name, moreData?.GetJsonString());
        }

        /// <summary>
        /// Same wrapper requirement and extra-data handling as TrackAPI; nCalls defaults to one
        /// call.
        /// </summary>
        public static int TrackMicroEvent(string session_id, string event_name, string module_name = null, int nCalls = 1, JsonValue moreData = null)
        {
            var wrapper = (GetLibraryMessageSender() as LibraryMessageSenderADPSDKWrapper);
            return wrapper == null ? ADP_SDK_ERR_INTERNAL_ERROR :
                wrapper.TrackMicroEvent(session_id, event_name, module_name, nCalls, moreData?.GetJsonString());
        }

        /// <summary>
        /// Same wrapper requirement as TrackAPI; the duration is passed through as a 64-bit value.
        /// </summary>
        public static int TrackEventDuration(string session_id, string event_name, Int64 duration, string module_name = null, JsonValue moreData = null)
        {
            var wrapper = (GetLibraryMessageSender() as LibraryMessageSenderADPSDKWrapper);
            return wrapper == null ? ADP_SDK_ERR_INTERNAL_ERROR :
                wrapper.TrackEventDuration(session_id, event_name, duration, module_name, moreData?.GetJsonString());
        }
        public enum AggregationType
        {
            AggregationType_None = 0,
            AggregationType_Sum = 1
        }
        /// <summary>
        /// Defaults to AggregationType_Sum; the aggregation type is passed to the wrapper as the
        /// enum itself, not as text.
        /// </summary>
        public static int AddMetricValue(string session_id, string event_name, string module_name, string metric_name, int metric_value, AggregationType aggregation_type = AggregationType.AggregationType_Sum, JsonValue moreData = null)
        {
            var wrapper = (GetLibraryMessageSender() as LibraryMessageSenderADPSDKWrapper);
            return wrapper == null ? ADP_SDK_ERR_INTERNAL_ERROR :
                wrapper.AddMetricValue(session_id, event_name, module_name, metric_name, metric_value, aggregation_type, moreData?.GetJsonString());
        }

        public enum ModuleType
        {
            ModuleType_Unknown = 0,
            ModuleType_External = 1,
            ModuleType_Internal = 2
        }
        /// <summary>
        /// Unlike the Description-based enums, the module type is sent as its integer value;
        /// ModuleType_Internal becomes 2.
        /// </summary>
        public static int RegisterModule(string session_id, string module_name, ModuleType module_type)
        {
            JsonValue jsonValue = new JsonValue();
            jsonValue["session_id"] = session_id;
            jsonValue["module_name"] = module_name;
            jsonValue["module_type"] = (int)module_type;
            return GetLibraryMessageSender().ProcessMessage("RegisterModule", jsonValue, out jsonValue);
        }

        /// <summary>
        /// The raw return code of "IsADPDisabled" is turned into a bool by
        /// LibraryMessageSender.IsDisabled; the reply body is discarded.
        /// </summary>
        public static bool IsADPDisabled()
        {
            return LibraryMessageSender.IsDisabled(GetLibraryMessageSender().ProcessMessageWithArguments("IsADPDisabled", out _));
        }

        public static int DisableADP()
        {
            return GetLibraryMessageSender().ProcessMessageWithArguments("DisableADP", out _);
        }

        public enum VersionType
        {
            [Description("all")] All = 0,
            [Description("major")] Major = 1,
            [Description("minor")] Minor = 2,
            [Description("patch")] Patch = 3,
            [Description("build")] Build = 4
        }
        /// <summary>
        /// With no module named, the four enum values listed in the switch are answered from the
        /// constants in this class without calling the library. Otherwise the type (as an integer),
        /// module and folder flag are sent, the return code is ignored, and the reply's "version"
        /// field is converted to UInt64.
        /// </summary>
        public static UInt64 GetVersion(VersionType type = VersionType.Major, string module = null, bool bFromADPSDKFolder = false)
        {
            // A VersionType value outside the switch cases falls through to the library query even
            // when module is empty.
            if (string.IsNullOrEmpty(module))
            {
                switch (type)
                {
                    case VersionType.Major: return ADPSDK_MAJOR_VERSION;
                    case VersionType.Minor: return ADPSDK_MINOR_VERSION;
                    case VersionType.Patch: return ADPSDK_PATCH_VERSION;
                    case VersionType.Build: return ADPSDK_BUILD_VERSION;
                    case VersionType.All: return CommonUtil.GetVersionFromParts(ADPSDK_MAJOR_VERSION, ADPSDK_MINOR_VERSION, ADPSDK_PATCH_VERSION, ADPSDK_BUILD_VERSION);
                }
            }

            JsonValue jsonValue = new JsonValue();
            jsonValue["type"] = (int)type;
            jsonValue["module"] = module;
            jsonValue["bFromADPSDKFolder"] = bFromADPSDKFolder;
            GetLibraryMessageSender().ProcessMessage("GetVersion", jsonValue, out jsonValue);

            return Convert.ToUInt64(jsonValue["version"]);
        }

        #region Test API
        // Warning: Test API, not to be used except for automation testing
        public static int SetTestingFlags(string upi1_product_id, JsonValue testingFlags)
        {
            // Testing flags from the caller form the base, and "product_id" is set on top,
            // replacing any key of that name.
            JsonValue jsonValue = JsonValue.Clone(testingFlags);

            jsonValue["product_id"] = upi1_product_id;
            return GetLibraryMessageSender().ProcessMessage("SetTestingFlags", jsonValue, out jsonValue);
        }

        public delegate int TestingCallback(JsonValue jsonData, object userData, JsonValue metaData);
        public static int SetTestingCallback(string upi1_product_id, TestingCallback callback = null, object userData = null)
        {
            // The callback, its user data and the product ID are handed to TestingCallbackManager;
            // a null callback is passed on as is.
            return TestingCallbackManager.SetTestingCallback(upi1_product_id, callback, userData);
        }

        // Warning: Test API, only for internal use
        public const string ADP_SDK_Testing_EnableCallback = "Testing_EnableCallback";
        public const string ADP_SDK_Testing_EnableCallback_BeforeFilter = "Testing_EnableCallback_JsonUser";
        public const string ADP_SDK_Testing_EnableWhitelistDownload = "Testing_EnableWhitelistDownload";
        public const string ADP_SDK_Testing_EnableUpload = "Testing_EnableUpload";
        public const string ADP_SDK_Testing_WhitelistFolder = "Testing_WhitelistFolder";
        public const string ADP_SDK_Testing_BlockingOptinAPIs = "Testing_BlockOptin";
        #endregion


        #region Insight Service
        /// <summary>
        /// Sends the same parameters to the insight library first and then, only if that succeeds,
        /// to the core library as "InternalMessageEnableInsight". The returned code is the first
        /// failure, or the core library's result; the insight reply is overwritten.
        /// </summary>
        public static int EnableInsight(string session_id, bool bEnable = true, JsonValue moreDataJson = null)
        {
            JsonValue paramJson = new JsonValue();
            JsonValue resultJson = new JsonValue();
            paramJson["session_id"] = session_id;
            paramJson["enable"] = bEnable;
            if (moreDataJson != null && moreDataJson.Count > 0)
                paramJson["_moreData"] = moreDataJson;

            // Internal method for smooth integration with SDK API
            int returnCode = GetInsightLibraryMessageSender().ProcessMessage("EnableInsight", paramJson, out resultJson);
            if (returnCode == ADP_SDK_ERR_SUCCESS)
                returnCode = GetLibraryMessageSender().ProcessMessage("InternalMessageEnableInsight", paramJson, out resultJson);

            return returnCode;
        }

        public static int QueryInsightService(string session_id, JsonValue input, out JsonValue outInsight)
        {
            JsonValue paramJson = new JsonValue();
            // The new object is replaced by input, so session_id is written into the caller's
            // object, which must be non-null.
            paramJson = input;
            paramJson["session_id"] = session_id;

            return GetInsightLibraryMessageSender().ProcessMessage("QueryInsightService", paramJson, out outInsight);
        }

        public delegate int InsightCallbackFuntion([MarshalAs(UnmanagedType.LPStr)] String insightData, IntPtr pCallerData);
        /// <summary>
        /// The delegate becomes a native function pointer sent as hex text; pCallerData is sent
        /// only when non-zero, and is otherwise left out of the message.
        /// </summary>
        public static int RegisterInsightCallback(String session_id, InsightCallbackFuntion callbackFuntion, IntPtr pCallerData)
        {
            JsonValue   paramJson = new JsonValue();
            JsonValue   resultJson = new JsonValue();
            paramJson["session_id"] = session_id;

            IntPtr callbackPtr = Marshal.GetFunctionPointerForDelegate(callbackFuntion);
            String  callbackPtrString = callbackPtr.ToString("X");
            paramJson["callbackFuntion"] = callbackPtrString;

            if (pCallerData != IntPtr.Zero)
            {
                String dataPtrString = pCallerData.ToString("X");
                paramJson["pCallerData"] = dataPtrString;
            }

            return GetInsightLibraryMessageSender().ProcessMessage("RegisterInsightCallback", paramJson, out resultJson);
        }

        public static int ShouldShowMessage(String session_id, JsonValue inParam, out JsonValue outValue)
        {
            // session_id is written into the caller's inParam, which must be non-null, before it
            // goes to the insight library.
            inParam["session_id"] = session_id;

            return GetInsightLibraryMessageSender().ProcessMessage("ShouldShowMessage", inParam, out outValue);
        }
        #endregion
    }
}
