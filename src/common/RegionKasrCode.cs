 

/*
 * Pairs a region id, a KasrCode and an IsVam flag as one record.
 */
namespace Common
{
    public class RegionKasrCode
    {
        public long regionId;
        public long kasrCode;
        public bool IsVam;
    }
}
