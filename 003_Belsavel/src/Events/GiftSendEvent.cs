namespace Belsavel.Events {
	// Sent when the player sends gifts to friends; Quantity is the number of gifts sent.
	class GiftSendEvent {
		public GiftSendEvent (int quantity)
		{
			Quantity = quantity;
		}

		public int Quantity {get; private set; }
	}
}
