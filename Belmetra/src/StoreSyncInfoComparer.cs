/*
 * Orders StoreSyncInfo objects by comparing the strings their GetSortname returns, through the
 * non-generic IComparer interface.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Belmetra;


public sealed class StoreSyncInfoComparer : IComparer {
	public StoreSyncInfoComparer() {
	}

	public int Compare(object b, object c) {
		StoreSyncInfo storeSyncInfo = b as StoreSyncInfo;
		StoreSyncInfo storeSyncInfo2 = c as StoreSyncInfo;
		return storeSyncInfo.GetSortname().CompareTo(storeSyncInfo2.GetSortname());
	}
}
