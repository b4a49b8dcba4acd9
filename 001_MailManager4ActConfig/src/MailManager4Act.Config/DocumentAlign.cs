/*
 * Names three alignment choices: left, middle and right.
 */
namespace MailManager4Act.Config
{
	public enum DocumentAlign
	{
		/// <summary>
		/// Left is zero, so an unassigned DocumentAlign defaults to Left.
		/// </summary>
		Left,
		Middle,
		Right
	}
}
