using System;

namespace DVDtoBD.Utils
{
    /// <summary>
    /// Helpers for the int ID arrays of the authoring database, which XmlSerializer leaves null
    /// when no element was read.
    /// </summary>
    public static class ArrayUtils
    {
        /// <summary>
        /// A null list holds nothing, so it gives false.
        /// </summary>
        public static bool IsInList(int[] list, int value)
        {
            if (list == null)
            {
                return false;
            }
            return Array.IndexOf(list, value) >= 0;
        }

        /// <summary>
        /// Appends value to the end, making a one-item array when the list is null. It does not
        /// check for duplicates.
        /// </summary>
        public static void AddToList(ref int[] list, int value)
        {
            if (list == null)
            {
                list = new int[0];
            }
            Array.Resize(ref list, list.Length + 1);
            list[list.Length - 1] = value;
        }
    }
}
