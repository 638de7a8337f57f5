using System.Data;

namespace common
{
    /// <summary>
    /// بسته بندی DataSet فایل های پشتیبان (*.bak)؛ همان قالب DataPacker
    /// </summary>
    public class DataPacker2
    {
        public static byte[] PackDataSet(DataSet ds)
        {
            return DataPacker.PackDataSet(ds);
        }

        public static DataSet UnpackData(byte[] data)
        {
            return DataPacker.UnpackData(data);
        }
    }
}
