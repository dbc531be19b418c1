namespace Obsalin
{
	public class OlxUserImages
	{
	}

	public class OlxShowroomAddress
	{
	}
}
