/*
 * Pairs a dialog with its show sequence, a group label and a rearrange flag, and supplies a
 * comparer that sorts these pairs by group, then by sequence order, then by each dialog's position
 * inside its sequence.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;

namespace Jalsavik.Shape.Ide
{
    class DialogSequenceListItem
    {
        public Shape.Project.UIDialogEntity Dlg;
        public Shape.Project.ShowSequenceEntity Seq;
        public bool AllowRearrange;
        public string Group;

        public DialogSequenceListItem(Shape.Project.UIDialogEntity dlg, Shape.Project.ShowSequenceEntity seq,
            string group, bool allowRearrange)
        {
            this.Dlg = dlg;
            this.Seq = seq;
            this.Group = group;
            this.AllowRearrange = allowRearrange;
        }
    }

    class DialogSequenceListItemComparer : IComparer<DialogSequenceListItem>
    {
        public int Compare(DialogSequenceListItem a, DialogSequenceListItem b)
        {
            int i = a.Group.CompareTo(b.Group);
            if (i != 0)
                return i;
            // If either side has no sequence, items in the same group compare as equal, so their
            // relative order is left to the sort.
            if (a.Seq != null && b.Seq != null)
            {
                int j = new Shape.Project.ShowSequenceComparer().Compare(a.Seq, b.Seq);
                if (j != 0)
                    return j;
                // Ties within one sequence are broken by where each dialog sits in that sequence's
                // own dialog list.
                return a.Seq.Dialogs.Value.IndexOf(a.Dlg).CompareTo(b.Seq.Dialogs.Value.IndexOf(b.Dlg));
            }
            return 0;
        }
    }
}
