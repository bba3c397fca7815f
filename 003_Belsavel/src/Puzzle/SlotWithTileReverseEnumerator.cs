/*
 * Walks a 2D slot grid from the last column to the first, and within each column from the highest
 * y down to 0. It stops only at slots whose HasTile is true.
 */
using System.Collections;

namespace Belsavel.Puzzle
{
	public class SlotWithTileReverseEnumerator<T> : IEnumerator where T : ITileSlot
	{
		private ITileSlot[,] _slots;
		private int _xPosition;
		private int _yPosition;
		private int _width;
		private int _height;
		
		public SlotWithTileReverseEnumerator(ITileSlot[,] slots)
		{
			_slots = slots;
			_width = slots.GetLength(0);
			_height = slots.GetLength(1);
			// Reset puts y one past the end, so the first MoveNext lands on (width-1, height-1).
			Reset();
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
			GoToNextIndex();
			while (CanMoveNext() && !Current.HasTile())
			{
				GoToNextIndex();
			}

			return CanMoveNext();
		}

		private void GoToNextIndex()
		{
			// Example in a 2x2 grid: (1,1), (1,0), (0,1), (0,0). The step after (0,0) sets x to
			// -1, so MoveNext returns false.
			_yPosition--;
			if (_yPosition < 0)
			{
				_yPosition = _height - 1;
				_xPosition--;
			}
		}

		private bool CanMoveNext()
		{
			return _xPosition >= 0 && _yPosition >= 0;
		}
		
		public void Reset()
		{
			_xPosition = _width - 1;
			_yPosition = _height;
		}
		
		public T Current
		{
			get { return (T) _slots[_xPosition, _yPosition]; }
		}
	}
}
