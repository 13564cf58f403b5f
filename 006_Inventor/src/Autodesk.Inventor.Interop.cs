/*
 * Declares the .NET view of COM automation interfaces that let a program read and change a host
 * application's file settings and take part in its file dialog. No member has a managed body. Each
 * call on FileOptions, FileUIEventsClass or FileUIEventsObject is forwarded to a host COM object
 * through IDispatch, and the DispId attached to each member picks the member. A FileOptions object
 * comes from the host rather than from a constructor here. FileOpenOptions and
 * FileNamingDefaultsOptions lead on to further option objects. The two enums carry the integer
 * codes the host uses for ownership and file type.
 */
namespace Inventor
{
    /// <summary>
    /// ComImport means no managed class implements this interface. Casting a COM object to
    /// FileOptions asks that object for the interface with this GUID. InterfaceIsIDispatch makes
    /// each member call an IDispatch invoke keyed by its DispId. So member order here does not
    /// matter, but the GUID and every DispId must match the host exactly, or the cast or call fails
    /// at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("EB213A42-0727-48F0-9BCF-C55F6CB4CD78")]
    public interface FileOptions
    {
    
        /// <summary>
        /// Comes back as a raw IDispatch typed only as object, so callers must cast it to the
        /// interface they expect or use late binding through dynamic. It has no setter, so it
        /// cannot be assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706433)]
        object Application
        {
            // Each accessor repeats its property's DispId. The two numbers must stay equal,
            // because the dispatch call uses the number, not the property, to find the host
            // member.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2130706433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only code of type ObjectTypeEnum. On a late-bound object it can be checked before
        /// casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2130706435)]
        Inventor.ObjectTypeEnum Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2130706435)]
            get;
        }

        /// <summary>
        /// String settings like this one are marshaled as a BSTR in both directions. The setter's
        /// In attribute sends the value one way only, so reading the property afterwards is the
        /// only way to see what the host actually holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399489)]
        string DefaultVBAProjectFileFullFilename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399489)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399489)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The declaration puts no rule on the form of this folder string. Any check happens inside
        /// the host, and a value it rejects comes back to the caller as a COMException thrown from
        /// the setter call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399490)]
        string ProjectsPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399490)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399490)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// At run time only its DispId identifies this property. Renaming it here would not change
        /// which host setting it reaches, but changing the number would.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399491)]
        string TeamWebFullFilename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399491)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399491)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read and written on its own, apart from DefaultTemplateUnitsAreInches and
        /// DefaultTemplateDrawingStandard. Nothing in this interface links their values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399492)]
        string TemplatesPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399492)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399492)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Each assignment is a separate dispatch call. Setting several folder properties in a row
        /// is therefore not atomic: if a later assignment throws, the earlier ones have already
        /// been sent and accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399493)]
        string UndoPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399493)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399493)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The getter copies the returned BSTR into a new managed string on every read. A copy kept
        /// by the caller does not follow later changes made in the host.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399494)]
        string DesignDataPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399494)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399494)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The In attribute on the setter value makes it input only, so the marshaler copies the
        /// string out to the host and nothing back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399495)]
        string ContentCenterPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399495)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399495)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only link to a nested options object, returned as a COM interface pointer wrapped
        /// in a runtime callable wrapper. There is no setter, so its settings change through that
        /// object and it cannot be swapped out here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399496)]
        Inventor.FileOpenOptions FileOpenOptions
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399496)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// FHidden on these accessors, and on the two properties after this one, keeps them off the
        /// type library's browsable list. They stay bindable and can be called by DispId like any
        /// other member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399497)]
        bool QuickFileOpenEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399497)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispId(50399497)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A bool crossing IDispatch travels as a VARIANT_BOOL. The interop marshaler converts it,
        /// so callers read and write plain true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399498)]
        bool QuickFileOpenCacheLastAssembly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispId(50399498)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399498)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A hidden string setting with the usual BSTR get and set. Nothing in this declaration
        /// ties it to QuickFileOpenEnabled or QuickFileOpenCacheLastAssembly, so any link between
        /// the three lives in the host.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399499)]
        string QuickFileOpenCachedAssembly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispId(50399499)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399499)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// True means the default template units are inches. False only says they are not, because
        /// a bool cannot name which other unit applies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399500)]
        bool DefaultTemplateUnitsAreInches
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399500)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399500)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Takes and returns a DraftingStandardEnum code. C# lets any int be cast to an enum, so a
        /// value outside its named members still compiles and is passed through, and only the host
        /// decides whether to accept it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399501)]
        Inventor.DraftingStandardEnum DefaultTemplateDrawingStandard
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399501)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399501)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The path reaches the host as soon as the setter call returns. This interface has no
        /// separate apply or save step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399502)]
        string SymbolLibraryPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399502)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399502)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same BSTR pattern as the other folder settings. A caller that changes it and later wants
        /// the earlier value back must read and keep that value before assigning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399503)]
        string TexturePath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399503)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399503)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(50399504)]
        string PresetsPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399504)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399504)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Like the other path settings, it has both accessors with matching DispIds. Removing
        /// either accessor would make that direction unavailable from managed code, even though the
        /// host member would still exist.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399505)]
        string EnvironmentPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399505)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399505)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Unlike Application, this returns a typed interface marshaled as Interface rather than as
        /// IDispatch, so its members can be called directly without a cast. It is read-only, as
        /// FileOpenOptions is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50399506)]
        Inventor.FileNamingDefaultsOptions FileNamingDefaultsOptions
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(50399506)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Integer codes for file ownership that the host exchanges with callers; the GUID identifies
    /// the enum in the type library. The host compares the raw numbers, so the values must stay
    /// exactly as written. Code that switches on a received value needs a default branch, since any
    /// int can arrive typed as this enum.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("73081745-3657-47EF-9606-11AC5A9B5799")]
    public enum FileOwnershipEnum
    {
        
        kNoOwnership = 68609,
        
        kSaveOwnership = 68610,
        
        kExclusiveOwnership = 68611,
    }

    /// <summary>
    /// File type codes passed as the integer each constant holds. kUnknownFileType gives callers a
    /// listed value to compare against instead of an unnamed number.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("97596346-841E-4972-A127-668AAE78D119")]
    public enum FileTypeEnum
    {
        
        kUnknownFileType = 56321,
        
        kPartFileType = 56322,
        
        kAssemblyFileType = 56323,
        
        kDrawingFileType = 56324,
        
        kPresentationFileType = 56325,
        
        kDesignElementFileType = 56326,
        
        kForeignFileType = 56327,
        
        kAssociativeCADFileType = 56328,
    }

    /// <summary>
    /// A ComImport class. Constructing it with new makes the runtime ask COM for the class
    /// registered under this CLSID. ClassInterfaceType.None adds no class interface, so its members
    /// are reached only through the interfaces it lists. ComSourceInterfaces names the outgoing
    /// event interfaces as a null-separated, double-null-terminated list, which the runtime uses to
    /// connect the add and remove handlers of the _Event interfaces to COM connection points.
    /// DefaultMember points late-bound callers at Type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("70109AAA-63C1-11D2-B78B-0060B0EC020B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Inventor.FileUIEventsSink\0Inventor.IRxFileUIEvents\0\0")]
    [System.Reflection.DefaultMemberAttribute("Type")]
    public class FileUIEventsClass : FileUIEventsObject, FileUIEvents, FileUIEventsSink_Event, IRxFileUIEvents_Event
    {
        /// <summary>
        /// Extern with InternalCall gives this method no managed body, so a call is forwarded to
        /// the wrapped COM object. It carries DispId 50333959, the same number FileUIEventsObject
        /// declares, and that shared number is what lets this class satisfy that interface. The
        /// three inputs are In-only: the host receives the collection, the Formulae string and the
        /// Context map. HandlingCode is the one value passed back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50333959)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PopulateFileMetadata([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection FileMetadataObjects, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Formulae, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.NameValueMap Context, out Inventor.HandlingCodeEnum HandlingCode);
    }

    /// <summary>
    /// A dispatch-only interface that carries the same PopulateFileMetadata member as
    /// FileUIEventsClass. A program holding the COM object through this interface calls the same
    /// DispId, so both paths reach one host method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("C4F1B40A-B7A7-4F92-A9A4-CF8B1DDDE124")]
    [System.Reflection.DefaultMemberAttribute("Type")]
    public interface FileUIEventsObject
    {

        /// <summary>
        /// HandlingCode is an out parameter: the caller must supply a variable and the callee must
        /// assign it before returning. As the method returns void, that code is its only result.
        /// FileMetadataObjects and Context are interface pointers, so changes made through them act
        /// on the caller's own objects, even though In stops the references themselves from being
        /// passed back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50333959)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PopulateFileMetadata([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection FileMetadataObjects, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Formulae, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.NameValueMap Context, out Inventor.HandlingCodeEnum HandlingCode);
    }
}
