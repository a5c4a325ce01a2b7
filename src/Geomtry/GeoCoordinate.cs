/*
 * Declares an empty class that holds no data and no behaviour.
 */
namespace ZalteVex.Geomtry
{
    public class GeoCoordinate
    {
    }
}
