using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using PowerPointProcess = Microsoft.Office.Interop.PowerPoint.Application;
using MsoTriState = Microsoft.Office.Core.MsoTriState;
using MsoTextStrike = Microsoft.Office.Core.MsoTextStrike;

namespace ScreenPad_Office
{
    partial class PowerPointPlugins
    {
        public bool isConnect;

        /// <summary>
        /// The status object is created once and reused, so every pptEvent handler receives the
        /// same instance and sees its pptStatus change on later selection events.
        /// </summary>
        private PPTEventArgs status = new PPTEventArgs(PPTStatus.CLOSED);
        public event EventHandler pptEvent;

        /// <summary>
        /// Distance in points of the shadow from the shape, both across and down.
        /// </summary>
        private const float SHADOW_OFFSET = 4f;

        private PowerPointProcess pptApp;
        private TextRange selectText;
        private Microsoft.Office.Core.TextRange2 selectText2;
        private ShapeRange selectShape;

        public PowerPointPlugins()
        {
            // The PowerPoint connection is made on a separate thread, so the constructor returns
            // before isConnect is set and callers may see it false for a short while.
            Thread PlugIn_MainThread = new Thread(new ThreadStart(InitialComObject));
            PlugIn_MainThread.Start();
        }

        private void InitialComObject()
        {
            InitialPPTComObject(5);
        }

        #region InitialComObject

        ~PowerPointPlugins()
        {
            ReleasePPTComObject();
        }

        /// <summary>
        /// Tries up to retryCount times, 50 ms apart, to attach to a running PowerPoint instance.
        /// Returns false when PowerPoint never answers.
        /// </summary>
        public bool InitialPPTComObject(int retryCount)
        {
            // Callers only ask again once isConnect is false, so an earlier connection is dropped
            // first and its event handler is not hooked a second time.
            ReleasePPTComObject();

            int i = 0;
            while (i++ < retryCount)
            {
                try
                {
                    pptApp = (PowerPointProcess)Marshal.GetActiveObject("PowerPoint.Application");
                    SetPPTEvent();
                    isConnect = true;
                }
                catch (Exception)
                {
                    Thread.Sleep(50);
                    continue;
                }
                break;
            }
            return this.isConnect;
        }

        private void SetPPTEvent()
        {
            pptApp.WindowSelectionChange += new EApplication_WindowSelectionChangeEventHandler(WindowSelectionChange);
        }

        /// <summary>
        /// Runs in the finalizer too, so it never throws.
        /// </summary>
        public void ReleasePPTComObject()
        {
            try
            {
                if (pptApp != null)
                {
                    pptApp.WindowSelectionChange -= new EApplication_WindowSelectionChangeEventHandler(WindowSelectionChange);
                    Marshal.ReleaseComObject(pptApp);
                }
            }
            catch (Exception) { }
            pptApp = null;
            isConnect = false;
        }

        #endregion

        public void KillPowerPointProcess()
        {
            // Every process whose name contains "powerpnt", in any letter case, is killed, and
            // unsaved work is lost. A process that has already exited or cannot be ended is
            // skipped.
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.ToLower().Contains("powerpnt"))
                {
                    try
                    {
                        process.Kill();
                    }
                    catch (Exception) { }
                }
            }
        }

        private void WindowSelectionChange(Selection Sel)
        {
            try
            {
                // Selected text keeps both text ranges, since strikethrough is only reachable
                // through TextRange2. A slide selection or no selection reports SELECT_SLIDE.
                switch (Sel.Type)
                {
                    case PpSelectionType.ppSelectionText:
                        selectText = Sel.TextRange;
                        selectText2 = Sel.TextRange2;
                        status.pptStatus = PPTStatus.SELECT_TEXT;
                        break;
                    case PpSelectionType.ppSelectionShapes:
                        selectShape = Sel.ShapeRange;
                        status.pptStatus = PPTStatus.SELECT_SHAPE;
                        break;
                    default:
                        status.pptStatus = PPTStatus.SELECT_SLIDE;
                        break;
                }

                // Handlers run on PowerPoint's event thread and any exception they throw is
                // swallowed by the catch below.
                pptEvent?.Invoke(this, status);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds a slide with the current slide's layout right after it and shows the new slide.
        /// </summary>
        public void Powerpoint_NewSlide()
        {
            try
            {
                Slide slide = (Slide)pptApp.ActiveWindow.View.Slide;
                int index = slide.SlideIndex;

                pptApp.ActivePresentation.Slides.AddSlide(index + 1, slide.CustomLayout);
                pptApp.ActiveWindow.View.GotoSlide(index + 1);
            }
            catch (Exception) { }
        }

        public void Powerpoint_FontControl(FontControl mode)
        {
            try
            {
                if (selectText != null)
                {
                    switch (mode)
                    {
                        case FontControl.Bold:
                            // A mixed range is neither msoTrue nor msoFalse, so the toggle turns it
                            // on.
                            selectText.Font.Bold = selectText.Font.Bold == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                            break;
                        case FontControl.Italic:
                            selectText.Font.Italic = selectText.Font.Italic == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                            break;
                        case FontControl.Underline:
                            selectText.Font.Underline = selectText.Font.Underline == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                            break;
                        case FontControl.Strikethrough:
                            // The classic Font has no strikethrough. Single or double strike
                            // counts as on and is cleared; none or mixed becomes a single strike.
                            selectText2.Font.Strike = selectText2.Font.Strike > MsoTextStrike.msoNoStrike ? MsoTextStrike.msoNoStrike : MsoTextStrike.msoSingleStrike;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception) { }
        }

        public void Powerpoint_FontSize(int fontSize)
        {
            try
            {
                if (selectText != null)
                {
                    selectText.Font.Size = fontSize;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The value is a BGR integer, as ColorTranslator.ToOle gives it.
        /// </summary>
        public void Powerpoint_FontColor(int value)
        {
            try
            {
                if (selectText != null)
                {
                    selectText.Font.Color.RGB = value;
                }
            }
            catch (Exception) { }
        }

        public void Powerpoint_RotateShape(int mode, double value)
        {
            try
            {
                // The shapes are read again from the live selection rather than taken from the
                // cached selectShape, so it works even when the selection event was missed.
                selectShape = pptApp.ActiveWindow.Selection.ShapeRange;

                if (mode == 0)
                {
                    // The value is added to the current rotation; positive turns clockwise.
                    selectShape.IncrementRotation((float)value);
                }
                else if (mode == 1)
                {
                    selectShape.Flip(Microsoft.Office.Core.MsoFlipCmd.msoFlipVertical);
                }
                else if (mode == 2)
                {
                    selectShape.Flip(Microsoft.Office.Core.MsoFlipCmd.msoFlipHorizontal);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the shadow of the selected shapes: 0 upper right, 1 lower right, 2 upper left,
        /// 3 lower left. Any other mode does nothing.
        /// </summary>
        public void Powerpoint_Shadow(int mode)
        {
            try
            {
                float offsetX;
                float offsetY;

                // OffsetY grows downward, so a shadow above the shape needs a negative value.
                switch (mode)
                {
                    case 0:
                        offsetX = SHADOW_OFFSET;
                        offsetY = -SHADOW_OFFSET;
                        break;
                    case 1:
                        offsetX = SHADOW_OFFSET;
                        offsetY = SHADOW_OFFSET;
                        break;
                    case 2:
                        offsetX = -SHADOW_OFFSET;
                        offsetY = -SHADOW_OFFSET;
                        break;
                    case 3:
                        offsetX = -SHADOW_OFFSET;
                        offsetY = SHADOW_OFFSET;
                        break;
                    default:
                        return;
                }

                selectShape = pptApp.ActiveWindow.Selection.ShapeRange;
                selectShape.Shadow.Visible = MsoTriState.msoTrue;
                selectShape.Shadow.OffsetX = offsetX;
                selectShape.Shadow.OffsetY = offsetY;
            }
            catch (Exception) { }
        }

        public void Powerpoint_ZoomShape(double height, double width)
        {
            try
            {
                selectShape = pptApp.ActiveWindow.Selection.ShapeRange;

                // Height is set before width, so with a locked aspect ratio the width setting wins
                // and height may change again.
                selectShape.Height = (float)height;
                selectShape.Width = (float)width;
            }
            catch (Exception) { }
        }

        public void Powerpoint_ShapeGetHeightAndWidth(out double height, out double width)
        {
            try
            {
                selectShape = pptApp.ActiveWindow.Selection.ShapeRange;
                height = selectShape.Height;
                width = selectShape.Width;
            }
            catch (Exception)
            {
                // Zero for both sizes means no shape could be read, not a shape of zero size.
                height = 0;
                width = 0;
            }
        }

        /// <summary>
        /// Fill transparency of the selected shapes, from 0 (opaque) to 1 (clear); 0 when no shape
        /// can be read.
        /// </summary>
        public float Powerpoint_GetTransparent()
        {
            try
            {
                selectShape = pptApp.ActiveWindow.Selection.ShapeRange;
                return selectShape.Fill.Transparency;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public void Powerpoint_SetTransparent(float value)
        {
            try
            {
                selectShape = pptApp.ActiveWindow.Selection.ShapeRange;
                selectShape.Fill.Transparency = value;
            }
            catch (Exception) { }
        }
    }
}
