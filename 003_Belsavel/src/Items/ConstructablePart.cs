namespace Belsavel.Items
{
	/// <summary>
	/// A part (by item id) and how many of it a building needs.
	/// </summary>
	public class ConstructablePart
	{
		public int PartId { get; private set; }
		public int Quantity { get; private set; }

		public ConstructablePart( int partId, int quantity )
		{
			PartId = partId;
			Quantity = quantity;
		}
	}
}
