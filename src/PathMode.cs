/*
 * Two-value switch marking a path as Absolute or Relative.
 */
namespace ZalteVex.Model
{
    public enum PathMode
    {
        Absolute,
        Relative
    }
}
