/*
 * Empty class with no members or data.
 */
namespace CheckSplitter.Core
{
	public class EditUserDialogCallbackArgs
	{

	}
}
