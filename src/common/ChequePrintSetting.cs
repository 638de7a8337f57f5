/*
 * Holds the page size and the X, Y and W values for each item printed on a cheque, and keeps them
 * per cheque name. The constructor tries to read a packed DataSet from a file in the install
 * folder named after the cheque. If the file is absent or yields no first row, it falls back to
 * built-in values for siba, sepehr and jam, or keeps the field initializers for any other name.
 * SaveChequePrintSetting writes the same columns back as one row of text, using the same path
 * formula, so a later construction with that name reads what was saved.
 */
using System;

namespace Common
{
    public class ChequePrintSetting
    {
        /// <summary>
        /// Field initializers are the values kept only when nothing loads and the name matches no
        /// preset; otherwise the constructor overwrites them.
        /// </summary>
        public int Width = 681;
        public int Height = 335;

        /// <summary>
        /// Each printed item below has an X and a Y position and a W width, each read and saved
        /// under a column named exactly like the field.
        /// </summary>
        public int DateNumberX = 512;
        public int DateNumberY = 110;
        public int DateNumberW = 138;

        public int DateCharW = 394;
        public int DateCharY = 59;
        public int DateCharX = 177;

        public int AmountCharX = 138;
        public int AmountCharY = 138;
        public int AmountCharW = 374;

        public int AmountNumberX = 51;
        public int AmountNumberY = 248;
        public int AmountNumberW = 138;

        public int SignerX = 200;
        public int SignerY = 280;
        public int SignerW = 200;

        public int ReciverX = 216;
        public int ReciverY = 185;
        public int ReciverW = 382;

        /// <summary>
        /// ShowX and PrintPorFarajh are saved as "1" or "0"; on load, any stored text other than
        /// "1" becomes false.
        /// </summary>
        public bool ShowX = true;
        /// <summary>
        /// Empty by default and set to empty by every preset; it only gets another value from a
        /// readable PicturePath column.
        /// </summary>
        public string PicturePath = "";

        public bool PrintPorFarajh = true;

        /// <summary>
        /// ChequeName is used twice: unchanged as the file-name prefix, and lower-cased to pick a
        /// preset. For example "Siba" reads SibaChequePrintSetting.info from the install path and,
        /// if that fails, matches the siba case.
        /// </summary>
        public ChequePrintSetting(string ChequeName)
        {
            // Starts true and is cleared by any of three failures: no file, an unpack that throws,
            // or no first row.
            bool Load = true;

            System.Data.DataSet ds = null;
            System.Data.DataRow dr = null;
            if (System.IO.File.Exists(common.commonFunction.getInstallPath() + "\\" + ChequeName + "ChequePrintSetting.info"))
            {
                try
                {
                    // Any exception from reading or unpacking is swallowed, leaving ds null so
                    // Load becomes false.
                    ds = common.DataPacker.UnpackData(System.IO.File.ReadAllBytes(common.commonFunction.getInstallPath() + "\\" + ChequeName + "ChequePrintSetting.info"));
                }
                catch { }

                if (ds == null) Load = false;

                try
                {
                    // An empty DataSet or a table with no rows throws here and is swallowed,
                    // leaving dr null; a null ds also lands in this catch.
                    dr = ds.Tables[0].Rows[0];
                }
                catch { }
                if (dr == null) Load = false;
            }
            else
            {
                Load = false;
            }
            if (Load)
            {

                // Width and Height are reset before each guarded read, so an absent or non-numeric
                // column keeps 681 and 335 instead of failing the load.
                Width = 681;
                try
                {
                    Width = Convert.ToInt32(dr["Width"].ToString());
                }
                catch { }

                Height = 335;
                try
                {
                    Height = Convert.ToInt32(dr["Height"].ToString());
                }
                catch { }
                // These reads have no try, so a missing column or a value Convert.ToInt32 cannot
                // parse throws out of the constructor rather than falling back.
                this.AmountCharW = Convert.ToInt32(dr["AmountCharW"].ToString());

                this.AmountCharX = Convert.ToInt32(dr["AmountCharX"].ToString());
                this.AmountCharY = Convert.ToInt32(dr["AmountCharY"].ToString());
                this.AmountNumberW = Convert.ToInt32(dr["AmountNumberW"].ToString());
                this.AmountNumberX = Convert.ToInt32(dr["AmountNumberX"].ToString());
                this.AmountNumberY = Convert.ToInt32(dr["AmountNumberY"].ToString());
                this.DateCharW = Convert.ToInt32(dr["DateCharW"].ToString());
                this.DateCharX = Convert.ToInt32(dr["DateCharX"].ToString());
                this.DateCharY = Convert.ToInt32(dr["DateCharY"].ToString());
                this.DateNumberW = Convert.ToInt32(dr["DateNumberW"].ToString());
                this.DateNumberX = Convert.ToInt32(dr["DateNumberX"].ToString());
                this.DateNumberY = Convert.ToInt32(dr["DateNumberY"].ToString());
                this.ReciverW = Convert.ToInt32(dr["ReciverW"].ToString());
                this.ReciverX = Convert.ToInt32(dr["ReciverX"].ToString());
                this.ReciverY = Convert.ToInt32(dr["ReciverY"].ToString());
                this.SignerW = Convert.ToInt32(dr["SignerW"].ToString());
                this.SignerY = Convert.ToInt32(dr["SignerY"].ToString());

                // SignerX falls back to 50, not to its field initializer of 200, when its column
                // cannot be read.
                this.SignerX = 50;
                try
                {
                    this.SignerX = Convert.ToInt32(dr["SignerX"].ToString());
                }
                catch { }
                // A stored "1" gives true, while "0", an empty string or any other text gives
                // false; a missing column still throws, because these two reads are unguarded.
                this.PrintPorFarajh = dr["PrintPorFarajh"].ToString().Equals("1") ? true : false;
                this.ShowX = dr["ShowX"].ToString().Equals("1") ? true : false;
                // Cleared first, so a failed read leaves the path empty.
                this.PicturePath = "";
                try
                {
                    this.PicturePath = dr["PicturePath"].ToString();
                }
                catch { }

            }
            else
            {

                // Reached only when nothing loaded. ToLower makes the match case-insensitive, and
                // any other name leaves every field at its initializer because nothing was
                // assigned before this point.
                switch (ChequeName.ToLower())
                {
                    // Each preset assigns every field that the file stores, so a result never
                    // mixes preset and initializer values.
                    case "siba":
                        this.Width = 681;
                        this.Height = 335;

                        this.AmountCharW = 483;

                        this.AmountCharX = 52;
                        this.AmountCharY = 135;
                        this.AmountNumberW = 156;
                        this.AmountNumberX = 470;
                        this.AmountNumberY = 223;
                        this.DateCharW = 394;
                        this.DateCharX = 82;
                        this.DateCharY = 94;
                        this.DateNumberW = 87;
                        this.DateNumberX = 561;
                        this.DateNumberY = 94;
                        this.ReciverW = 459;
                        this.ReciverX = 131;
                        this.ReciverY = 172;
                        this.SignerW = 407;
                        this.SignerY = 223;
                        this.SignerX = 16;
                        this.PrintPorFarajh = true;
                        this.ShowX = true;
                        this.PicturePath = "";
                        break;
                    case "sepehr":

                        this.Width = 681;
                        this.Height = 335;

                        this.AmountCharW = 383;

                        this.AmountCharX = 160;
                        this.AmountCharY = 148;
                        this.AmountNumberW = 143;
                        this.AmountNumberX = 81;
                        this.AmountNumberY = 251;
                        this.DateCharW = 394;
                        this.DateCharX = 263;
                        this.DateCharY = 106;
                        this.DateNumberW = 87;
                        this.DateNumberX = 540;
                        this.DateNumberY = 68;
                        this.ReciverW = 397;
                        this.ReciverX = 221;
                        this.ReciverY = 195;
                        this.SignerW = 417;
                        this.SignerX = 244;
                        this.SignerY = 281;
                        this.PrintPorFarajh = true;
                        this.ShowX = true;
                        this.PicturePath = "";
                        break;
                    case "jam":
                        this.Width = 681;
                        this.Height = 335;

                        this.AmountCharW = 432;

                        this.AmountCharX = 84;
                        this.AmountCharY = 135;
                        this.AmountNumberW = 156;
                        this.AmountNumberX = 80;
                        this.AmountNumberY = 103;
                        this.DateCharW = 308;
                        this.DateCharX = 267;
                        this.DateCharY = 57;
                        this.DateNumberW = 87;
                        this.DateNumberX = 550;
                        this.DateNumberY = 83;
                        this.ReciverW = 407;
                        this.ReciverX = 183;
                        this.ReciverY = 186;
                        this.SignerW = 438;
                        this.SignerX = 24;
                        this.SignerY = 256;
                        this.PrintPorFarajh = true;
                        this.ShowX = true;
                        this.PicturePath = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Writes setting under ChequeName so that constructing with the same name reads it back;
        /// setting must not be null, since every field is read from it.
        /// </summary>
        public static void SaveChequePrintSetting(string ChequeName, ChequePrintSetting setting)
        {
            System.Data.DataSet ds = new System.Data.DataSet("ChequePrintSetting");
            System.Data.DataTable dt = new System.Data.DataTable("ChequePrintSetting");
            // Columns are added without a type, so they hold strings that the constructor parses
            // back with Convert.ToInt32; their order does not matter because reading is by name.
            dt.Columns.Add("Width");
            dt.Columns.Add("Height");
            dt.Columns.Add("AmountCharW");

            dt.Columns.Add("AmountCharX");
            dt.Columns.Add("AmountCharY");
            dt.Columns.Add("AmountNumberW");
            dt.Columns.Add("AmountNumberX");
            dt.Columns.Add("AmountNumberY");
            dt.Columns.Add("DateCharW");
            dt.Columns.Add("DateCharX");
            dt.Columns.Add("DateCharY");
            dt.Columns.Add("DateNumberW");
            dt.Columns.Add("DateNumberX");
            dt.Columns.Add("DateNumberY");
            dt.Columns.Add("ReciverW");
            dt.Columns.Add("ReciverX");
            dt.Columns.Add("ReciverY");
            dt.Columns.Add("SignerW");
            dt.Columns.Add("SignerY");
            dt.Columns.Add("SignerX");
            dt.Columns.Add("PrintPorFarajh");
            dt.Columns.Add("ShowX");
            dt.Columns.Add("PicturePath");
            System.Data.DataRow dr;
            dr = dt.NewRow();
            dr["Width"] = setting.Width.ToString();
            dr["Height"] = setting.Height.ToString();
            dr["AmountCharW"] = setting.AmountCharW.ToString();

            dr["AmountCharX"] = setting.AmountCharX.ToString();
            dr["AmountCharY"] = setting.AmountCharY.ToString();
            dr["AmountNumberW"] = setting.AmountNumberW.ToString();
            dr["AmountNumberX"] = setting.AmountNumberX.ToString();
            dr["AmountNumberY"] = setting.AmountNumberY.ToString();
            dr["DateCharW"] = setting.DateCharW.ToString();
            dr["DateCharX"] = setting.DateCharX.ToString();
            dr["DateCharY"] = setting.DateCharY.ToString();
            dr["DateNumberW"] = setting.DateNumberW.ToString();
            dr["DateNumberX"] = setting.DateNumberX.ToString();
            dr["DateNumberY"] = setting.DateNumberY.ToString();
            dr["ReciverW"] = setting.ReciverW.ToString();
            dr["ReciverX"] = setting.ReciverX.ToString();
            dr["ReciverY"] = setting.ReciverY.ToString();
            dr["SignerW"] = setting.SignerW.ToString();
            dr["SignerX"] = setting.SignerX.ToString();
            dr["SignerY"] = setting.SignerY.ToString();
            // Booleans become "1" or "0"; "1" is the only text the constructor turns back into
            // true.
            dr["PrintPorFarajh"] = setting.PrintPorFarajh ? "1" : "0";
            dr["ShowX"] = setting.ShowX ? "1" : "0";
            dr["PicturePath"] = setting.PicturePath;
            dt.Rows.Add(dr);
            ds.Tables.Add(dt);


            // The old file is deleted before the bytes are packed and written, so if either step
            // throws, no file remains and the next construction uses the presets or the
            // initializers.
            if (System.IO.File.Exists(common.commonFunction.getInstallPath() + "\\" + ChequeName + "ChequePrintSetting.info"))
            {
                System.IO.File.Delete(common.commonFunction.getInstallPath() + "\\" + ChequeName + "ChequePrintSetting.info");
            }
            System.IO.File.WriteAllBytes(common.commonFunction.getInstallPath() + "\\" + ChequeName + "ChequePrintSetting.info", common.DataPacker.PackDataSet(ds));
        }
    }
}
