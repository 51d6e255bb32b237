/*
 * Requires a settable Parent gliph and a read-only Children list.
 */
namespace GraphicObjects
{
    public interface IGliph
    {
        Gliph Parent { get; set; }
        GliphList Children { get; }
    }
}
