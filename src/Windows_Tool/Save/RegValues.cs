/*
 * Keeps one shared RegValues object whose public NameValueKind arrays each hold the entries for
 * one group of registry settings. The GetInstance property builds that object on first access and
 * gives the same reference to every later caller on any thread. As a result, all code that reaches
 * the arrays through it reads and changes one common set of state.
 */

namespace Windows_Tool.Save
{
    /// <summary>
    /// This contains the values used in the HKLM and HKCU registry edits.
    /// </summary>
    public partial class RegValues
    {
        /// <summary>
        /// Each array is a public field with no initializer here. Any code holding the instance can
        /// replace or edit it, and every other user of the singleton sees the change. Until
        /// something assigns it, the field is null.
        /// </summary>
        public NameValueKind[] NewStartPanel;
        public NameValueKind[] Themes;
        public NameValueKind[] CLSID;
        public NameValueKind[] CLSID_PC;
        public NameValueKind[] CLSID_User;
        public NameValueKind[] CLSID_Trash;
        public NameValueKind[] CLSID_LAN;
        public NameValueKind[] DesktopSlideshow;
        public NameValueKind[] TaskBarAdvanced;
        public NameValueKind[] TrayNotify;
        public NameValueKind[] DataWin11;
        public NameValueKind[] TaskBarExplorer;
        public NameValueKind[] People;
        public NameValueKind[] ShoulderTap;
        public NameValueKind[] Search;
        public NameValueKind[] PenWorkspace;
        public NameValueKind[] TabletTip;
        public NameValueKind[] Touchpad;
        public NameValueKind[] International;
        public NameValueKind[] TaskBarContentDeliveryManager;
        public NameValueKind[] Feeds;
        public NameValueKind[] DSB;
        public NameValueKind[] StuckRects3;
        public NameValueKind[] Taskband;
        public NameValueKind[] PanelDesktop2;
        public NameValueKind[] DWM;
        public NameValueKind[] LockScreen;
        public NameValueKind[] Personalize;
        public NameValueKind[] Accent;
        public NameValueKind[] PersonalizationContentDeliveryManager;
        public NameValueKind[] AnyoneReadLockScreen;
        public NameValueKind[] TileCollection;
        public NameValueKind[] Lighting;
        public NameValueKind[] PersonalizationTabletTip;
        public NameValueKind[] TabletTipUserCustomTheme;
        public NameValueKind[] StartAdvanced;
        public NameValueKind[] StartAdvancedWin11;
        public NameValueKind[] StartWin11;
        public NameValueKind[] ContentDMStart;
        public NameValueKind[] Current;
        public NameValueKind[] StartIsBackAdvanced;
        public NameValueKind[] StartIsBack;
        public NameValueKind[] StartPage2;
        public NameValueKind[] StuckRectsLegacy;
        public NameValueKind[] ControlPanel_Bluetooth;
        public NameValueKind[] PushNotifications;
        public NameValueKind[] UserProfileEngagement;
        public NameValueKind[] Notifications;
        public NameValueKind[] Notifications2;
        public NameValueKind[] Tablet;
        public NameValueKind[] Tablet1;
        public NameValueKind[] Tablet2;
        public NameValueKind[] Tablet3;
        public NameValueKind[] MultiTasking;
        public NameValueKind[] MultiTasking2;
        public NameValueKind[] MultiTaskingWin10;
        public NameValueKind[] AppModelUnlock;
        public NameValueKind[] TaskbarDeveloperSettings;
        public NameValueKind[] ExplorerDev;
        public NameValueKind[] Dev;
        public NameValueKind[] Startup;
        public NameValueKind[] PowerShell;
        public NameValueKind[] Text;
        public NameValueKind[] Text2;
        public NameValueKind[] Text3;
        public NameValueKind[] Text4;
        public NameValueKind[] Text5;
        public NameValueKind[] CDP_Win10;
        public NameValueKind[] CDP_PageWin10;
        public NameValueKind[] CDP_Win11;
        public NameValueKind[] CDP_PageWin11;
        public NameValueKind[] DeviceSetup;
        public NameValueKind[] Bluetooth;
        public NameValueKind[] Mouse;
        public NameValueKind[] Mouse2;
        public NameValueKind[] EmbeddedInkControl;
        public NameValueKind[] EnableAppOffloading;
        public NameValueKind[] Display;
        public NameValueKind[] Display1;
        public NameValueKind[] Cursors;
        public NameValueKind[] ScreenMagnifier;
        public NameValueKind[] ColorFiltering;
        public NameValueKind[] ColorFiltering2;
        public NameValueKind[] Narrator;
        public NameValueKind[] NarratorHome;
        public NameValueKind[] NarratorNoRoam;
        public NameValueKind[] CursorIndicator;
        public NameValueKind[] CursorIndicator2;
        public NameValueKind[] Audio;
        public NameValueKind[] SoundSentry;
        public NameValueKind[] Keyboard;
        public NameValueKind[] Keyboard1;
        public NameValueKind[] KeyboardPreference;
        public NameValueKind[] KeyboardResponse;
        public NameValueKind[] StickyKeys;
        public NameValueKind[] ToggleKeys;
        public NameValueKind[] Osk;
        public NameValueKind[] MouseKeys;
        public NameValueKind[] System;
        public NameValueKind[] System2;
        public NameValueKind[] QTTabBar;
        public NameValueKind[] Plugins;
        public NameValueKind[] Toolbar;
        public NameValueKind[] Sudo;
        public NameValueKind[] QTTabBarControlPanelDesktop;
        public NameValueKind[] PoliciesExplorer;
        public NameValueKind[] BandLayout;
        public NameValueKind[] QTTabBar1043;
        public NameValueKind[] Events;
        public NameValueKind[] Interactive;
        public NameValueKind[] Plugins1043;
        public NameValueKind[] Steam;
        ///<summary>
        /// Make a singleton.
        ///</summary>
        private static volatile RegValues Class;
        /// <summary>
        /// This is a private object used only as the lock target in GetInstance. Outside code has
        /// no reference to it, so it cannot lock on it and stall creation.
        /// </summary>
        private static object SyncObject = new object();

        /// <summary>
        /// Creates the instance lazily on the first read and returns that same reference on every
        /// read afterwards. The Class field is volatile, so a thread reading it outside the lock
        /// sees either null or a fully constructed object.
        /// </summary>
        public static RegValues GetInstance
        {
            get
            {
                // Fast path: once the instance exists, callers return at once without taking the
                // lock.
                if (Class == null)
                {
                    // Only one thread at a time can run the creation step. Two threads that both
                    // saw null therefore cannot each build their own object.
                    lock (SyncObject)
                    {
                        // The field is checked again inside the lock. If threads A and B both pass
                        // the first check, A enters, creates the object and leaves. B then enters,
                        // finds the field already set here and skips creation, so both threads get
                        // A's instance.
                        if (Class == null)
                        {
                            // Publishing the reference is the last step of creation. Other threads
                            // reading the field at the first check pick it up only after this
                            // volatile write.
                            Class = new RegValues();
                        }
                    }
                }
                // The result is never null here: either the first check found an instance or the
                // locked block has just ensured one.
                return Class;
            }
        }
    }
}
