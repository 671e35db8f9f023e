using System.Linq;
using System.Text.Json;

namespace Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;

/// <summary>
/// PolygonData 范围: a JSON array of points, [{"lat":31.20,"lng":121.50},{"lat":31.20,"lng":121.51},...].
/// </summary>
public static class PrefabricationYardPolygonData
{
    /// <summary>
    /// Even-odd crossing test, so a point in the notch of a concave outline is outside. A null or empty
    /// outline contains nothing.
    /// </summary>
    public static bool Contains(string? polygonData, double lat, double lng)
    {
        if (string.IsNullOrEmpty(polygonData))
        {
            return false;
        }

        using var document = JsonDocument.Parse(polygonData);
        var points = document.RootElement.EnumerateArray()
            .Select(point => (Lat: point.GetProperty("lat").GetDouble(), Lng: point.GetProperty("lng").GetDouble()))
            .ToArray();

        var inside = false;
        for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
        {
            if ((points[i].Lat > lat) != (points[j].Lat > lat) &&
                lng < (points[j].Lng - points[i].Lng) * (lat - points[i].Lat) / (points[j].Lat - points[i].Lat) + points[i].Lng)
            {
                inside = !inside;
            }
        }

        return inside;
    }
}
