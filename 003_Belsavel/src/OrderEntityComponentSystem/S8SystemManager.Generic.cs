/*
 * Gives each concrete manager subclass a static Instance that forwards to
 * Singleton<TSingleton>.Instance.
 */
using UnityEngine;

namespace Belsavel.OrderEntityComponentSystem
{
    public abstract class S8SystemManager<TSingleton> : S8SystemManager where TSingleton : MonoBehaviour
    {
        public static TSingleton Instance
        {
            get { return Singleton<TSingleton>.Instance; }
        }
    }
}
