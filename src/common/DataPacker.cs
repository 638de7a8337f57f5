using System.Data;
using System.IO;
using System.IO.Compression;

namespace common
{
    /// <summary>
    /// بسته بندی DataSet در فایل های *.info و برگرداندن آن: XML همراه با ساختار جدول ها، فشرده با GZip
    /// </summary>
    public class DataPacker
    {
        public static byte[] PackDataSet(DataSet ds)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    ds.WriteXml(gz, XmlWriteMode.WriteSchema);
                }
                return ms.ToArray();
            }
        }

        public static DataSet UnpackData(byte[] data)
        {
            DataSet ds = new DataSet();
            using (MemoryStream ms = new MemoryStream(data))
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress))
            {
                ds.ReadXml(gz, XmlReadMode.ReadSchema);
            }
            return ds;
        }
    }
}
