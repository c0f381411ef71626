/*
 * Holds one row of a viewer listing, meaning a line number, a source, a name, details and the
 * linked ViewerItem, and renders that row as tab-separated text.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using System.ServiceModel;
using Outlook = Microsoft.Office.Interop.Outlook;
using OlByte = System.Byte;
using OlInt32 = System.Int32;
using OlBusyStatus = Microsoft.Office.Interop.Outlook.OlBusyStatus;
using OlSensitivity = Microsoft.Office.Interop.Outlook.OlSensitivity;
using OlImportance = Microsoft.Office.Interop.Outlook.OlImportance;
using OlImportanceString = System.String;


public sealed class ViewerEntry
{
	public int LineNumber = 0;
	public Belmetra.ViewerItem Item;

	public string Source = string.Empty;
	public string Name = string.Empty;
	public string Details = string.Empty;

	public ViewerEntry()
	{
	}
	/// <summary>
	/// Maps parameters by position: kind to Source, path to Name, status to Details, count to
	/// LineNumber.
	/// </summary>
	public ViewerEntry(string i_ItemKindString, string i_fullPath, string i_BelmetraStatus, int i_numberOfItems, Belmetra.ViewerItem i_sel)
	{
		Source = i_ItemKindString;
		Name = i_fullPath;
		Details = i_BelmetraStatus;
		LineNumber = i_numberOfItems;
		Item = i_sel;
	}

	/// <summary>
	/// Static, so a change applies to every row.
	/// </summary>
	public static int ColumnWidth = 60;

	internal string FormatRow()
	{
		// The padding count is ColumnWidth minus the name length, for example 60 - 15 = 45 for a
		// 15-character name.
		return LineNumber.ToString("#,##0") +
			"\t" + Belmetra.Support.CreateSpacesString("\t", (ColumnWidth - Name.Length)) + Name +
			"\t" + Source + "\t" + Details;
	}
}
