/*
 * Two private helpers build every value and each property only delegates to one of them: Bitmap
 * properties call BlankImage and byte[] properties call EmptyTemplate. The class keeps no fields
 * and caches nothing, so reads can happen in any order and from any caller without shared state.
 * Because each read builds a new object, a caller that assigns an image to a control owns that
 * object alone and can dispose it without changing what later reads return.
 */
namespace LoanCenter.Properties
{
    using System.Drawing;

    /// <summary>
    /// Resources of the program. Their files are not part of the sources: every image is a blank
    /// 16x16 picture and every report template is empty. Like a generated resource class, each
    /// property returns a new object.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Whoever receives the result owns it. Bitmap wraps a GDI+ image and is IDisposable, so
        /// the receiving form or control is the one that releases it.
        /// </summary>
        private static Bitmap BlankImage()
        {
            // Bitmap(int, int) uses the 32-bit ARGB pixel format and starts with every pixel zero,
            // which is fully transparent. An icon slot therefore shows nothing rather than a black
            // or white square.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Gives a zero-length array instead of null, so callers that read Length, copy the bytes
        /// or wrap them in a stream get 0 bytes and need no null check.
        /// </summary>
        private static byte[] EmptyTemplate()
        {
            // With Length 0, any index such as [0] throws IndexOutOfRangeException. A reader must
            // check Length before looking for a header.
            return new byte[0];
        }

        /// <summary>
        /// Each read runs BlankImage again. Comparing Accept_16 with Accept_16 by reference gives
        /// false, even though both are equal 16x16 transparent images.
        /// </summary>
        internal static Bitmap Accept_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap AccountingGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap adamakha
        {
            get { return BlankImage(); }
        }

        internal static Bitmap addmember
        {
            get { return BlankImage(); }
        }

        internal static Bitmap AddToList_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap AdminAndModTalk
        {
            get { return BlankImage(); }
        }

        internal static Bitmap AnyDesk
        {
            get { return BlankImage(); }
        }

        internal static Bitmap BasicTablesGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap billFullMember
        {
            get { return BlankImage(); }
        }

        internal static Bitmap billmember
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Certificate
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Change_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Cheque
        {
            get { return BlankImage(); }
        }

        internal static Bitmap CloseForm
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// Copy1 and Document1 are distinct reads of the same helper. Caching one of them in a
        /// field keeps that single instance alive until it is disposed.
        /// </summary>
        internal static Bitmap Copy1
        {
            get { return BlankImage(); }
        }

        internal static Bitmap database
        {
            get { return BlankImage(); }
        }

        internal static Bitmap date
        {
            get { return BlankImage(); }
        }

        internal static Bitmap DefaultMenuItem
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Delete16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap DesignReaport
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Disable_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap DocsList
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Document1
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Edit
        {
            get { return BlankImage(); }
        }

        internal static Bitmap EditsGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Excel2_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Excel_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Floppy
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Help
        {
            get { return BlankImage(); }
        }

        internal static Bitmap help1
        {
            get { return BlankImage(); }
        }

        internal static Bitmap IE
        {
            get { return BlankImage(); }
        }

        internal static Bitmap InvertCheck
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// A menu or toolbar that sets this as an Image holds its own bitmap, so disposing that
        /// control's image has no effect on list_reset's next read.
        /// </summary>
        internal static Bitmap list_reset
        {
            get { return BlankImage(); }
        }

        internal static Bitmap LoginButton
        {
            get { return BlankImage(); }
        }

        internal static Bitmap LoginForm3
        {
            get { return BlankImage(); }
        }

        internal static Bitmap MamberList
        {
            get { return BlankImage(); }
        }

        internal static Bitmap MemberGroups
        {
            get { return BlankImage(); }
        }

        internal static Bitmap MinimizeForm
        {
            get { return BlankImage(); }
        }

        internal static Bitmap NoPayGhest
        {
            get { return BlankImage(); }
        }

        internal static Bitmap okN
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Payment_32
        {
            get { return BlankImage(); }
        }

        internal static Bitmap plus_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap print_16
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Removember
        {
            get { return BlankImage(); }
        }

        internal static Bitmap ReportsGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap RequestGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Rond
        {
            get { return BlankImage(); }
        }

        internal static Bitmap SendAndRecieveGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap SessionsImg
        {
            get { return BlankImage(); }
        }

        internal static Bitmap SetRegions
        {
            get { return BlankImage(); }
        }

        internal static Bitmap SettingsGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap ShowSystemUpdaterForm
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// Sort1 and Sort2 go through the same helper, so they return pixel-for-pixel identical
        /// images. Code cannot tell a sort direction apart by looking at these pictures.
        /// </summary>
        internal static Bitmap Sort1
        {
            get { return BlankImage(); }
        }

        internal static Bitmap Sort2
        {
            get { return BlankImage(); }
        }

        internal static Bitmap SupportGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap VamsGroup
        {
            get { return BlankImage(); }
        }

        internal static Bitmap VarizList
        {
            get { return BlankImage(); }
        }

        internal static Bitmap ViewEvents
        {
            get { return BlankImage(); }
        }

        internal static Bitmap ViewN
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// This is the last image property. From here on, each property returns a byte array from
        /// EmptyTemplate instead of a bitmap.
        /// </summary>
        internal static Bitmap vista_backup_icon
        {
            get { return BlankImage(); }
        }

        /// <summary>
        /// A report loader given AllBookPrint receives 0 bytes, so any template it builds from this
        /// array has no content to lay out.
        /// </summary>
        internal static byte[] AllBookPrint
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] BankReport
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] bookGhest1
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] DaftareKolTajamoee
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] DaftareKolTemp
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] DaftareMoeinTemp
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] DeactiveAllMemberRegion
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] DocPrint
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] DocPrintPlus
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] LoanPayed
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PayedLoanFishes
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintChequeJam
        {
            get { return EmptyTemplate(); }
        }

        /// <summary>
        /// The cheque templates PrintChequeJam, PrintChequeSepehr and PrintChequeSiba all come from
        /// the same helper. Choosing among them therefore gives the same empty result.
        /// </summary>
        internal static byte[] PrintChequeSepehr
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintChequeSiba
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintDocs
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintFishListForBank
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintMemberFullBill
        {
            get { return EmptyTemplate(); }
        }

        /// <summary>
        /// Each call returns a separate empty array, so two readers of PrintMemberRemainKasrCode
        /// never hold the same array object.
        /// </summary>
        internal static byte[] PrintMemberRemainKasrCode
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintVamCheckList
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintVamListBillAmount
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] PrintVamListForBank
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] ReturnCapitalFishes
        {
            get { return EmptyTemplate(); }
        }

        internal static byte[] rptBalances
        {
            get { return EmptyTemplate(); }
        }

        /// <summary>
        /// This is the last template property. Like the others, it gives a new zero-length byte
        /// array on every read.
        /// </summary>
        internal static byte[] soodZianPrint
        {
            get { return EmptyTemplate(); }
        }
    }
}
