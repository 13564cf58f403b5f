/*
 * Receives value-editor change, enter and exit callbacks through its sink interface, and forwards
 * each one to its delegate field when that field is set; with no delegate, the callback does
 * nothing.
 */
namespace Inventor
{
    /// <summary>
    /// Hidden from type library browsers and without a class interface, so COM reaches it only
    /// through the sink interface. Its public cookie starts at 0.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class MiniToolbarValueEditorSink_SinkHelper : MiniToolbarValueEditorSink 
    {
        public Inventor.MiniToolbarValueEditorSink_OnChangeEventHandler m_OnChangeDelegate;
        public Inventor.MiniToolbarValueEditorSink_OnEnterEventHandler m_OnEnterDelegate;
        public Inventor.MiniToolbarValueEditorSink_OnExitEventHandler m_OnExitDelegate;

        public int m_dwCookie;

        public void OnChange() {

            if (m_OnChangeDelegate != null)
            {
                m_OnChangeDelegate();
                return;
            }
        }

        public void OnEnter() {

            if (m_OnEnterDelegate != null)
            {
                m_OnEnterDelegate();
                return;
            }
        }

        public void OnExit() {

            if (m_OnExitDelegate != null)
            {
                m_OnExitDelegate();
                return;
            }
        }

        internal MiniToolbarValueEditorSink_SinkHelper()
        {
        	m_dwCookie = 0;
            m_OnChangeDelegate = null;
            m_OnEnterDelegate = null;
            m_OnExitDelegate = null;
        }
    }
}
