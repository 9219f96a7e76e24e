// Stand-in for Office's shared interop types (Microsoft.Office.Core). Office is the host program and
// is not rebuilt: interfaces and enums only, with the members the app calls and the values Office
// documents.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }

    public enum MsoFlipCmd { msoFlipHorizontal = 0, msoFlipVertical = 1 }

    public enum MsoTextStrike { msoStrikeMixed = -2, msoNoStrike = 0, msoSingleStrike = 1, msoDoubleStrike = 2 }

    public interface TextRange2
    {
        Font2 Font { get; }
    }

    public interface Font2
    {
        MsoTextStrike Strike { get; set; }
    }
}
