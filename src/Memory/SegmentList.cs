/*
 * A list of Segments with lookup by name. Find and FindIndex return the first segment whose Name
 * matches exactly, or null and -1 when none does, while the string indexer throws instead.
 */
using System;
using System.Collections.Generic;

namespace Memory
{
	public class SegmentList : List<Segment>
	{
		public Segment Find(string Name)
		{
			for (int i = 0; i < this.Count; i++) {
				if (this[i].Name == Name) return this[i];
			}
			return null;
		}

		public int FindIndex(string Name)
		{
			for (int i = 0; i < this.Count; i++) {
				if (this[i].Name == Name) return i;
			}
			return -1;
		}

		public Segment this[string Name]
		{
			get {
				Segment m = Find(Name);
				if (m == null) throw new ApplicationException("The segment \"" + Name + "\" have not been found");
				return m;
			}
		}

		public bool Contains(string Name)
		{
			return (Find(Name) != null);
		}
	}
}
