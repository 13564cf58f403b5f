/*
 * Provides a base form that can roll itself up to a strip when the cursor leaves it. On load, it
 * removes the size, minimize, maximize and restore entries from the window's system menu and adds
 * a checkable auto-hide item. WndProc catches that item's WM_SYSCOMMAND and flips autoHide. While
 * the form is active, mouseTrackTimer polls the cursor: outside the bounds it calls RollUp, inside
 * it calls RollDown. Each of these starts one of two 10 ms timers, which share timer_Tick to
 * shrink or grow the client area by 20 pixels per tick until it reaches a limit.
 */
using System;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Autodesk.BIMContent.Inventor.Common
{
    public class CeForm : Form
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        static extern int GetSystemMenu(IntPtr wnd, int revert);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RemoveMenu")]
        static extern int RemoveMenu(int menu, int position, uint flag);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "InsertMenu")]
        static extern int InsertMenu(int menu, int position, uint flag, uint id, string name);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "CheckMenuItem")]
        static extern int CheckMenuItem(int menu, int checkItem, uint check);

        const uint wmSysCommand = 0x0112;
        const uint fString = 0x00000000;
        const uint fSeparator = 0x00000800;
        const uint fChecked = 0x00000008;
        const uint fUnchecked = 0x00000000;

        const int scSize = 0xF000;
        const int scMinimize = 0xF020;
        const int scMaximize = 0xF030;
        const int scRestore = 0xF120;
        /// <summary>
        /// WndProc compares WParam with the literal 1, so this command ID must stay 1.
        /// </summary>
        const uint autoHideMenuId = 1;

        private int menu;
        private int autoHideMenu;
        private bool autoHide;
        private int windowHeightRoll;
        /// <summary>
        /// No constructor here assigns this readonly field, so it stays 0 and a full roll-up ends
        /// with a zero-height client area (300 pixels reach 0 after 15 ticks).
        /// </summary>
        private readonly int windowMinHeight;

        /// <summary>
        /// rolling is true while an animation runs and is cleared only when timer_Tick reaches a
        /// limit. rollUp and rollDown mark the direction and stay set after the animation ends, so
        /// a repeated RollUp or RollDown call returns at once.
        /// </summary>
        private bool rolling;
        private bool rollUp;
        private bool rollDown;


        private readonly Timer rollupTimer;

        private readonly Timer rolldownTimer;

        private readonly Timer mouseTrackTimer;

        public CeForm()
        {
            Load += form_Load;
            Activated += form_Activated;
            Deactivate += form_Deactivate;
            FormClosing += form_FormClosing;
            rollupTimer = new Timer();
            rolldownTimer = new Timer();
            mouseTrackTimer = new Timer();
            rollupTimer.Interval = 10;
            rolldownTimer.Interval = 10;
            rollupTimer.Tick += timer_Tick;
            rolldownTimer.Tick += timer_Tick;
            mouseTrackTimer.Tick += mouseTrackTimer_Tick;
        }

        /// <summary>
        /// The setter ignores zero and negative values. form_Load writes the backing field directly
        /// with the current client height, so any value set before loading is replaced.
        /// </summary>
        protected int WindowHeight
        {
            get => windowHeightRoll;
            set
            {
                if (value > 0) windowHeightRoll = value;
            }
        }

        protected override void WndProc(ref Message msg)
        {
            // Only the auto-hide command is handled here; all other messages go to the base class.
            // Turning auto-hide off rolls the form down at once, even in the middle of a roll-up,
            // because RollDown stops the roll-up timer.
            if ((msg.Msg == wmSysCommand) && ((int)msg.WParam == 1))
            {
                autoHide = !autoHide;
                CheckMenuItem(menu, autoHideMenu, autoHide ? fChecked : fUnchecked);
                if (!autoHide) RollDown();
            }
            else
                base.WndProc(ref msg);
        }

        private void form_Load(object sender, EventArgs e)
        {
            // Passing 0 as revert returns the window's system menu for editing. The flag 0 on
            // RemoveMenu selects each item by its SC_ command value.
            menu = GetSystemMenu(Handle, 0);
            RemoveMenu(menu, scSize, 0);
            RemoveMenu(menu, scMinimize, 0);
            RemoveMenu(menu, scMaximize, 0);
            RemoveMenu(menu, scRestore, 0);
            InsertMenu(menu, -1, fSeparator, 0, string.Empty);
            autoHideMenu = InsertMenu(menu, -1, fString, autoHideMenuId, Properties.Resources.IDS_AutoHideMenu);
            CheckMenuItem(menu, autoHideMenu, autoHide ? fChecked : fUnchecked);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.Sizable;

            // Captures the full client height as the roll-down target before any roll can start.
            windowHeightRoll = ClientSize.Height;
            if (autoHide) OnAutohideChange();
        }


        private void OnAutohideChange()
        {
            if (autoHide)
            {
                RollUp();
            }

            if (!autoHide)
            {
                RollDown();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Only one direction flag is ever set, because RollUp clears rollDown and RollDown
            // clears rollUp. Example: with a target of 300 and a client height of 290 while
            // rolling down, the height becomes 310 and is clamped to 300; the timer then stops and
            // rolling is cleared.
            var stop = false;
            var clientRect = ClientRectangle;
            var height = clientRect.Height;

            if (rollUp)
            {
                height -= 20;
            }

            if (rollDown)
            {
                height += 20;
            }

            if (rollUp && rolling)
            {
                if (height <= windowMinHeight)
                {
                    height = windowMinHeight;
                    rollupTimer.Stop();
                    rollupTimer.Enabled = false;
                    stop = true;
                }

                clientRect.Height = height;
                ClientSize = clientRect.Size;
            }

            if (rollDown && rolling)
            {
                if (height >= windowHeightRoll)
                {
                    height = windowHeightRoll;
                    rolldownTimer.Stop();
                    rolldownTimer.Enabled = false;
                    stop = true;
                }

                clientRect.Height = height;
                ClientSize = clientRect.Size;
            }

            if (!stop) return;
            rolling = false;
            Update();
        }

        private void RollDown()
        {
            // The opposite timer is stopped first so a roll can reverse midway, continuing from
            // the current height.
            if (rollupTimer.Enabled)
            {
                rollupTimer.Stop();
                rollupTimer.Enabled = false;
            }

            rollUp = false;
            if (rollDown) return;
            if (!rolldownTimer.Enabled)
            {
                rolldownTimer.Enabled = true;
                rolldownTimer.Start();
                rolling = true;
            }

            rollDown = true;
        }

        private void RollUp()
        {
            if (rolldownTimer.Enabled)
            {
                rolldownTimer.Stop();
                rolldownTimer.Enabled = false;
            }

            rollDown = false;
            if (rollUp) return;
            if (!rollupTimer.Enabled)
            {
                rollupTimer.Enabled = true;
                rollupTimer.Start();
                rolling = true;
            }

            rollUp = true;
        }


        /// <summary>
        /// The timers are stopped and disposed on closing so no tick can touch the form afterwards.
        /// </summary>
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            rolldownTimer.Stop();
            rollupTimer.Stop();
            mouseTrackTimer.Stop();
            rolldownTimer.Dispose();
            rollupTimer.Dispose();
            mouseTrackTimer.Dispose();
        }


        /// <summary>
        /// Tracking runs only while the form is active, so an inactive form neither rolls up nor
        /// rolls down on its own.
        /// </summary>
        private void form_Deactivate(object sender, EventArgs e)
        {
            mouseTrackTimer.Stop();
            mouseTrackTimer.Enabled = false;
        }

        private void form_Activated(object sender, EventArgs e)
        {
            mouseTrackTimer.Enabled = true;
            mouseTrackTimer.Start();
        }

        /// <summary>
        /// This timer's interval is never set, so it ticks at the WinForms default of 100 ms. It
        /// does nothing unless auto-hide is on and no roll is running, so a roll it started
        /// finishes before it can reverse the direction.
        /// </summary>
        private void mouseTrackTimer_Tick(object sender, EventArgs e)
        {
            if (!autoHide || rolling) return;
            if (Bounds.Contains(Cursor.Position))
            {
                RollDown();
            }
            else
            {
                RollUp();
            }
        }
    }
}
