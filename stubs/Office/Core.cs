// Stand-in for Office's shared interop types (Microsoft.Office.Core). Office is the host program and
// is not rebuilt: enums only, with the values Office documents.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }

    public enum MsoFlipCmd { msoFlipHorizontal = 0, msoFlipVertical = 1 }
}
