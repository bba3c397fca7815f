/*
 * Holds one quest's progress as double lists indexed by task index, plus the ids of skipped tasks.
 * Its accessors read 0 wherever a list is null or too short, and the progress setter grows the
 * list as needed.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int questId;
        [ProtoMember(2)]
        public List<double> progress;
        [ProtoMember(3)]
        public List<double> customTargets;
        [ProtoMember(4)]
        public List<int> skippedTaskIds;

        /// <summary>
        /// Null lists and out-of-range indices, negative ones included, read as 0. For example,
        /// with progress [0.5], index 0 gives 0.5 and index 3 gives 0.
        /// </summary>
        public double GetProgressForTaskIndex(int taskIndex)
        {
            return progress != null && taskIndex >= 0 && taskIndex < progress.Count ? progress[taskIndex] : 0;
        }

        /// <summary>
        /// taskIndex must not be negative: the loop adds nothing and the indexer would throw.
        /// </summary>
        public void SetProgressForTaskIndex(int taskIndex, double value)
        {
            if (progress == null)
            {
                progress = new List<double>();
            }
            // Pads with zeros up to the index. For example, progress [0.5] with Set(3, 2) becomes
            // [0.5, 0, 0, 2].
            while (progress.Count <= taskIndex)
            {
                progress.Add(0);
            }
            progress[taskIndex] = value;
        }

        /// <summary>
        /// There is no matching setter; customTargets only changes when the message is read from
        /// data.
        /// </summary>
        public double GetCustomTargetForTaskIndex(int taskIndex)
        {
            return customTargets != null && taskIndex >= 0 && taskIndex < customTargets.Count ? customTargets[taskIndex] : 0;
        }
    }
}
