/*
 * Five recognition modes numbered implicitly from None (0) to PureRecognise (4).
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumRecogniseMode
	{
		None,
		AssistantMode,
		CardOrRecognise,
		CardAndRecognise,
		PureRecognise//纯识别
	}
}
