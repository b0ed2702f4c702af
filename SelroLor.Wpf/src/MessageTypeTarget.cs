/*
 * Target of a message type: background or foreground.
 */
namespace SelroLor.Wpf
{
	public enum MessageTypeTarget
	{
		Background,

		Foreground
	}
}
