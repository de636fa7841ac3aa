/*
 * Holds one static, mutable string shared process-wide; it starts null.
 */
namespace Galdevia.ClientServices
{
	public class ExtraFieldKey
	{
		public static string nativeId;
	}
}
