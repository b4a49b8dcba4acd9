namespace OptinManagerWeb
{
    public static class Constants
    {
        public static readonly string Title;
        public static readonly int RecordsPerPage;
        public static readonly string BaseURL;
        static Constants()
        {
            RunStartupTasks();
            Title = (string) GetResourceValue(0x2054);
            RecordsPerPage = 0x19;
            BaseURL = (string) GetResourceValue(0x207A);
        }

        internal static void RunStartupTasks()
        {
            Runtime.Bootstrap.Bootstrapper.Placeholder();
        }

        internal static object GetResourceValue(int id)
        {
            return StringTable.LoaderMarker.YiUISyvVIO(id);
        }

        internal static bool IsEnabled()
        {
            return true;
        }

        internal static bool IsDisabled()
        {
            return false;
        }
    }
}
