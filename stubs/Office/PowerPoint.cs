// Stand-in for PowerPoint's interop assembly (Microsoft.Office.Interop.PowerPoint). PowerPoint is
// the host program and is not rebuilt: interfaces, delegates and enums only, with the members the
// app calls. A VARIANT member is dynamic, as in the real assembly with embedded interop types.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);

    /// <summary>
    /// Declares only two properties and one event, while PowerPoint's real Application interface
    /// has far more members.
    /// </summary>
    public interface Application
    {
        DocumentWindow ActiveWindow { get; }
        Presentation ActivePresentation { get; }
        event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
    }

    public interface DocumentWindow
    {
        Selection Selection { get; }
        View View { get; }
    }

    public interface View
    {
        dynamic Slide { get; set; }
        void GotoSlide(int Index);
    }

    public interface Presentation
    {
        Slides Slides { get; }
    }

    public interface Slides
    {
        Slide AddSlide(int Index, CustomLayout pCustomLayout);
    }

    public interface Slide
    {
        int SlideIndex { get; }
        CustomLayout CustomLayout { get; set; }
    }

    public interface CustomLayout { }

    public interface Selection
    {
        PpSelectionType Type { get; }
        TextRange TextRange { get; }
        TextRange2 TextRange2 { get; }
        ShapeRange ShapeRange { get; }
    }

    public interface TextRange
    {
        Font Font { get; }
    }

    public interface Font
    {
        MsoTriState Bold { get; set; }
        MsoTriState Italic { get; set; }
        MsoTriState Underline { get; set; }
        float Size { get; set; }
        ColorFormat Color { get; }
    }

    public interface ColorFormat
    {
        int RGB { get; set; }
    }

    public interface ShapeRange
    {
        float Height { get; set; }
        float Width { get; set; }
        ShadowFormat Shadow { get; }
        FillFormat Fill { get; }
        void IncrementRotation(float Increment);
        void Flip(MsoFlipCmd FlipCmd);
    }

    public interface ShadowFormat
    {
        MsoTriState Visible { get; set; }
        float OffsetX { get; set; }
        float OffsetY { get; set; }
    }

    public interface FillFormat
    {
        float Transparency { get; set; }
    }

    public enum PpSelectionType { ppSelectionNone = 0, ppSelectionSlides = 1, ppSelectionShapes = 2, ppSelectionText = 3 }
}
