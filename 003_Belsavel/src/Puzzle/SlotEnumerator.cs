using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// Walks every slot of the board, column by column from the left, each column from the top.
	/// </summary>
	public class SlotEnumerator<T> : IEnumerator<T>, IEnumerable<T> where T : ITileSlot
	{
		protected ITileSlot[,] _slots;
		protected int _xPosition;
		protected int _yPosition;
		protected int _width;
		protected int _height;

		public SlotEnumerator(ITileSlot[,] slots)
		{
			_slots = slots;
			_width = slots == null ? 0 : slots.GetLength(0);
			_height = slots == null ? 0 : slots.GetLength(1);
			Reset();
		}

		public T Current
		{
			get { return (T)_slots[_xPosition, _yPosition]; }
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
			do
			{
				GoToNextIndex();
			}
			while (CanMoveNext() && !Accepts(_slots[_xPosition, _yPosition]));
			return CanMoveNext();
		}

		protected virtual bool Accepts(ITileSlot slot)
		{
			return slot != null;
		}

		void GoToNextIndex()
		{
			_yPosition++;
			if (_yPosition >= _height)
			{
				_yPosition = 0;
				_xPosition++;
			}
		}

		bool CanMoveNext()
		{
			return _xPosition < _width && _yPosition < _height;
		}

		public void Reset()
		{
			_xPosition = 0;
			_yPosition = -1;
		}

		public void Dispose()
		{
		}

		public IEnumerator<T> GetEnumerator()
		{
			return this;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this;
		}
	}

	/// <summary>
	/// Walks only the slots that hold a tile, in the same order as SlotEnumerator.
	/// </summary>
	public class SlotWithTileEnumerator<T> : SlotEnumerator<T> where T : ITileSlot
	{
		public SlotWithTileEnumerator(ITileSlot[,] slots) : base(slots)
		{
		}

		protected override bool Accepts(ITileSlot slot)
		{
			return slot != null && slot.HasTile();
		}
	}
}
