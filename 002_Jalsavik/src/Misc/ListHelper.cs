/*
 * Compares lists or dictionaries element by element and rebuilds dictionaries so their entries are
 * added in sorted key order.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Misc
{
	public class ListHelper
	{
		public static bool ListsContainSameContent<T>(List<T> l1, List<T> l2)
		{
			// The same reference, including two nulls, counts as equal.
			if (l1 == l2) return true;
			if (l1 == null || l2 == null) return false;
			if (l1.Count != l2.Count) return false;

			// Checks that the counts match and that every item of l1 is found in l2 through
			// Contains; positions are not compared here.
			foreach (T item in l1)
				if (!l2.Contains(item)) return false;

			return true;
		}

		public static bool ListsContainSameContentOnSamePosition<T>(List<T> l1, List<T> l2)
		{
			if (ListsContainSameContent(l1, l2))
			{
				// Items are compared at each position.
				for (int i = 0; i < l1.Count; i++)
					if (!EqualityComparer<T>.Default.Equals(l1[i], l2[i])) return false;

				return true;
			}
			return false;
		}

		public static bool DictionariesContainSameContent<KEY, VALUE>(Dictionary<KEY, VALUE> d1, Dictionary<KEY, VALUE> d2)
		{
			if (d1 == d2) return true;
			if (d1 == null || d2 == null) return false;
			if (d1.Count != d2.Count) return false;

			foreach (KeyValuePair<KEY, VALUE> item in d1)
			{
				// Values are compared by calling Equals on d2's value.
				if (!d2.ContainsKey(item.Key) || !d2[item.Key].Equals(item.Value))
					return false;
			}

			return true;
		}

		public static Dictionary<KEY, VALUE> SortDictionaryByKey<KEY, VALUE>(Dictionary<KEY, VALUE> dict, IComparer<KEY> comparer)
		{
			List<KEY> keyList = new List<KEY>();
			
			foreach (KEY key in dict.Keys)
				keyList.Add(key);

			keyList.Sort(comparer);
			
			Dictionary<KEY, VALUE> result = new Dictionary<KEY, VALUE>();

			// Entries are added to the new dictionary in the comparer's key order.
			foreach (KEY key in keyList)
				result.Add(key, dict[key]);

			return result;
		}

		public static void SortDictionaryByKeyInplace<KEY, VALUE>(Dictionary<KEY, VALUE> dict, IComparer<KEY> comparer)
		{
			Dictionary<KEY, VALUE> sortedDict = SortDictionaryByKey(dict, comparer);
			// Clears the dictionary and re-adds the entries of the sorted copy.
			dict.Clear();
			foreach (KeyValuePair<KEY, VALUE> item in sortedDict)
				dict.Add(item.Key, item.Value);
		}
	}
}
