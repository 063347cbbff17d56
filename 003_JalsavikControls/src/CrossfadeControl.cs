/*
 * Covers a control with a borderless, topmost snapshot of itself and fades that snapshot out, so a
 * change made to the control underneath shows as a crossfade. CreateAndShow builds and shows the
 * overlay, and the caller then calls BeginCrossfade. Fading runs only after both that call and
 * OnShown have happened. Only one overlay exists at a time, tracked in a static field that the
 * constructor replaces and OnHandleDestroyed clears. The overlay closes when the fade ends, on a
 * mouse click, on a timeout, when the application is deactivated, or when the control or its form
 * moves or resizes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.WindowsAPI;
using Jalsavik.Misc;
using System.Windows.Forms.VisualStyles;

namespace Jalsavik.Controls
{
    public class CrossfadeControl : Form
    {
        /// <summary>
        /// Holds the overlay now on screen. A new overlay closes the previous one before taking its
        /// place, and the field is cleared when the window handle is destroyed.
        /// </summary>
        static CrossfadeControl _staticCurrentCrossfadeControl = null;
        public static int TimeOut_ms = 3000;
        public static bool Disabled = false; //Do not use it. It is a dirty workaround to disable CrossfadeControl for Sample_StartFrameWork.

        /// <summary>
        /// Returns null and shows nothing when Disabled is set or the control has no width or
        /// height, so callers must allow for a null result.
        /// </summary>
        public static CrossfadeControl CreateAndShow(Control ctrl)
        {
            if (Disabled)
                return null;
            if (ctrl.Height<=0 || ctrl.Width<=0)
                    return null;
            CrossfadeControl result = new CrossfadeControl(ctrl);
            result.Show();
            return result;
        }

        Control _ctrl;
        Image _image;
        bool _shouldStart;
        bool _isVisible;
        Form _parentForm;

        #region Component Designer generated code

        private System.ComponentModel.IContainer _components;

        private System.Windows.Forms.Timer _fadeTimer;
        private System.Windows.Forms.Timer _timeoutTimer;

        WindowDeactivationSuppressor _windowDeactivationSuppressor;


        /// <summary>
        /// Creation goes through CreateAndShow. The snapshot is copied from the screen here, before
        /// the overlay is shown, so it holds the control as it looks at that moment.
        /// </summary>
        private CrossfadeControl(Control ctrl)
        {
            //Kill alten CrossfadeControl
            if (_staticCurrentCrossfadeControl != null)
                _staticCurrentCrossfadeControl.Close();
            _staticCurrentCrossfadeControl = this;

            //Init Param
            _ctrl = ctrl;

            int startTicks = System.Environment.TickCount;
            _image = ControlToImage.GetImage(ctrl, ControlToImageMethod.CopyScreen);
            Log.Debug("CrossfadeControl created. (GetImage needed {0}ms)", System.Environment.TickCount - startTicks);


            _shouldStart = false;
            _isVisible = false;


            //InitializeComponent
            this._components = new System.ComponentModel.Container();
            //
            // _fadeTimer
            //
            this._fadeTimer = new System.Windows.Forms.Timer(this._components);
            this._fadeTimer.Interval = 20;
            this._fadeTimer.Tick += new System.EventHandler(this._fadeTimer_Tick);
            //
            // _timeoutTimer
            //
            this._timeoutTimer = new System.Windows.Forms.Timer(this._components);
            // If no fade tick arrives within this interval, for example because BeginCrossfade is
            // never called, the timeout tick aborts the overlay.
            this._timeoutTimer.Interval = TimeOut_ms;
            this._timeoutTimer.Tick += new System.EventHandler(this._timeoutTimer_Tick);
            this._timeoutTimer.Enabled = true;
            //
            // CrossfadeControl
            //
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;

            this.Location = ControlHelper.GetControlScreenLocation(_ctrl);
            this.Size = _ctrl.Size;

            this.Opacity = 1;

            Form parentForm = ctrl.FindForm();
            _parentForm = parentForm;
            _windowDeactivationSuppressor = new WindowDeactivationSuppressor(parentForm, true);
            _windowDeactivationSuppressor.ApplicationGetsDeactivated += _windowDeactivationSuppressor_ApplicationGetsDeactivated;

            // Additionaly abort if the underlying control or its window has moved or changed:
            ctrl.LocationChanged += new System.EventHandler(_AbortProc);
            ctrl.SizeChanged += new System.EventHandler(_AbortProc);

            parentForm.SizeChanged += _AbortProc;
            parentForm.LocationChanged += _AbortProc;

        }
        #endregion Component Designer generated code
        #region Diverse Overrides: Dispose etc
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Undoes every subscription made in the constructor, releases the snapshot and clears the
        /// static slot, whether the window closed from the fade, an abort or a newer overlay.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            _windowDeactivationSuppressor.StopSuppressing();
            _ctrl.LocationChanged -= _AbortProc;
            _ctrl.SizeChanged -= _AbortProc;
            _parentForm.SizeChanged -= _AbortProc;
            _parentForm.LocationChanged -= _AbortProc;
            _image.Dispose();
            _staticCurrentCrossfadeControl = null;
        }
        /// <summary>
        /// The overlay's whole look is the snapshot drawn unscaled from the top-left corner, and
        /// OnPaint stays empty so nothing is drawn over it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(_image, new Point(0, 0));
        }
        protected override void OnPaint(PaintEventArgs e)
        {

        }
        protected override void OnShown(EventArgs e)
        {
            //OnShown the Opacity isn't set on the first paint event. 
            base.OnShown(e);
            _isVisible = true;
            if (_shouldStart && _isVisible)
            {
                _fadeTimer.Enabled = true;
                Log.Debug("CrossfadeControl: Fading started");
            }
        }

        /// <summary>
        /// May be called before or after the form is shown; whichever of this and OnShown comes
        /// second enables the fade timer.
        /// </summary>
        public void BeginCrossfade()
        {
            this.Opacity = 0.99; //Do NOT SET THE Opacity to 1 !
            _shouldStart = true;
            if (_shouldStart && _isVisible)
            {
                _fadeTimer.Enabled = true;
                Log.Debug("CrossfadeControl: Fading started");
            }
        }

        #endregion
        /// <summary>
        /// From 0.99, opacity drops by 0.2 per 20 ms tick: 0.79, 0.59, 0.39, 0.19, then no longer
        /// above zero. The next tick closes the form, about 120 ms in all. The first tick also
        /// stops the timeout timer.
        /// </summary>
        void _fadeTimer_Tick(object sender, EventArgs e)
        {
            _timeoutTimer.Enabled = false;
            if (this.Opacity > 0.0)
                this.Opacity = this.Opacity - 0.2;
            else
            {
                _fadeTimer.Enabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// Shared by every abort path. It detaches the move and resize handlers, stops both timers
        /// and closes the form, and OnHandleDestroyed then does the remaining cleanup.
        /// </summary>
        void _Abort()
        {
            Form parentForm = _ctrl.FindForm();

            _ctrl.LocationChanged -= new System.EventHandler(_AbortProc);
            _ctrl.SizeChanged -= new System.EventHandler(_AbortProc);
            if (parentForm != null)
            {
                parentForm.SizeChanged -= _AbortProc;
                parentForm.LocationChanged -= _AbortProc;
            }

            _timeoutTimer.Enabled = false;
            _fadeTimer.Enabled = false;
            this.Close();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _Abort();
        }
        void _timeoutTimer_Tick(object sender, EventArgs e)
        {
            Log.Debug("Timeout!");
            _Abort();
        }

        void _windowDeactivationSuppressor_ApplicationGetsDeactivated(object sender, EventArgs e)
        {
            _Abort();
        }

        void _AbortProc(object sender, EventArgs e)
        {
            _Abort();
        }
    }
}
