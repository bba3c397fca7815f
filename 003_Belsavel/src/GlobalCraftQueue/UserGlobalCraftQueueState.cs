/*
 * Wraps one craft's state message and reads and writes its progress through the state extension
 * methods. A craft counts as finished once it is Complete or Fertilized. AddMessageToList lets the
 * owning queue append the wrapped message to its stored list.
 */
using System.Collections.Generic;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
    public class UserGlobalCraftQueueState : IUserCraftQueueState
    {
        private UserGlobalCraftStateMessage _message;

        public UserGlobalCraftQueueState(UserGlobalCraftStateMessage message)
        {
            _message = message;
        }

        public int CraftId
        {
            get
            {
                return _message.craftId;
            }
        }

        public bool IsInFinishedState()
        {
            // Fertilized is treated like Complete here, so either state reports the craft as
            // finished.
            return (_message.GetState() == UserCraftStateProgress.Complete) ||
                   (_message.GetState() == UserCraftStateProgress.Fertilized);                                             
        }

        public bool IsFertilized()
        {
            return (_message.GetState() == UserCraftStateProgress.Fertilized);
        }

        public void SetFertilized()
        {
            _message.SetState(UserCraftStateProgress.Fertilized);
        }

        public void SetCompleted()
        {
            _message.SetState(UserCraftStateProgress.Complete);
        }
        
        public void AddMessageToList(List<UserGlobalCraftStateMessage> messageList)
        {
            // A null list is skipped without error and nothing is added.
            if (messageList == null)
            {
                return;
            }

            messageList.Add(_message);
        }
    }
}
