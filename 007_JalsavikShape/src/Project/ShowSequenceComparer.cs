using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Orders show sequences by table, then by kind of scheduling (Sequence, Before, After,
	/// OnExit), then by sequence number where both use one, then by name.
	/// </summary>
	internal class ShowSequenceComparer : IComparer<ShowSequenceEntity> {
		public int Compare(ShowSequenceEntity a, ShowSequenceEntity b) {
			int i = a.SequenceList.Value.CompareTo(b.SequenceList.Value);
			if (i == 0)
				i = a.ExecuteType.Value.CompareTo(b.ExecuteType.Value);
			if (i == 0 && a.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.Sequence)
				i = a.Sequence.Value.CompareTo(b.Sequence.Value);
			return i != 0 ? i : string.Compare(a.Name.Value, b.Name.Value, System.StringComparison.Ordinal);
		}
	}
}
