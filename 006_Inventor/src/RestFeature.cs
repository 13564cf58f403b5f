/*
 * Declares the late-bound COM dispatch interface through which managed code drives a rest feature
 * that lives in the host application. The interface has no body: ComImport makes the runtime
 * forward every member through IDispatch, using the DispId on that member and repeating it on each
 * accessor. Getters return either plain values (enums, bools, BSTR strings) or interface pointers
 * to collections such as faces, bodies, parameters, participants and dimensions, which the caller
 * then enumerates. Paired members read and write the same setting: GetRenderStyle with
 * SetRenderStyle, GetSuppressionCondition with SetSuppressionCondition, and Appearance with
 * AppearanceSourceType.
 */
namespace Inventor
{
   /// <summary>A <see cref="T:Inventor.Feature">Feature</see> is any addition,
   /// subtraction, or intersection to one or more parts in
   /// a <see cref="T:Inventor.ComponentDefinition">ComponentDefinition</see> or
   /// a <see cref="T:Inventor.SurfaceBody">SurfaceBody</see>.<p/><a
   /// href="322D2F03-CBEE-41C0-9AE6-DF188A7B9434.htm">Examples</a></summary>
   [System.Runtime.InteropServices.ComImport()]
   [System.Runtime.InteropServices.Guid("669AFAAA-7F38-44FB-B50A-161D5C713C69")]
   [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
   [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
   public interface RestFeature
   {
      /// <summary>The object type.</summary>
      [System.Runtime.InteropServices.DispId(0x7f000003)]
      Inventor.ObjectTypeEnum Type
      {
         // Enums cross the COM boundary as their integer value, so this getter needs no MarshalAs.
         // The accessor repeats the property's DispId so IDispatch routes the call to the same
         // member.
         [System.Runtime.InteropServices.DispId(0x7f000003)]
         get;
      }
      
      /// <summary>Returns the <see
      /// cref="T:Inventor.Application">Application</see> object.</summary>
      [System.Runtime.InteropServices.DispId(0x7f000001)]
      object Application
      {
         // The result is marshaled as a bare IDispatch and typed as object, so the caller gets an
         // untyped reference and must cast it, or use dynamic, before calling any members on it.
         [System.Runtime.InteropServices.DispId(0x7f000001)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
         get;
      }
      
      /// <summary>Returns the owning <see
      /// cref="T:Inventor.ComponentDefinition">ComponentDefinition</see>
      /// object.</summary>
      [System.Runtime.InteropServices.DispId(0x7f000002)]
      Inventor.ComponentDefinition Parent
      {
         // Unlike Application, this getter marshals as a typed interface pointer, so the result
         // can be used directly as a ComponentDefinition without a cast.
         [System.Runtime.InteropServices.DispId(0x7f000002)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Returns the <b>AttributeSets</b> of the object.</summary>
      [System.Runtime.InteropServices.DispId(0x7f000014)]
      Inventor.AttributeSets AttributeSets
      {
         // The result is an interface pointer. Each read is a separate dispatch call, so code that
         // uses the sets several times can keep the returned reference.
         [System.Runtime.InteropServices.DispId(0x7f000014)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>The name of the feature.</summary>
      [System.Runtime.InteropServices.DispId(0x5000301)]
      string Name
      {
         // Strings travel as BSTRs in both directions. The getter and setter share one DispId, and
         // IDispatch tells them apart by invoke kind (property get versus property put).
         [System.Runtime.InteropServices.DispId(0x5000301)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
         get;
         // The In attribute marks the new name as input only, so the marshaler copies nothing back
         // into the caller's string.
         [System.Runtime.InteropServices.DispId(0x5000301)]
         [param: System.Runtime.InteropServices.In]
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
         set;
      }
      
      /// <summary>Returns the health status of the feature.</summary>
      [System.Runtime.InteropServices.DispId(0x5000302)]
      Inventor.HealthStatusEnum HealthStatus
      {
         // There is no setter, so callers can only observe this value. Read it after changes such
         // as Suppressed or SetAffectedBodies to see the status that resulted.
         [System.Runtime.InteropServices.DispId(0x5000302)]
         get;
      }
      
      /// <summary>Control the adaptivity setting of the model.  This setting
      /// determines whether the model can adapt to changes brought in from
      /// other models.</summary>
      [System.Runtime.InteropServices.DispId(0x5000305)]
      bool Adaptive
      {
         // The bool is carried in the dispatch call as a COM boolean, and reading and writing use
         // the same DispId.
         [System.Runtime.InteropServices.DispId(0x5000305)]
         get;
         // The new adaptivity value is passed in only, and the put call returns nothing.
         [System.Runtime.InteropServices.DispId(0x5000305)]
         [param: System.Runtime.InteropServices.In]
         set;
      }
      
      /// <summary>This method deletes a model feature.</summary>
      [System.Runtime.InteropServices.DispId(0x5000303)]
      void Delete([System.Runtime.InteropServices.In] bool RetainConsumedSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentFeaturesAndSketches = false, [System.Runtime.InteropServices.In] bool RetainDependentWorkFeatures = false);
      
      /// <summary>Returns a bounding box of the model
      /// geometry.</summary>
      [System.Runtime.InteropServices.DispId(0x5000304)]
      Inventor.Box RangeBox
      {
         // The bounding box comes back as a Box interface pointer. Each read is a fresh dispatch
         // call, so a Box kept from before an edit may not match a new read.
         [System.Runtime.InteropServices.DispId(0x5000304)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>
      /// Returns the feature's faces as a typed collection interface that the caller enumerates,
      /// rather than as an array.
      /// </summary>
      [System.Runtime.InteropServices.DispId(0x5000306)]
      Inventor.Faces Faces
      {
         [System.Runtime.InteropServices.DispId(0x5000306)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Use this property to return the <b>SurfaceBody</b>
      /// representing the feature</summary>
      [System.Runtime.InteropServices.DispId(0x5000309)]
      Inventor.SurfaceBody SurfaceBody
      {
         // FHidden only hides this getter from type-library browsers; early-bound and late-bound
         // callers can still invoke it.
         [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
         [System.Runtime.InteropServices.DispId(0x5000309)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>This en-/disables the feature.</summary>
      [System.Runtime.InteropServices.DispId(0x500030a)]
      bool Suppressed
      {
         // This is a fixed on/off state. GetSuppressionCondition and SetSuppressionCondition below
         // handle a parameter-driven rule instead.
         [System.Runtime.InteropServices.DispId(0x500030a)]
         get;
         [System.Runtime.InteropServices.DispId(0x500030a)]
         [param: System.Runtime.InteropServices.In]
         set;
      }
      
      /// <summary>Returns a <see
      /// cref="T:Inventor.RenderStyle">RenderStyle</see> object if one is
      /// set for the feature.</summary>
      [System.Runtime.InteropServices.DispId(0x500030b)]
      [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      Inventor.RenderStyle GetRenderStyle(out Inventor.StyleSourceTypeEnum StyleSourceType);
      
      /// <summary>Sets the <see
      /// cref="T:Inventor.RenderStyle">RenderStyle</see>.</summary>
      /// <remarks>Passing <b>Nothing</b> in for the <i>RenderStyle</i>
      /// parameter clears the setting.</remarks>
      [System.Runtime.InteropServices.DispId(0x500030d)]
      [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
      void SetRenderStyle([System.Runtime.InteropServices.In] Inventor.StyleSourceTypeEnum StyleSourceType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RenderStyle);
      
      /// <summary>
      /// Fills ReferenceKey with a key for this feature. The byte array travels in and out as a
      /// SAFEARRAY of unsigned bytes, so the caller passes a byte[] variable by ref and reads the
      /// key from it after the call. KeyContext is 0 when omitted.
      /// </summary>
      [System.Runtime.InteropServices.DispId(0x7f000016)]
      void GetReferenceKey([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)] ref byte[] ReferenceKey, [System.Runtime.InteropServices.In] int KeyContext = 0);
      
      /// <summary>
      /// Takes one required flag with no default, unlike the three optional flags of Delete, so
      /// every call must state it. The flag is input only and nothing is returned.
      /// </summary>
      [System.Runtime.InteropServices.DispId(0x7f000028)]
      void SetEndOfPart([System.Runtime.InteropServices.In] bool Before);
      
      /// <summary>Returns a <see
      /// cref="T:Inventor.ComponentOccurrencesEnumerator">ComponentOccurrencesEnumerator</see>
      /// object that contains all of the participants of the
      /// feature.</summary>
      [System.Runtime.InteropServices.DispId(0x500030e)]
      Inventor.ComponentOccurrencesEnumerator Participants
      {
         // The result is an enumerator of component occurrences, and an item taken from it is the
         // kind of argument RemoveParticipant expects.
         [System.Runtime.InteropServices.DispId(0x500030e)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Removes the specified occurrence from the participants of
      /// the feature.</summary>
      [System.Runtime.InteropServices.DispId(0x500030f)]
      void RemoveParticipant([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ComponentOccurrence Occurrence);
      
      /// <summary>Return the collection of Parameters for the feature.
      /// </summary>
      [System.Runtime.InteropServices.DispId(0x5000310)]
      Inventor.ParametersEnumerator Parameters
      {
         // A Parameter taken from this enumerator is the kind of object that
         // SetSuppressionCondition takes, and that GetSuppressionCondition returns, as its first
         // argument.
         [System.Runtime.InteropServices.DispId(0x5000310)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Returns/sets if the feature is shared.</summary>
      [System.Runtime.InteropServices.DispId(0x5000311)]
      bool Shared
      {
         // Shared is read and written through one DispId, and the setter passes its bool in only.
         [System.Runtime.InteropServices.DispId(0x5000311)]
         get;
         [System.Runtime.InteropServices.DispId(0x5000311)]
         [param: System.Runtime.InteropServices.In]
         set;
      }
      
      /// <summary>Retrieves the suppression conditions that apply to the
      /// enabling or disabling of this feature</summary>
      [System.Runtime.InteropServices.DispId(0x5000312)]
      bool GetSuppressionCondition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Inventor.Parameter Parameter, out Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Expression);
      
      /// <summary>Apply a suppression condition so that the feature will be
      /// enabled or disabled depending on the evaluation of this
      /// condition</summary>
      [System.Runtime.InteropServices.DispId(0x5000313)]
      void SetSuppressionCondition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.Parameter Parameter, [System.Runtime.InteropServices.In] Inventor.ComparisonTypeEnum ComparisonType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Expression);
      
      /// <summary>Whether or not inputs to the feature are consumed</summary>
      [System.Runtime.InteropServices.DispId(0x5000314)]
      bool ConsumeInputs
      {
         // ConsumeInputs is a per-feature setting that persists, while the Retain flags of Delete
         // are chosen anew on each call.
         [System.Runtime.InteropServices.DispId(0x5000314)]
         get;
         [System.Runtime.InteropServices.DispId(0x5000314)]
         [param: System.Runtime.InteropServices.In]
         set;
      }
      
      /// <summary>Returns whether this feature is owned by another feature</summary>
      [System.Runtime.InteropServices.DispId(0x5000315)]
      bool IsOwnedByFeature
      {
         // This flag pairs with OwnedBy. Check it first, since OwnedBy is documented to return the
         // owner only if there is one.
         [System.Runtime.InteropServices.DispId(0x5000315)]
         get;
      }
      
      /// <summary>Returns the feature, if any, that "owns" this feature</summary>
      [System.Runtime.InteropServices.DispId(0x5000316)]
      Inventor.PartFeature OwnedBy
      {
         // The owner is typed as PartFeature, not RestFeature, so it may be any kind of part
         // feature and needs a cast or type check to reach members specific to its kind.
         [System.Runtime.InteropServices.DispId(0x5000316)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Returns the <see
      /// cref="T:Inventor.FeatureDimensions">FeatureDimensions</see>
      /// collection object.</summary>
      [System.Runtime.InteropServices.DispId(0x5000317)]
      Inventor.FeatureDimensions FeatureDimensions
      {
         // Returned as a typed FeatureDimensions interface pointer that the caller enumerates.
         [System.Runtime.InteropServices.DispId(0x5000317)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Returns a <see
      /// cref="T:Inventor.SurfaceBodies">SurfaceBodies</see> collection
      /// object. Use this property to return all of the bodies of a feature.
      /// Use the <see cref="P:Inventor.Feature.SurfaceBody">SurfaceBody</see>
      /// property to return just the final body of
      /// the feature.</summary>
      [System.Runtime.InteropServices.DispId(0x5000318)]
      Inventor.SurfaceBodies SurfaceBodies
      {
         [System.Runtime.InteropServices.DispId(0x5000318)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
      }
      
      /// <summary>Specify which SurfaceBodies the feature is attached
      /// to</summary>
      [System.Runtime.InteropServices.DispId(0x5000319)]
      void SetAffectedBodies([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Inventor.ObjectCollection Bodies);
      
      /// <summary>Returns the extended name of the feature</summary>
      [System.Runtime.InteropServices.DispId(0x500031a)]
      string ExtendedName
      {
         // This is a read-only BSTR with no setter; Name is the writable name property.
         [System.Runtime.InteropServices.DispId(0x500031a)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
         get;
      }
      
      /// <summary>Returns/Sets the <see
      /// cref="T:Inventor.Asset">Asset</see> applied to this feature</summary>
      [System.Runtime.InteropServices.DispId(0x500031b)]
      Inventor.Asset Appearance
      {
         // The Asset comes back as an interface pointer. AppearanceSourceType is a separate
         // property, so reading both gives the full appearance setting.
         [System.Runtime.InteropServices.DispId(0x500031b)]
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         get;
         // The new Asset is passed in as an interface pointer for input only.
         [System.Runtime.InteropServices.DispId(0x500031b)]
         [param: System.Runtime.InteropServices.In]
         [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
         set;
      }
      
      /// <summary>Returns/Sets the source type of the appearance</summary>
      [System.Runtime.InteropServices.DispId(0x500031c)]
      Inventor.AppearanceSourceTypeEnum AppearanceSourceType
      {
         // The enum is read as its integer value through the same DispId as its setter.
         [System.Runtime.InteropServices.DispId(0x500031c)]
         get;
         // The setter is input only and is written through its own DispId, separately from
         // Appearance, so changing one property does not go through the other's call.
         [System.Runtime.InteropServices.DispId(0x500031c)]
         [param: System.Runtime.InteropServices.In]
         set;
      }
   }
}
