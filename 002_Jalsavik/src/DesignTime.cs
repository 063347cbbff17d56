namespace Jalsavik
{
    /// <summary>
    /// Tells controls whether they run inside a forms designer. Every process counts as design time
    /// until the program manager switches to run time at its start.
    /// </summary>
    public static class DesignTime
    {
        private static bool _inDesignTime = true;

        public static bool InDesignTime
        {
            get { return _inDesignTime; }
        }

        public static void SetRuntimeMode()
        {
            _inDesignTime = false;
        }
    }
}
