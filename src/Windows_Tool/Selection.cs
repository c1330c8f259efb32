/*
 * Provides one lazily created shared instance through GetInstance, using the same double-checked
 * lock as the other singletons; it holds no other state.
 */
namespace Windows_Tool
{
    class Selection
    {
        private static object SyncObject = new object();
        private static volatile Selection Class;
        public static Selection GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null) Class = new Selection();
                    }
                }

                return Class;
            }
        }
    }
}
