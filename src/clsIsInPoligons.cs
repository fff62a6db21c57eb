/*
 * Decides whether a GPS point lies inside a polygon of VERTICE corners using the even-odd
 * ray-crossing rule, treating latitude and longitude as flat coordinates. GetPoints packs four
 * corners, in order, for that test.
 */
namespace talvalix
{
    class clsIsInPoligons
    {
        public struct VERTICE
        {
            public double Latitudine, Longitudine;
        }
        public static bool IsInPolygon(VERTICE[] points, double Ext_Lat, double Ext_Lon)
        {
            int i, j;
            int nvert = points.Length;
            bool c = false;

            // j trails i and starts at the last vertex, so each pass examines edge j to i, and the
            // first pass closes the polygon.
            for (i = 0, j = nvert - 1; i < nvert; j = i++)
            {
                if (((points[i].Longitudine < Ext_Lon) && (points[j].Longitudine >= Ext_Lon)) ||
                        ((points[j].Longitudine < Ext_Lon) && (points[i].Longitudine >= Ext_Lon)))
                {
                    // The straddle check above ensures the two longitudes differ, so this division
                    // cannot be by zero. Each edge crossed below Ext_Lat flips c, and an odd count
                    // means the point is inside.
                    if (points[i].Latitudine + (Ext_Lon - points[i].Longitudine) / (points[j].Longitudine - points[i].Longitudine) * (points[j].Latitudine - points[i].Latitudine) < Ext_Lat)
                        c = !c;
                }
            }
            return c;
        }
        public static VERTICE[] GetPoints(double Ext_Lat1, double Ext_Lon1, double Ext_Lat2, double Ext_Lon2, double Ext_Lat3, double Ext_Lon3, double Ext_Lat4, double Ext_Lon4)
        {
            VERTICE[] wPoint = new VERTICE[4];
            wPoint[0].Latitudine = Ext_Lat1;
            wPoint[0].Longitudine = Ext_Lon1;
            wPoint[1].Latitudine = Ext_Lat2;
            wPoint[1].Longitudine = Ext_Lon2;
            wPoint[2].Latitudine = Ext_Lat3;
            wPoint[2].Longitudine = Ext_Lon3;
            wPoint[3].Latitudine = Ext_Lat4;
            wPoint[3].Longitudine = Ext_Lon4;
            return wPoint;
        }
    }
}
