/*
 * Wraps one Inventor document for the add-in. The wrapper hooks document events, and assembly
 * events for assemblies, and holds an optional client-graphics object. It also keeps a status that
 * decides whether a UI refresh rebuilds or merely updates those graphics. It converts between
 * Inventor objects and string reference keys in a lazily created key context. FwDocumentMgr maps
 * each Inventor document to its wrapper, creates wrappers on demand through a factory delegate,
 * and detaches and removes wrappers whose documents have closed.
 */
using System;
using System.Linq;

namespace Autodesk.InventorAddins.Common
{
    //---------------------------------------------------------------------------

    public abstract class FwChangeContext
    {
        /// <summary>
        /// RefreshUI checks these flags; a null context there counts as both set.
        /// </summary>
        public bool RefreshGraphics = true;
        public bool RefreshViews = true;
    }

    //---------------------------------------------------------------------------

    public abstract class FwDocument
    {
        private readonly Inventor.Document _inventorDoc;
        public FwDocumentMgr DocumentManager { get; private set; }

        public Inventor.Document InventorDoc => _inventorDoc;
        private FwDocumentEvents m_events;
        private FwAssemblyEvents m_assemblyEvents;
        private int _referenceKeyContext;


        //---------------------------------------------------------------------------
        /// <summary>
        /// The constructor performs a number of initializations.
        /// </summary>
        public FwDocument(FwDocumentMgr docMgr, Inventor.Document invDoc)
        {
            DocumentManager = docMgr;
            _inventorDoc = invDoc;

            m_docStatus = FwDocumentStatus.kNormal;

            // Set up to catch events from the document.
            m_events = new FwDocumentEvents(this);

            // Set up to catch events for assembly documents
            if (FwDocumentUtils.isAssemblyDocument(invDoc))
            {
                m_assemblyEvents = new FwAssemblyEvents(this);
            }

        }

        FwDocumentStatus m_docStatus;
        /// <summary>
        /// The setter only raises the status or resets it to kNormal; a lower non-normal value is
        /// ignored. So the highest status set since the last refresh is kept.
        /// </summary>
        public FwDocumentStatus Status
        {
            get { return m_docStatus; }
            set
            {
                if ((value == FwDocumentStatus.kNormal) || (value > m_docStatus))
                    m_docStatus = value;
            }
        }

        public bool IsActiveDocument()
        {
            return InteropUtil.COMObjectsEqual(InventorDoc, FwDocumentUtils.ActiveDocument) ? true : false;
        }

        /// <summary>
        /// Left null here for subclasses to assign; the graphics helpers below do nothing while it
        /// is null.
        /// </summary>
        protected FwClientGraphics m_graphics;
        public FwClientGraphics Graphics => m_graphics;

        //-------------------------------------------------------------------------
        public void Detach()
        {
            // Releases graphics before unhooking the event listeners.
            if (m_graphics != null) m_graphics.Release();

            if (m_events != null)
            {
                m_events.Detach();
            }
            if (m_assemblyEvents != null)
            {
                m_assemblyEvents.Detach();
            }
        }

        //-------------------------------------------------------------------------
        public virtual bool Load(string fileName)
        {
            return true;
        }

        //-------------------------------------------------------------------------
        // Save the current model in the specified filename.

        public virtual bool Save(string fileName, bool beforeEvents)
        {
            return true;
        }

        public void ReleaseGraphics()
        {
            if (Graphics != null)
            {
                Graphics.Release();
            }
        }

        public void UpdateGraphics()
        {
            if (Graphics != null)
            {
                Graphics.Update(null);
            }
        }

        public void RebuildGraphics()
        {
            if (Graphics != null)
            {
                Graphics.Rebuild(null);
            }
        }

        /// <summary>
        /// A kTransacted status forces a full Rebuild (release, then update); any other status
        /// gives an Update. Status is reset to kNormal afterwards, even when the graphics refresh
        /// is skipped.
        /// </summary>
        public virtual void RefreshUI(FwChangeContext context = null)
        {
            if (context == null || context.RefreshGraphics)
            {
                if (Graphics != null)
                {
                    if (Status == FwDocumentStatus.kTransacted)
                    {
                        Graphics.Rebuild(context);

                    }
                    else
                    {
                        Graphics.Update(context);
                    }
                }
            }
            Status = FwDocumentStatus.kNormal;

            if (context == null || context.RefreshViews)
            {
                FwViewUtils.UpdateViews(InventorDoc);
            }
        }

        public virtual void OnNewOccurrence(Inventor.ComponentOccurrence occurrence, Inventor.EventTimingEnum beforeOrAfter)
        {
        }

        public virtual void OnOccurrenceChange(Inventor.ComponentOccurrence occurrence,
            Inventor.EventTimingEnum BeforeOrAfter, Inventor.NameValueMap context)
        {
        }

        public virtual void OnDeleteObject(object entity,
            Inventor.EventTimingEnum beforeOrAfter, Inventor.NameValueMap context)
        {
        }

        //-------------------------------------------------------------------------
        // ReferenceKeyManager of document

        public bool HasRefKeyContext => _referenceKeyContext != 0;

        /// <summary>
        /// Zero means no context. The getter creates one from the document's ReferenceKeyManager on
        /// first read and caches it, while HasRefKeyContext checks without creating.
        /// </summary>
        public int RefKeyContext
        {
            get
            {
                if (_referenceKeyContext == 0)
                {
                    _referenceKeyContext = InventorDoc.ReferenceKeyManager.CreateKeyContext();
                }
                return _referenceKeyContext;
            }
            set => _referenceKeyContext = value;
        }

        //-------------------------------------------------------------------------

        public string RefKeyContextString
        {
            // Reads the field directly, so unlike RefKeyContext it never creates a context. The
            // saved bytes are turned into text with KeyToString.
            get
            {
                var refKeyManager = InventorDoc.ReferenceKeyManager;

                byte[] contextAsByteArray = new byte[0];
                refKeyManager.SaveContextToArray(_referenceKeyContext, ref contextAsByteArray);

                return refKeyManager.KeyToString(ref contextAsByteArray);
            }
            // Parses the string back into bytes and loads it as the current context, replacing any
            // earlier one.
            set
            {
                var refKeyManager = InventorDoc.ReferenceKeyManager;
                var byteArray = new byte[0];
                refKeyManager.StringToKey(value, ref byteArray);

                _referenceKeyContext = refKeyManager.LoadContextFromArray(ref byteArray);
            }
        }

        //-------------------------------------------------------------------------
        // ReferenceKeyManager of document

        public string GetObjectRefkey(object invObject)
        {
            // GetReferenceKey is called late-bound, so any object exposing it works. Any
            // exception, including a missing method, yields an empty string.
            try
            {
                var refKeyManager = InventorDoc.ReferenceKeyManager;

                var keyByteArray = new byte[0];
                ((dynamic)invObject).GetReferenceKey(ref keyByteArray, RefKeyContext);

                return refKeyManager.KeyToString(ref keyByteArray);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public object GetObjectFromRefKey(string strRefKey)
        {
            try
            {
                var refKeyManager = InventorDoc.ReferenceKeyManager;
                var byteArray = new byte[0];
                refKeyManager.StringToKey(strRefKey, ref byteArray);

                // Binding may return a collection of matches; only its first (1-based) item is
                // returned, or null if it is empty. Any failure returns null.
                var t = refKeyManager.BindKeyToObject(ref byteArray, RefKeyContext, out _);

                if (t is Inventor.ObjectCollection)
                {
                    var collection = t as Inventor.ObjectCollection;
                    return collection.Count > 0 ? collection[1] : null;
                }
                else
                {
                    return t;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

    }

    //---------------------------------------------------------------------------

    public class FwDocumentFactory
    {
        public delegate FwDocument CreateDocumentDelegate(Inventor.Document invDoc);
        private CreateDocumentDelegate createDelegate;

        public FwDocumentFactory(CreateDocumentDelegate createProc)
        {
            this.createDelegate = createProc;
        }

        public FwDocument CreateDocument(Inventor.Document invDoc)
        {
            // A null Inventor document returns null without calling the delegate.
            return (invDoc != null) ? createDelegate(invDoc) : null;
        }
    }

    //-------------------------------------------------------------------------
    // This object tracks all documents that are created by the Add-In 
    // and provides methods to operate across all documents as well as 
    // to retrieve a client document for a supplied application document.

    public class FwDocumentMgr : FwManagerBase
    {
        public FwDocumentFactory DocumentFactory { get; set; }

        //-------------------------------------------------------------------------
        // Add-In Constructor
        public FwDocumentMgr(FwAddinServer server) : base(server)
        {
        }

        public System.Collections.Generic.Dictionary<Inventor.Document, FwDocument> Documents = new System.Collections.Generic.Dictionary<Inventor.Document, FwDocument>();


        //-------------------------------------------------------------------------
        // This allows the client specific document object to be created by
        // the current document factory that is stored in the Add-In.

        public FwDocument GetDocument(Inventor.Document invDoc, bool createIfNotFound = true)
        {
            // When createIfNotFound is false, an unknown document returns null and nothing is
            // stored.
            if (invDoc == null) return null;

            if (Documents.TryGetValue(invDoc, out var doc)) {
                return doc;
            }
            else
            {
                if (createIfNotFound)
                {
                    // DocumentFactory must be set before an unknown document is looked up with
                    // creation enabled.
                    doc = DocumentFactory.CreateDocument(invDoc);
                    Documents.Add(invDoc, doc);
                }
            }
            return doc;
        }

        //-------------------------------------------------------------------------
        public void CheckForClosed()
        {
            // Keys are copied with ToList first, because removing from the dictionary while
            // enumerating it would throw.
            foreach (var doc in Documents.Keys.ToList().Where(doc => FwDocumentUtils.IsClosed(doc)))
            {
                RemoveDocument(doc);
            }
        }

        //-------------------------------------------------------------------------
        public void RemoveDocument(Inventor.Document invDoc)
        {
            if (Documents.TryGetValue(invDoc, out var doc))
            {
                // Detaches the wrapper before forgetting it, which releases its graphics and
                // unhooks its event handlers.
                doc?.Detach();
                Documents.Remove(invDoc);
            }
        }

        //-------------------------------------------------------------------------
        public void RefreshDocumentUI(Inventor.Document invDoc)
        {
            // Looks up without creating, so documents the add-in never wrapped are not refreshed.
            var doc = GetDocument(invDoc, false);
            doc?.RefreshUI();
        }

    }
}
