/*
 * Gives each MonoBehaviour subclass one lazily created instance: the first read of Instance makes
 * a GameObject named after the type and attaches the component.
 */
using UnityEngine;

namespace LabFramework
{
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T m_instance;

        public static T Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return m_instance;
            }
        }
    }
}
