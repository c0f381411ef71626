/*
 * Declares COM event delegates plus a minimal set of Outlook interfaces and enums the add-in
 * calls. The top-level delegates carry TypeIdentifier, which gives each a scope and name under
 * which the runtime treats it as equivalent to the matching event handler type, so handlers
 * written against them can be attached to those store events. The interfaces pair ComImport with a
 * Guid the COM object must answer for. Each member's DispId selects the Outlook member, and the
 * enums declare only the values that are passed.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// All three arguments arrive as BSTR strings marshalled in; the handler receives them as plain
/// strings.
/// </summary>
[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOStoreEvents_OnMessageMovedExEventHandler")]
public delegate void MessageMovedExEventHandler([MarshalAs(UnmanagedType.BStr)][In] string p0, [MarshalAs(UnmanagedType.BStr)][In] string p1, [MarshalAs(UnmanagedType.BStr)][In] string p2);

[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOStoreEvents_OnMessageMovedEventHandler")]
public delegate void MessageMovedEventHandler([MarshalAs(UnmanagedType.BStr)][In] string p0);

[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOStoreEvents_OnNewMailEventHandler")]
public delegate void NewMailEventHandler([MarshalAs(UnmanagedType.BStr)][In] string p0);

/// <summary>
/// The new store is marshalled as an RDOStore interface pointer, so the handler gets a live COM
/// object.
/// </summary>
[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOStoresEvents_StoreAddEventHandler")]
public delegate void StoreAddEventHandler([MarshalAs(UnmanagedType.Interface)][In] Redemption.RDOStore p0);

/// <summary>
/// Unlike the delegates above, it carries no TypeIdentifier or marshalling attributes, so it is an
/// ordinary managed delegate that matches no COM type by equivalence.
/// </summary>
public delegate void StoreEventHandler(object p0, ClosingArgs p1);

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// These interfaces declare only the members the add-in calls; each DispId must match the
	/// Outlook type library. They carry no TypeIdentifier: the compiler hides such types of a
	/// referenced assembly, and the add-in and the Outlook stand-in use them from this one.
	/// </summary>
	[ComImport, DefaultMember("Item"), Guid("0006303C-0000-0000-C000-000000000046")]
	public interface Attachments : System.Collections.IEnumerable
	{
		/// <summary>
		/// Only Source is required; C# lets callers omit the Optional arguments, and for a COM
		/// interface it passes Type.Missing so Outlook applies its own defaults.
		/// </summary>
		[DispId(101)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Attachment Add([MarshalAs(UnmanagedType.Struct)][In] object Source, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Position, [Optional][MarshalAs(UnmanagedType.Struct)][In] object DisplayName);
	}

	[ComImport, Guid("00063006-0000-0000-C000-000000000046")]
	public interface MAPIFolder
	{
		[DispId(61470)]
		string EntryID { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(8451)]
		Folders Folders { [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The setter lets assignment rename the folder; EntryID and StoreID are read-only.
		/// </summary>
		[DispId(12289)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(12552)]
		string StoreID { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	[ComImport, Guid("00063045-0000-0000-C000-000000000046")]
	public interface Recipient
	{
		[DispId(12291)]
		string Address { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(12289)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// An Outlook collection; only Count, the indexer and foreach are available.
	/// </summary>
	[ComImport, Guid("0006303B-0000-0000-C000-000000000046")]
	public interface Recipients : System.Collections.IEnumerable
	{
		[DispId(80)]
		int Count { get; }
		/// <summary>
		/// Index is an object, so either a position or a name can be passed; positions start at 1,
		/// as in every Outlook collection, so loops run from 1 to Count.
		/// </summary>
		[DispId(0)]
		Recipient this[[MarshalAs(UnmanagedType.Struct)][In] object Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("00063087-0000-0000-C000-000000000046")]
	public interface Selection : System.Collections.IEnumerable
	{
		[DispId(80)]
		int Count { get; }
		/// <summary>
		/// Elements come back as IDispatch objects of any item kind; callers test them with "is"
		/// against the item interfaces below before use.
		/// </summary>
		[DispId(0)]
		object this[[MarshalAs(UnmanagedType.Struct)][In] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
	}

	[ComImport, Guid("00063001-0000-0000-C000-000000000046")]
	public interface _Application
	{
		[DispId(278)]
		string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(273)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Explorer ActiveExplorer();
		/// <summary>
		/// The result is an untyped item; with olMailItem (0) it must be cast to MailItem before
		/// its members are used.
		/// </summary>
		[DispId(266)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateItem([In] OlItemType ItemType);
		/// <summary>
		/// Outlook accepts only "MAPI" as the namespace type.
		/// </summary>
		[DispId(272)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NameSpace GetNamespace([MarshalAs(UnmanagedType.BStr)][In] string Type);
		/// <summary>
		/// Returns the foreground window as an untyped object, which may be an explorer or an item
		/// window; test it before casting.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(287)]
		object ActiveWindow();
	}

	[ComImport, Guid("00063033-0000-0000-C000-000000000046")]
	public interface _AppointmentItem
	{
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(61490)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Copy();
		[DispId(61492)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Move([MarshalAs(UnmanagedType.Interface)][In] MAPIFolder DestFldr);
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
	}

	/// <summary>
	/// Shares _Application's Guid and adds nothing, so either name refers to the same COM
	/// interface.
	/// </summary>
	[ComImport, Guid("00063001-0000-0000-C000-000000000046")]
	public interface Application : _Application
	{
	}

	[ComImport, Guid("00063002-0000-0000-C000-000000000046")]
	public interface NameSpace
	{
		/// <summary>
		/// Returns null when the user cancels the folder picker.
		/// </summary>
		[DispId(8462)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MAPIFolder PickFolder();
		/// <summary>
		/// EntryIDStore may be omitted; passing the folder's StoreID alongside the item's EntryID
		/// names the store to search.
		/// </summary>
		[DispId(8457)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetItemFromID([MarshalAs(UnmanagedType.BStr)][In] string EntryIDItem, [Optional][MarshalAs(UnmanagedType.Struct)][In] object EntryIDStore);
		/// <summary>
		/// Returns one of the OlExchangeConnectionMode values 0 to 800, not a MAPIExchangeMode
		/// value.
		/// </summary>
		[DispId(8611)]
		OlExchangeConnectionMode ExchangeConnectionMode { get; }
		/// <summary>
		/// The top-level folders: one per store of the profile.
		/// </summary>
		[DispId(8451)]
		Folders Folders { [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	[ComImport, Guid("00063003-0000-0000-C000-000000000046")]
	public interface Explorer
	{
		[DispId(8449)]
		MAPIFolder CurrentFolder { [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(8709)]
		Selection Selection { [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(8467)]
		void Activate();
	}

	/// <summary>
	/// Declares no members: elements are reached only with foreach, as objects to cast to
	/// MAPIFolder.
	/// </summary>
	[ComImport, Guid("00063040-0000-0000-C000-000000000046")]
	public interface Folders : System.Collections.IEnumerable
	{
	}

	/// <summary>
	/// Declares no members; it is only the return type of Attachments.Add and nothing is read from
	/// it.
	/// </summary>
	[ComImport, Guid("00063007-0000-0000-C000-000000000046")]
	public interface Attachment
	{
	}

	[ComImport, Guid("00063034-0000-0000-C000-000000000046")]
	public interface _MailItem
	{
		/// <summary>
		/// Same DispId as MAPIFolder.EntryID; Subject, SaveAs, Copy and Move likewise share DispIds
		/// with the appointment and other item interfaces.
		/// </summary>
		[DispId(61470)]
		string EntryID { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3125)]
		string SenderEmailAddress { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3588)]
		string To { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(3587)]
		string CC { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		[DispId(37120)]
		string Body { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)][param: In] set; }
		/// <summary>
		/// Only olFormatPlain (1) is declared; assigning it switches the item to plain text.
		/// </summary>
		[DispId(64073)]
		OlBodyFormat BodyFormat { get; [param: In] set; }
		[DispId(63509)]
		Attachments Attachments { [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Display(false) shows the item without waiting for its window to close.
		/// </summary>
		[DispId(61606)]
		void Display([Optional][MarshalAs(UnmanagedType.Struct)][In] object Modal);
		/// <summary>
		/// Type may be omitted; olMSG (3) is the only declared OlSaveAsType value.
		/// </summary>
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
		[DispId(61490)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Copy();
		/// <summary>
		/// Returns the moved item as an untyped object; it must be cast again before further use.
		/// </summary>
		[DispId(61492)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Move([MarshalAs(UnmanagedType.Interface)][In] MAPIFolder DestFldr);
	}

	/// <summary>
	/// Shares _MailItem's Guid and adds nothing; MailItem and _MailItem name the same interface.
	/// </summary>
	[ComImport, Guid("00063034-0000-0000-C000-000000000046")]
	public interface MailItem : _MailItem
	{
	}

	/// <summary>
	/// Shares _AppointmentItem's Guid and adds nothing.
	/// </summary>
	[ComImport, Guid("00063033-0000-0000-C000-000000000046")]
	public interface AppointmentItem : _AppointmentItem
	{
	}

	/// <summary>
	/// The other item kinds are only told apart with "is" and saved under their subject.
	/// </summary>
	[ComImport, Guid("00063021-0000-0000-C000-000000000046")]
	public interface ContactItem
	{
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
	}

	[ComImport, Guid("00063022-0000-0000-C000-000000000046")]
	public interface JournalItem
	{
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
	}

	[ComImport, Guid("00063025-0000-0000-C000-000000000046")]
	public interface NoteItem
	{
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
	}

	[ComImport, Guid("00063062-0000-0000-C000-000000000046")]
	public interface MeetingItem
	{
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
	}

	[ComImport, Guid("00063035-0000-0000-C000-000000000046")]
	public interface TaskItem
	{
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(61521)]
		void SaveAs([MarshalAs(UnmanagedType.BStr)][In] string Path, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Type);
	}

	/// <summary>
	/// Declares only olMailItem (0); any other int can still be cast to OlItemType and passed
	/// through.
	/// </summary>
	public enum OlItemType
	{
		olMailItem = 0
	}

	public enum OlBodyFormat
	{
		olFormatPlain = 1
	}

	public enum OlAttachmentType
	{
		olByValue = 1
	}

	public enum OlSaveAsType
	{
		olMSG = 3
	}

	/// <summary>
	/// Values follow the Outlook connection modes; MAPIExchangeMode repeats their names.
	/// </summary>
	public enum OlExchangeConnectionMode
	{
		/// <summary>
		/// Values step by 100 from 0 to 800, so MAPIExchangeMode, which numbers 0 to 9, cannot be
		/// cast from them directly.
		/// </summary>
		olNoExchange = 0,
		olOffline = 100,
		olCachedOffline = 200,
		olDisconnected = 300,
		olCachedDisconnected = 400,
		olCachedConnectedHeaders = 500,
		olCachedConnectedDrizzle = 600,
		olCachedConnectedFull = 700,
		olOnline = 800
	}

	/// <summary>
	/// Named only in using aliases; no member is read.
	/// </summary>
	public enum OlSensitivity
	{
	}

	/// <summary>
	/// Declares no members; only default(OlImportance), value 0, can be written without a cast.
	/// </summary>
	public enum OlImportance
	{
	}

	/// <summary>
	/// Declares no members; only default(OlBusyStatus), value 0, can be written without a cast.
	/// </summary>
	public enum OlBusyStatus
	{
	}
}
