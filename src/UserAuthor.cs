/*
 * The rights of the logged-in user, read from RestUserAuthor once the firm database is open.
 */
namespace GallaRex
{
	public static class UserAuthor
	{
		public static bool IsDoOpenTable, IsDoCloseTable, IsDoDiscount, IsDoCancelProduct, IsDoPrintReceipt;
	}
}
