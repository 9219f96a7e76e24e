// Stand-in for PowerPoint's interop assembly (Microsoft.Office.Interop.PowerPoint). PowerPoint is
// the host program and is not rebuilt: interfaces, delegates and enums only, with the members the
// app calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public interface Application { }
}
