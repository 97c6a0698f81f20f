/*
 * A WinForms user control that re-parents itself into an Outlook window found by class name,
 * adding a collapsible tab strip inside that window. Add2Outlook looks up the window handles,
 * attaches two subclassers to two of them, and calls SetParent and then Redraw. Redraw shrinks the
 * parent pane by one pixel and restores it, so the pane lays out its children again. A splitter
 * strip resizes the panel by dragging, while the tab button toggles between collapseHeight and the
 * last expanded height and raises NavExpandEvent or NavCollapseEvent. Add2Outlook must run before
 * Redraw or SetOutlookTitle, since both use the handles it stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace OutlookExtender
{
    public class NavPanel : UserControl
    {

        /// <summary>
        /// Win32 SetWindowPos flag bits, combined with bitwise OR into the uFlags argument.
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOREDRAW = 0x0008;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020; /* The frame changed: send WM_NCCALCSIZE */
        private const uint SWP_SHOWWINDOW = 0x0040;
        private const uint SWP_HIDEWINDOW = 0x0080;
        private const uint SWP_NOCOPYBITS = 0x0100;
        private const uint SWP_NOOWNERZORDER = 0x0200; /* Don't do owner Z ordering */
        private const uint SWP_NOSENDCHANGING = 0x0400; /* Don't send WM_WINDOWPOSCHANGING */
        private const uint SWP_DRAWFRAME = SWP_FRAMECHANGED;
        private const uint SWP_NOREPOSITION = SWP_NOOWNERZORDER;
        private const uint SWP_DEFERERASE = 0x2000;
        private const uint SWP_ASYNCWINDOWPOS = 0x4000;

        /// <summary>
        /// Makes this control's native window a child of an Outlook window, so Outlook hosts and
        /// clips it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(
            IntPtr hWndChild,
            IntPtr hWndNewParent
        );

        /// <summary>
        /// Used by Redraw to resize hWndParentNavPane in place; the flags it passes make X, Y and
        /// hWndInsertAfter ignored.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(
            IntPtr hWnd,
            IntPtr hWndInsertAfter,
            int X,
            int Y,
            int cx,
            int cy,
            uint uFlags
         );

        /// <summary>
        /// Replaces the caption of the window whose handle is passed; SetOutlookTitle passes
        /// hWndOutlook.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetWindowText(
            IntPtr hWnd,
            string lpString
        );

        /// <summary>
        /// The client rectangle always starts at (0,0), so Right and Bottom are the client width
        /// and height.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetClientRect(
            IntPtr hWnd,
            out NavPanel.RECT lpRect
        );

        [DllImport("user32.dll")]
        internal static extern bool MoveWindow(
            IntPtr hWnd,
            int X,
            int Y,
            int nWidth,
            int nHeight,
            bool bRepaint
        );
 
        /// -------------------------------------------------------------------
        /// Object member declarations
        /// -------------------------------------------------------------------

        private IntPtr hWndOutlook;
        /// <summary>
        /// Window this panel is parented to, and the one Redraw resizes.
        /// </summary>
        private IntPtr hWndParentNavPane;
        /// <summary>
        /// Handed to NavTreeSubclasser; Add2Outlook stops if this handle is zero.
        /// </summary>
        private IntPtr hWndWunderBar;
        private IntPtr hWndSubWunderBar;
        /// <summary>
        /// Subclassers hold the native handles found in Add2Outlook; the finalizer releases them.
        /// </summary>
        private NavTreeSubclasser sbParentNavTree;
        private SubWunderbarSubclasser sbSubWunderbar;
        /// <summary>
        /// 1 to 6 select themed images in SetNormalColours; 0 and any other value use the default
        /// look.
        /// </summary>
        private int ColourSchemeID;
        /// <summary>
        /// Screen Y of the cursor when the splitter drag began.
        /// </summary>
        private int dragY;
        /// <summary>
        /// Smallest panel height: button plus splitter plus 2 pixels, set in the constructor.
        /// </summary>
        private int collapseHeight;
        /// <summary>
        /// Height that Maximise restores; starts at 200 and is overwritten by each Minimise.
        /// </summary>
        private int expandHeight = 200;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static reference to the most recently constructed panel; each new NavPanel overwrites
        /// it.
        /// </summary>
        public static UserControl ThisPanel;      
        public event dlgWunderbarFocus WunderbarFocusEvent;
        public event dlgNavExpand NavExpandEvent;
        public event dlgNavCollapse NavCollapseEvent;
        public delegate void dlgWunderbarFocus(); 
        public delegate void dlgNavExpand();
        public delegate void dlgNavCollapse();
        protected PictureBox pbxSplitter;
        protected Button btnOLTab;      

        /// -------------------------------------------------------------------
        /// Constructor
        /// -------------------------------------------------------------------
        public NavPanel()
        {
            // Must come first, because collapseHeight below reads the sizes of the controls
            // created here.
            InitializeComponent();
            // Kept hidden until Add2Outlook has parented the panel.
            this.Visible = false;
            ThisPanel = this;
            // With the designer sizes this is 30 + 7 + 2 = 39 pixels.
            collapseHeight = this.btnOLTab.Height + this.pbxSplitter.Height + 2;
        }

        /// -------------------------------------------------------------------
        /// Destructor
        ///
        /// Clean up references to other objects so garbage collector can
        /// destroy these instances.
        /// -------------------------------------------------------------------
        ~NavPanel()
        {
            // Null checks cover a panel whose Add2Outlook never ran or failed before the
            // subclassers were created.
            if (this.sbParentNavTree != null) this.sbParentNavTree.ReleaseHandle();
            if (this.sbSubWunderbar != null) this.sbSubWunderbar.ReleaseHandle();
        }

        /// -------------------------------------------------------------------
        /// Add this new panel to the bottom of the Outlook Navigation Page
        /// -------------------------------------------------------------------
        public void Add2Outlook(string OutlookCaption)
        {
            // Any failure, including the zero-handle throw below, is only traced, and the
            // remaining steps are skipped, so the panel stays hidden.
            try
            {
                hWndOutlook = Support.GetOutlookHandle(OutlookCaption);
                hWndParentNavPane = Support.GetHwndByClass("AfxWndW", OutlookCaption);
                hWndWunderBar = Support.GetHwndByClass("WUNDERBAR", OutlookCaption);
                hWndSubWunderBar = Support.GetHwndByClass("NetUIHWND", OutlookCaption);

                System.Diagnostics.Debug.WriteLine("hWndParentNavPane hWnd =" + hWndParentNavPane.ToString());
                System.Diagnostics.Debug.WriteLine("hWndWunderBar hWnd =" + hWndWunderBar.ToString());
                System.Diagnostics.Debug.WriteLine("hWndSubWunderBar hWnd =" + hWndSubWunderBar.ToString());

                // Only this handle is checked; the other handles are used as found.
                if (hWndWunderBar == IntPtr.Zero)
                {
                    throw new Exception("Failed to get HWND for Wunderbar");
                }

                sbParentNavTree = new NavTreeSubclasser();
                sbParentNavTree.AssignHandle(hWndWunderBar);        //Make it safe to drop the WunderBar

                sbSubWunderbar = new SubWunderbarSubclasser();
                // Subscribed before AssignHandle so focus events raised once the handle is
                // attached reach this panel, which re-raises them as WunderbarFocusEvent.
                sbSubWunderbar.WunderFocusEvent += new SubWunderbarSubclasser.dlgWunderFocus(sbWunderbar_WunderbarFocusEvent);
                sbSubWunderbar.AssignHandle(hWndSubWunderBar);      //Trap the dragging down the hWndSubControl

                // Parent first, then force a re-layout, and only then show, so the panel appears
                // inside the resized pane.
                SetParent(this.Handle, this.hWndParentNavPane);
                Redraw();
                this.Visible = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("NavPanel.Add2Outlook: " + ex.Message);
            }
        }

        /// -------------------------------------------------------------------
        /// Handle fixing the Outlook Title bar
        /// -------------------------------------------------------------------
        public void SetOutlookTitle(string newTitle)
        {
            // Before Add2Outlook runs, hWndOutlook is still zero.
            SetWindowText(hWndOutlook, newTitle);
        }

        /// -------------------------------------------------------------------
        /// A bit nasty but it makes sure that Outlook resizes its sub-controls
        /// -------------------------------------------------------------------
        public void Redraw()
        {
            try
            {
                NavPanel.RECT r;
                NavPanel.GetClientRect(hWndParentNavPane, out r);
                // Bottom and Right equal height and width because the client rectangle starts at
                // zero.
                int newHeight = r.Bottom;
                int newWidth = r.Right;

                // Shrinking by one pixel and restoring, e.g. 300 to 299 to 300, gives two real
                // size changes; setting the same size once would change nothing and trigger no
                // re-layout.
                SetWindowPos(hWndParentNavPane, IntPtr.Zero, 0, 0, newWidth, newHeight - 1, SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE);
                SetWindowPos(hWndParentNavPane, IntPtr.Zero, 0, 0, newWidth, newHeight, SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("NavPanel.Redraw exception :" + ex.Message);
            }
        }

        public void Minimise()
        {
            // Saves the current height first so Maximise can return to it; two Minimise calls in a
            // row would save collapseHeight itself.
            expandHeight = this.Height;
            this.Height = this.collapseHeight;
        }

        public void Maximise()
        {
            this.Height = expandHeight;
        }

        /// <summary>
        /// Scheme 0 asks Support.GetColorScheme; its result is used unchanged.
        /// </summary>
        public void SetColourScheme(int scheme)
        {
            ColourSchemeID = scheme;

            if (ColourSchemeID == 0)
            {
                ColourSchemeID = Support.GetColorScheme();
            }

            this.SetNormalColours();
        }

        private void sbWunderbar_WunderbarFocusEvent()
        {
            if (this.WunderbarFocusEvent != null) WunderbarFocusEvent();
        }

        /// -------------------------------------------------------------------
        /// Colourise the appropriate control 
        /// -------------------------------------------------------------------
        private void SetNormalColours()
        {
            // Cases 2 and 3 share the silver look; the three 2003 cases share one BackColor and
            // differ only in images.
            switch (ColourSchemeID)
            {
                case 1:
                    //OL2007 Blue
                    this.btnOLTab.BackgroundImage = Properties.Resources.blue2007;
                    this.pbxSplitter.BackgroundImage = Properties.Resources.blue2007;
                    this.BackColor = Color.FromArgb(255, 96, 139, 196);
                    break;

                case 2:
                case 3:
                    //OL2007 Silver and black
                    this.btnOLTab.BackgroundImage = Properties.Resources.silver2007;
                    this.pbxSplitter.BackgroundImage = Properties.Resources.silver2007;
                    this.BackColor = Color.FromArgb(255, 192, 192, 192);
                    break;

                case 4:
                    //OL2003
                    this.btnOLTab.BackgroundImage = Properties.Resources.blue2003;
                    this.pbxSplitter.BackgroundImage = Properties.Resources.blue2003title;
                    this.BackColor = Color.FromArgb(255, 0, 84, 227);
                    break;

                case 5:
                    //Olive 2003
                    this.btnOLTab.BackgroundImage = Properties.Resources.olive2003;
                    this.pbxSplitter.BackgroundImage = Properties.Resources.olive2003title;
                    this.BackColor = Color.FromArgb(255, 0, 84, 227);
                    break;

                case 6:
                    //Silver 2003
                    this.btnOLTab.BackgroundImage = Properties.Resources.silver2003;
                    this.pbxSplitter.BackgroundImage = Properties.Resources.silver2003title;
                    this.BackColor = Color.FromArgb(255, 0, 84, 227);
                    break;

                case 0:
                default:
                    //OL XP/2000
                    this.btnOLTab.BackgroundImage = Properties.Resources.grad;
                    this.pbxSplitter.BackgroundImage = Properties.Resources.bar;
                    this.BackColor = Color.Silver;
                    break;
            }
        }

        /// -------------------------------------------------------------------
        /// Colourise the appropriate control
        /// -------------------------------------------------------------------
        private void SetHighlightColours()
        {
            // Scheme 0 drops the image so the flat BackColor shows; every other scheme uses one
            // hover image. MouseLeave restores via SetNormalColours.
            if (ColourSchemeID == 0)
            {
                //XP/2000
                this.btnOLTab.BackgroundImage = null;
                this.btnOLTab.BackColor = Color.FromArgb(133, 146, 181);
                return;
            }

            //2007 and 2003
            this.btnOLTab.BackgroundImage = Properties.Resources.orange_hover2007;
        }

        private void pbxSplitter_MouseDown(object sender, MouseEventArgs e)
        {
            // Capture keeps MouseUp coming to the splitter even if the pointer leaves it.
            this.pbxSplitter.Capture = true;
            // Screen coordinates are used because the panel itself moves while it is resized.
            this.dragY = Cursor.Position.Y;
        }

        private void pbxSplitter_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbxSplitter.Capture = false;
            // Positive when dragged upward, so the panel grows.
            int deltaY = this.dragY - Cursor.Position.Y;

            // Clamps to collapseHeight: Height 100 dragged down 80 gives deltaY -80, and 20 < 39
            // adds 19, so deltaY becomes -61 and the height ends at 39.
            if (this.Height + deltaY < this.collapseHeight) deltaY += this.collapseHeight - (this.Height + deltaY);

            // Top and Height change by the same amount, so the bottom edge stays fixed and the
            // panel grows or shrinks upward.
            this.Top += deltaY;
            this.Height += deltaY;
            Redraw();
        }

        /// <summary>
        /// At or below collapseHeight counts as collapsed, so the click expands; otherwise it
        /// collapses.
        /// </summary>
        private void btnOLTab_Click(object sender, EventArgs e)
        {
            //Make the thing swoosh down or swooosh upto maximum size
            if (this.Height <= this.collapseHeight)
            {
                Maximise();
                //We need to specifically raise a NavExpand event.
                if (NavExpandEvent != null) NavExpandEvent();
            }
            else
            {
                Minimise();
                if (NavCollapseEvent != null) NavCollapseEvent();
            }
            Redraw();
        }

        private void btnOLTab_MouseEnter(object sender, EventArgs e)
        {
            SetHighlightColours();
        }

        private void btnOLTab_MouseLeave(object sender, EventArgs e)
        {
            SetNormalColours();
        }

        private void btnOLTab_Enter(object sender, EventArgs e)
        {
            pbxSplitter.Focus();
        }

        private void pbxSplitter_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard designer disposal of the components container before the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOLTab = new System.Windows.Forms.Button();
            this.pbxSplitter = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSplitter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOLTab
            // 
            this.btnOLTab.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnOLTab.AutoEllipsis = true;
            this.btnOLTab.BackgroundImage = global::OutlookExtender.Properties.Resources.grad;
            this.btnOLTab.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnOLTab.FlatAppearance.BorderSize = 0;
            this.btnOLTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOLTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOLTab.Location = new System.Drawing.Point(1, 116);
            this.btnOLTab.Name = "btnOLTab";
            this.btnOLTab.Size = new System.Drawing.Size(146, 30);
            this.btnOLTab.TabIndex = 1;
            this.btnOLTab.Text = "My Tab";
            this.btnOLTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOLTab.UseVisualStyleBackColor = true;
            this.btnOLTab.Click += new System.EventHandler(this.btnOLTab_Click);
            this.btnOLTab.Enter += new System.EventHandler(this.btnOLTab_Enter);
            this.btnOLTab.MouseEnter += new System.EventHandler(this.btnOLTab_MouseEnter);
            this.btnOLTab.MouseLeave += new System.EventHandler(this.btnOLTab_MouseLeave);
            // 
            // pbxSplitter
            // 
            this.pbxSplitter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pbxSplitter.BackgroundImage = global::OutlookExtender.Properties.Resources.bar;
            this.pbxSplitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxSplitter.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.pbxSplitter.Image = global::OutlookExtender.Properties.Resources.dots;
            this.pbxSplitter.Location = new System.Drawing.Point(1, 0);
            this.pbxSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.pbxSplitter.Name = "pbxSplitter";
            this.pbxSplitter.Size = new System.Drawing.Size(146, 7);
            this.pbxSplitter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxSplitter.TabIndex = 0;
            this.pbxSplitter.TabStop = false;
            this.pbxSplitter.Click += new System.EventHandler(this.pbxSplitter_Click);
            this.pbxSplitter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxSplitter_MouseDown);
            this.pbxSplitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxSplitter_MouseUp);
            // 
            // NavPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.btnOLTab);
            this.Controls.Add(this.pbxSplitter);
            this.Name = "NavPanel";
            this.Size = new System.Drawing.Size(148, 148);
            ((System.ComponentModel.ISupportInitialize)(this.pbxSplitter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fields follow the Win32 RECT order, so GetClientRect can fill the struct directly.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
