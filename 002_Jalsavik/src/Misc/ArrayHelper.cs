namespace Jalsavik.Misc
{
    public static class ArrayHelper
    {
        /// <summary>True when both arrays have the same length and the same elements.</summary>
        public static bool Compare(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
