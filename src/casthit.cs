/// <summary>
/// Value record pairing an integer index, a float distance and a name.
/// </summary>
internal struct casthit
{
	public int index;

	public float distance;

	public string name;
}
