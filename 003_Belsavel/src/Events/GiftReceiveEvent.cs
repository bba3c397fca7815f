namespace Belsavel.Events {
	// Sent when the player accepts gifts from friends; Quantity is the number of gifts received.
	class GiftReceiveEvent {
		public GiftReceiveEvent (int quantity)
		{
			Quantity = quantity;
		}

		public int Quantity {get; private set; }
	}
}
