/*
 * Holds LocalizeInfo entries; the list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Initialization.Model
{
    public class LocalizeDictionary
    {
        public List<LocalizeInfo> LocalizeList
        {
            get;
            set;
        }
    }
}
