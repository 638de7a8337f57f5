using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// توابع عمومی: فایل تنظیمات و رمزنگاری متن
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// مسیر فایل تنظیمات اتصال و کاربران (common.info)
        /// </summary>
        public static string filename = "";

        /// <summary>
        /// رمز کردن متن با TripleDES و نمایش هگز آن.
        /// با useHashing کلید از چکیده MD5 متن کلید ساخته می شود
        /// </summary>
        public static string EncryptWithHex(string value, bool useHashing, string securityKey)
        {
            byte[] data = Encoding.UTF8.GetBytes(value);
            using (TripleDES des = CreateAlgorithm(useHashing, securityKey))
            using (ICryptoTransform t = des.CreateEncryptor())
            {
                byte[] result = t.TransformFinalBlock(data, 0, data.Length);
                StringBuilder sb = new StringBuilder(result.Length * 2);
                foreach (byte b in result)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// برگرداندن متنی که با EncryptWithHex و همان کلید رمز شده است
        /// </summary>
        public static string DecryptWithHex(string value, bool useHashing, string securityKey)
        {
            if (string.IsNullOrEmpty(value)) return "";
            byte[] data = new byte[value.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(value.Substring(i * 2, 2), 16);
            using (TripleDES des = CreateAlgorithm(useHashing, securityKey))
            using (ICryptoTransform t = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDES CreateAlgorithm(bool useHashing, string securityKey)
        {
            byte[] key;
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                {
                    key = md5.ComputeHash(Encoding.UTF8.GetBytes(securityKey));
                }
            }
            else
            {
                key = Encoding.UTF8.GetBytes(securityKey);
            }
            TripleDES des = TripleDES.Create();
            des.Key = key;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
