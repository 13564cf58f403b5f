/*
 * A COM-visible sink that receives triad events and forwards each one to the delegate stored in
 * its matching public field. Every callback checks its own delegate for null and otherwise passes
 * its arguments straight through, so a sink only reacts to events whose delegate was assigned. The
 * ref HandlingCode from the caller is handed on as an out argument, which forces the delegate to
 * assign it. Instances start with every delegate null and the cookie zero, and code in the same
 * assembly fills in the cookie and delegates after creating one.
 */
namespace Inventor
{
    using System.Runtime.InteropServices;

    // SinkHelper class to implement TriadEventsSink
    [ClassInterfaceAttribute(ClassInterfaceType.None), 
     TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]			// Hide the class from browsers.
    public sealed class TriadEventsSink_SinkHelper : TriadEventsSink
    {
        // Delegate objects to implement multicasting.
        public TriadEventsSink_OnActivateEventHandler				m_OnActivateDelegate;
        public TriadEventsSink_OnEndMoveEventHandler				m_OnEndMoveDelegate;
        public TriadEventsSink_OnMoveEventHandler				m_OnMoveDelegate;
        public TriadEventsSink_OnEndSequenceEventHandler				m_OnEndSequenceDelegate;
        public TriadEventsSink_OnStartSequenceEventHandler				m_OnStartSequenceDelegate;
        public TriadEventsSink_OnMoveTriadOnlyToggleEventHandler				m_OnMoveTriadOnlyToggleDelegate;
        public TriadEventsSink_OnStartMoveEventHandler				m_OnStartMoveDelegate;
        public TriadEventsSink_OnTerminateEventHandler				m_OnTerminateDelegate;
        public TriadEventsSink_OnSegmentSelectionChangeEventHandler				m_OnSegmentSelectionChangeDelegate;
        /// <summary>
        /// The three fields ending in 2 carry handlers that also receive a ref bool, letting the
        /// handler send a flag back to the caller.
        /// </summary>
        public TriadEventsSink_OnEndSequence2EventHandler				m_OnEndSequence2Delegate;
        public TriadEventsSink_OnTerminate2EventHandler				m_OnTerminate2Delegate;
        public TriadEventsSink_OnMoveTriadOnlyToggle2EventHandler				m_OnMoveTriadOnlyToggle2Delegate;

        // This is the cookie returned from EventSinkHelperWrapper, used when
        // Unadvising.
        public int m_dwCookie;

        // Implementation of the _TriadEvents interface.
        public void OnActivate(NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            // With no delegate, HandlingCode keeps whatever value the caller passed in; with one,
            // it is overwritten by the value the delegate must assign to its out parameter.
            if (m_OnActivateDelegate != null)
                m_OnActivateDelegate(Context, out HandlingCode);
        }
        
        public void OnEndMove(TriadSegmentEnum Segment, ShiftStateEnum Shift, Matrix Matrix, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            // Segment, Shift and Matrix are passed on untouched, so any change the delegate makes
            // to Matrix acts on the same object the caller passed.
            if (m_OnEndMoveDelegate != null)
                m_OnEndMoveDelegate(Segment, Shift, Matrix, Context, out HandlingCode);
        }
        
        public void OnMove(TriadSegmentEnum Segment, ShiftStateEnum Shift, Matrix Matrix, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnMoveDelegate != null)
                m_OnMoveDelegate(Segment, Shift, Matrix, Context, out HandlingCode);
        }
        
        public void OnEndSequence(bool Successful, Matrix Matrix, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnEndSequenceDelegate != null)
                m_OnEndSequenceDelegate(Successful, Matrix, Context, out HandlingCode);
        }
        
        public void OnStartSequence(Matrix Matrix, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnStartSequenceDelegate != null)
                m_OnStartSequenceDelegate(Matrix, Context, out HandlingCode);
        }
        
        public void OnMoveTriadOnlyToggle(bool IsOn, EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnMoveTriadOnlyToggleDelegate != null)
                m_OnMoveTriadOnlyToggleDelegate(IsOn, EventTiming, Context, out HandlingCode);
        }
        
        public void OnStartMove(TriadSegmentEnum Segment, ShiftStateEnum Shift, Matrix Matrix, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnStartMoveDelegate != null)
                m_OnStartMoveDelegate(Segment, Shift, Matrix, Context, out HandlingCode);
        }
        
        /// <summary>
        /// Unlike OnTerminate2, this version gives the handler no way to send back anything other
        /// than HandlingCode.
        /// </summary>
        public void OnTerminate(bool Successful, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnTerminateDelegate != null)
                m_OnTerminateDelegate(Successful, Context, out HandlingCode);
        }
        
        public void OnSegmentSelectionChange(TriadSegmentEnum Segment, EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnSegmentSelectionChangeDelegate != null)
                m_OnSegmentSelectionChangeDelegate(Segment, EventTiming, Context, out HandlingCode);
        }
        
        /// <summary>
        /// AdjustTriad goes to the delegate by ref, so a change it makes reaches the caller; unlike
        /// HandlingCode, the delegate is not required to assign it.
        /// </summary>
        public void OnEndSequence2(ref bool AdjustTriad, Matrix Matrix, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnEndSequence2Delegate != null)
                m_OnEndSequence2Delegate(ref AdjustTriad, Matrix, Context, out HandlingCode);
        }
        
        public void OnTerminate2(ref bool AdjustTriad, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnTerminate2Delegate != null)
                m_OnTerminate2Delegate(ref AdjustTriad, Context, out HandlingCode);
        }
        
        /// <summary>
        /// SuppressCalculation is forwarded by ref in the same way, so the caller sees the
        /// delegate's value only when a delegate is set.
        /// </summary>
        public void OnMoveTriadOnlyToggle2(ref bool SuppressCalculation, EventTimingEnum EventTiming, NameValueMap Context, ref HandlingCodeEnum HandlingCode)
        {
            if (m_OnMoveTriadOnlyToggle2Delegate != null)
                m_OnMoveTriadOnlyToggle2Delegate(ref SuppressCalculation, EventTiming, Context, out HandlingCode);
        }

        /// <summary>
        /// Being internal, only code in this assembly can construct a sink; the explicit nulls mean
        /// every callback is a no-op until a delegate is assigned.
        /// </summary>
        internal TriadEventsSink_SinkHelper()
        {
            // Zero marks a sink whose cookie has not yet been stored by the code that created it.
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnEndMoveDelegate = null;
            m_OnMoveDelegate = null;
            m_OnEndSequenceDelegate = null;
            m_OnStartSequenceDelegate = null;
            m_OnMoveTriadOnlyToggleDelegate = null;
            m_OnStartMoveDelegate = null;
            m_OnTerminateDelegate = null;
            m_OnSegmentSelectionChangeDelegate = null;
            m_OnEndSequence2Delegate = null;
            m_OnTerminate2Delegate = null;
            m_OnMoveTriadOnlyToggle2Delegate = null;
        }
    }
}
