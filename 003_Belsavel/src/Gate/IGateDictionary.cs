/*
 * Enumerable gate collection with lookup of one gate by source id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Gate
{
    public interface IGateDictionary : IEnumerable<IGate>
    {
        IGate LoadBySourceId(int sourceId);
    }
}
