/*
 * Two FwClientGraphics subclasses that give the base class its client graphics and graphics data
 * set collections. One takes them from a part or assembly document and the other from a client
 * feature definition. Each fetches its collections on first access and caches them in fields.
 * Release drops both cached references before calling the base Release, so a later access fetches
 * them again from the source object.
 */
using Inventor;
using Autodesk.InventorAddins.Common;

namespace Autodesk.InventorAddins.Common
{
    public class FwDocClientGraphics : FwClientGraphics
    {
        public Inventor.Document InventorDoc { get; private set; }

        private Inventor.ClientGraphicsCollection m_graphicsCollection;
        private Inventor.GraphicsDataSetsCollection m_dataSetsCollection;

        public FwDocClientGraphics(Inventor.Document invDoc, string clientId, bool transacted = false)
                                                  : base(clientId, transacted)
        {
            this.InventorDoc = invDoc;
        }

        /// <summary>
        /// Reads through getComponentDefinition, which returns null for any document that is
        /// neither a part nor an assembly, so InventorDoc must be one of those two types.
        /// </summary>
        protected override Inventor.ClientGraphicsCollection GraphicsCollection
        {
            get
            {
                if (m_graphicsCollection == null)
                {
                    m_graphicsCollection = FwDocumentUtils.getComponentDefinition(this.InventorDoc).ClientGraphicsCollection;
                }
                return m_graphicsCollection;
            }
        }

        protected override Inventor.GraphicsDataSetsCollection DataSetsCollection
        {
            get
            {
                if (m_dataSetsCollection == null)
                {
                    // Data sets come from the document itself, while the graphics collection comes
                    // from its component definition.
                    m_dataSetsCollection = this.InventorDoc.GraphicsDataSetsCollection;
                }
                return m_dataSetsCollection;
            }
        }

        public override void Release()
        {
            m_graphicsCollection = null;
            m_dataSetsCollection = null;

            base.Release();
        }
    }


    public class FwFeatureClientGraphics : FwClientGraphics
    {
        public Inventor.ClientFeatureDefinition InventorFeatureDef { get; private set; }

        private Inventor.ClientGraphicsCollection m_graphicsCollection;
        private Inventor.GraphicsDataSetsCollection m_dataSetsCollection;

        public FwFeatureClientGraphics(Inventor.ClientFeatureDefinition invFeatureDef, string clientId, bool transacted = false)
                                                      : base(clientId, transacted)
        {
            this.InventorFeatureDef = invFeatureDef;
        }

        /// <summary>
        /// Both collections come from the feature definition passed to the constructor, so a null
        /// InventorFeatureDef fails on first access rather than at construction.
        /// </summary>
        protected override Inventor.ClientGraphicsCollection GraphicsCollection
        {
            get
            {
                if (m_graphicsCollection == null)
                {
                    m_graphicsCollection = InventorFeatureDef.ClientGraphicsCollection;
                }
                return m_graphicsCollection;
            }
        }

        protected override Inventor.GraphicsDataSetsCollection DataSetsCollection
        {
            get
            {
                if (m_dataSetsCollection == null)
                {
                    m_dataSetsCollection = InventorFeatureDef.GraphicsDataSetsCollection;
                }
                return m_dataSetsCollection;
            }
        }

        public override void Release()
        {
            m_graphicsCollection = null;
            m_dataSetsCollection = null;

            base.Release();
        }
    }
}
