/*
 * Two-value switch between a Get direction and a Set direction.
 */
namespace ZalteVex.Model
{
    public enum DataMode
    {
        Get,
        Set
    }
}
