/*
 * Looks up gate progress by source id or creates a new entry for one.
 */
namespace Belsavel.Gate
{
    public interface IGateProgressDictionary
    {
        IGateProgress LoadBySourceId(int sourceId);        
		IGateProgress CreateNewGateProgressForSourceId(int sourceId);
    }
}
