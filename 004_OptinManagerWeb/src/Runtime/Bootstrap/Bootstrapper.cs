namespace Runtime.Bootstrap
{
    public static class Bootstrapper
    {
        /// <summary>
        /// Start-up tasks run before the constants are read; there are none.
        /// </summary>
        public static void Placeholder()
        {
        }
    }
}
