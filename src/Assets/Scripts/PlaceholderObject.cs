/// <summary>
/// An internal class whose only member is an empty parameterless constructor.
/// </summary>
internal class PlaceholderObject{
	public PlaceholderObject(){}
}
