namespace Belsavel.CellBoard{

/**
 * @file
 * @brief Interface for a messages that have an embedded CellMessage. It would provide access to fields that are embedded within CellMessages in the message itself.
 */

public interface ICellMessage {

	/// <summary>
	/// Gives direct access to the CellMessage embedded in this message, so cell fields need not be
	/// copied.
	/// </summary>
	CellMessage BaseCell{get;}
}
}
