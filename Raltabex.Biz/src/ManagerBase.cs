/*
 * Gives each manager class one lazily created instance per process, reached through the static
 * Instance property.
 */
namespace Raltabex.Biz
{
    public abstract class ManagerBase<T> where T : class,new() 
    {
        /// <summary>
        /// Each closed generic type has its own copy of this field, so
        /// ManagerBase&lt;PageInfoManager&gt; and ManagerBase&lt;UserInfoManager&gt; hold separate
        /// instances.
        /// </summary>
        private static T _instance = default(T);

        public static T Instance
        {
            get
            {
                // The unlocked test handles the common case once the instance exists. The second
                // test inside the lock stops two threads that both saw null from each creating an
                // instance.
                if (_instance != null)
                    return _instance;

                lock (SynRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new T();
                        return _instance;
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 线程锁
        /// </summary>
        private static object SynRoot = new object();
    }
}
