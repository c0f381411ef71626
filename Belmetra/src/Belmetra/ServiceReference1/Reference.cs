/*
 * Defines three data-contract types that carry values between this program and a remote service.
 * The first is a document record whose every member is a raw byte array. The second is a search
 * result that bundles an array of those documents with an error string, a more-available flag and
 * a total. The third is a view holding an id, offset, maximum and size. Each setter stores the new
 * value, then raises PropertyChanged under a name looked up through ResourceStrings.Get, but only
 * when the value differs; unrecognised incoming elements are kept in ExtensionData. No member
 * depends on another being set first, and no setter validates or copies what it is given.
 */
namespace Belmetra.ServiceReference1 {
    /// <summary>
    /// The data contract name and namespace, not the C# class name or its namespace, identify this
    /// type on the wire, so changing either string stops it matching the element the other side
    /// sends. DebuggerStepThrough makes step-into skip over these accessors.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/LSLibrary.Contracts", Name="LSDocument")]
    [global::System.SerializableAttribute()]
    public class LSDocument : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Excluded from binary serialization, so any unknown data-contract members captured here
        /// are lost if the object goes through a binary formatter instead of the data contract
        /// serializer.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization accept a stream that lacks this field instead
        /// of failing. The same applies to every field below marked this way.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ADUsersField;
        
        /// <summary>
        /// The data contract serializer writes a byte array as a single base64 text element. Every
        /// field of this kind therefore travels as text of roughly four characters per three bytes,
        /// whatever the bytes stand for.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ArchiveIDField;
        
        /// <summary>
        /// Held as one array in memory, so the whole attachment is buffered at once, both when it
        /// is received and when the object is serialized again.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] AttachmentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] AttachmentIndexField;
        
        /// <summary>
        /// Dates arrive here as bytes, not as DateTime, so any conversion and its format are left
        /// to the caller. This type neither parses nor checks them.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BirthdayField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BodyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CategoriesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ConversationIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CreationDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DateLongField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DateShortField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DebugField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DueDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] EntryIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ExtensionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FilenameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FirstNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FolderIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FromField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FromDisplayField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] IndexDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] IndexSourceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ItemFileExtensionField;
        
        /// <summary>
        /// Even this flag-like member is carried as bytes. Reading it as a boolean needs a decoding
        /// step that this class does not perform.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ItemHasAttachmentsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ItemKindField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ItemTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LastAccessDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LocalPathUNCField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LocationField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BelmetraFileIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] MailfolderField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ModificationDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] NameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] PSTPathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] PSTPathUNCField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] PathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] PathUNTOKENEDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] PhoneField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ReceivedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SensitivityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SentField;
        
        /// <summary>
        /// This Size is a byte array while View.Size is an int. Code that handles notifications
        /// under their shared key alike therefore cannot read the value the same way from both
        /// objects.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SizeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] StartTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] StoreEntryIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] StoreNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SubjectField;
        
        /// <summary>
        /// Text and Body are separate members. Setting one leaves the other untouched, and each
        /// raises only its own notification.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] TextField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ToField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ToDisplayField;
        
        /// <summary>
        /// Backing store for the PropertyChanged event, written only through the lock-free add and
        /// remove accessors. Null means no subscribers.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Holds elements the server sent that this type has no member for. Serializing the object
        /// again writes them back out, so a received item passed back to the server keeps fields
        /// unknown to this side. Replacing or clearing this value discards them.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            // During deserialization the data contract serializer assigns the captured unknown
            // elements through this setter, and during serialization it reads them back through
            // the getter. Ordinary code does not need to touch it for the round trip to work.
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DataMember without an explicit name takes the property name as the element name.
        /// Renaming this property, or any other data member here, therefore changes the wire format
        /// and the server's value would no longer bind.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ADUsers {
            // The getter hands out the stored array itself rather than a copy. A caller holding
            // the result shares its contents with this object.
            get {
                return this.ADUsersField;
            }
            set {
                // This and every other array setter compare references, not contents. Two
                // consequences follow. Writing into the existing array in place changes the data
                // without raising PropertyChanged. Assigning a different array with identical
                // bytes does raise it. Going from null to null raises nothing.
                if ((object.ReferenceEquals(this.ADUsersField, value) != true)) {
                    // The field is written before the event is raised. A handler that reads the
                    // property back inside its callback therefore already sees the new array.
                    this.ADUsersField = value;
                    // Listeners receive whatever ResourceStrings.Get returns for this fixed key,
                    // and the lookup runs again on every change. A listener that filters by
                    // property name has to match that returned string.
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219525));
                }
            }
        }
        
        /// <summary>
        /// Like every member of this type, this one sets neither Order nor IsRequired. An absent
        /// element leaves the field null instead of failing, and the data contract serializer
        /// places members on the wire in alphabetical order of their names, not in declaration
        /// order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ArchiveID {
            get {
                return this.ArchiveIDField;
            }
            set {
                // Null is accepted. Assigning null over an existing array raises the event, and
                // the property then reads null until it is set again.
                if ((object.ReferenceEquals(this.ArchiveIDField, value) != true)) {
                    this.ArchiveIDField = value;
                    // Each setter passes its own numeric key. A setter copied to add a new member
                    // but left with the old key would report the new member under the old member's
                    // name.
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219543));
                }
            }
        }
        
        /// <summary>
        /// With the default EmitDefaultValue, a null value here is still written, as an element
        /// marked nil, rather than being left out of the message.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Attachment {
            get {
                return this.AttachmentField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentField, value) != true)) {
                    this.AttachmentField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120074033));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] AttachmentIndex {
            get {
                return this.AttachmentIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentIndexField, value) != true)) {
                    this.AttachmentIndexField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219559));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Birthday {
            get {
                return this.BirthdayField;
            }
            set {
                if ((object.ReferenceEquals(this.BirthdayField, value) != true)) {
                    this.BirthdayField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2119992834));
                }
            }
        }
        
        /// <summary>
        /// Text-like content such as a body is still transported as bytes. The encoding used to
        /// turn it into a string is not fixed anywhere in this type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Body {
            get {
                return this.BodyField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyField, value) != true)) {
                    this.BodyField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120055681));
                }
            }
        }
        
        /// <summary>
        /// A list-like value is held as one opaque array with no splitting. Adding or removing a
        /// single category is only noticed by listeners if a whole new array is assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Categories {
            get {
                return this.CategoriesField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoriesField, value) != true)) {
                    this.CategoriesField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120021732));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2119993336));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ConversationIndex {
            get {
                return this.ConversationIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.ConversationIndexField, value) != true)) {
                    this.ConversationIndexField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219593));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                if ((object.ReferenceEquals(this.CreationDateField, value) != true)) {
                    this.CreationDateField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219601));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DateLong {
            get {
                return this.DateLongField;
            }
            set {
                if ((object.ReferenceEquals(this.DateLongField, value) != true)) {
                    this.DateLongField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219622));
                }
            }
        }
        
        /// <summary>
        /// DateLong and DateShort are independent fields. Setting one never updates the other, and
        /// each raises its own notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DateShort {
            get {
                return this.DateShortField;
            }
            set {
                if ((object.ReferenceEquals(this.DateShortField, value) != true)) {
                    this.DateShortField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219639));
                }
            }
        }
        
        /// <summary>
        /// Serialized like any other data member, so whatever is placed here travels with the
        /// document.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Debug {
            get {
                return this.DebugField;
            }
            set {
                if ((object.ReferenceEquals(this.DebugField, value) != true)) {
                    this.DebugField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219143));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DueDate {
            get {
                return this.DueDateField;
            }
            set {
                if ((object.ReferenceEquals(this.DueDateField, value) != true)) {
                    this.DueDateField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219155));
                }
            }
        }
        
        /// <summary>
        /// Identifiers are kept as raw bytes. Deciding whether two documents share an ID means
        /// comparing contents, because the setter's own check only compares references.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] EntryID {
            get {
                return this.EntryIDField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryIDField, value) != true)) {
                    this.EntryIDField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120059844));
                }
            }
        }
        
        /// <summary>
        /// Extension and Filename are separate members. Nothing here derives one from the other or
        /// keeps them consistent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Extension {
            get {
                return this.ExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionField, value) != true)) {
                    this.ExtensionField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219181));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Filename {
            get {
                return this.FilenameField;
            }
            set {
                if ((object.ReferenceEquals(this.FilenameField, value) != true)) {
                    this.FilenameField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219197));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219214));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FolderID {
            get {
                return this.FolderIDField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderIDField, value) != true)) {
                    this.FolderIDField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120047442));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] From {
            get {
                return this.FromField;
            }
            set {
                if ((object.ReferenceEquals(this.FromField, value) != true)) {
                    this.FromField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120017146));
                }
            }
        }
        
        /// <summary>
        /// From and FromDisplay, like To and ToDisplay further down, are stored separately.
        /// Changing one raises a notification only for itself.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FromDisplay {
            get {
                return this.FromDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.FromDisplayField, value) != true)) {
                    this.FromDisplayField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219230));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IndexDate {
            get {
                return this.IndexDateField;
            }
            set {
                if ((object.ReferenceEquals(this.IndexDateField, value) != true)) {
                    this.IndexDateField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219236));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IndexSource {
            get {
                return this.IndexSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.IndexSourceField, value) != true)) {
                    this.IndexSourceField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219252));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ItemFileExtension {
            get {
                return this.ItemFileExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemFileExtensionField, value) != true)) {
                    this.ItemFileExtensionField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219266));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ItemHasAttachments {
            get {
                return this.ItemHasAttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemHasAttachmentsField, value) != true)) {
                    this.ItemHasAttachmentsField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219306));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ItemKind {
            get {
                return this.ItemKindField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemKindField, value) != true)) {
                    this.ItemKindField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219313));
                }
            }
        }
        
        /// <summary>
        /// ItemKind and ItemType use different notification keys, so a change to one raises nothing
        /// for the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemTypeField, value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120055654));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LID {
            get {
                return this.LIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LIDField, value) != true)) {
                    this.LIDField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219330));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LastAccessDate {
            get {
                return this.LastAccessDateField;
            }
            set {
                if ((object.ReferenceEquals(this.LastAccessDateField, value) != true)) {
                    this.LastAccessDateField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219360));
                }
            }
        }
        
        /// <summary>
        /// The path members LocalPathUNC, Path, PathUNTOKENED, PSTPath and PSTPathUNC are all
        /// independent fields. Nothing in this type keeps them in step with each other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LocalPathUNC {
            get {
                return this.LocalPathUNCField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalPathUNCField, value) != true)) {
                    this.LocalPathUNCField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219363));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120011619));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] BelmetraFileID {
            get {
                return this.BelmetraFileIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BelmetraFileIDField, value) != true)) {
                    this.BelmetraFileIDField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219384));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Mailfolder {
            get {
                return this.MailfolderField;
            }
            set {
                if ((object.ReferenceEquals(this.MailfolderField, value) != true)) {
                    this.MailfolderField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218908));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ModificationDate {
            get {
                return this.ModificationDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ModificationDateField, value) != true)) {
                    this.ModificationDateField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218923));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120010074));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] PSTPath {
            get {
                return this.PSTPathField;
            }
            set {
                if ((object.ReferenceEquals(this.PSTPathField, value) != true)) {
                    this.PSTPathField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218932));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] PSTPathUNC {
            get {
                return this.PSTPathUNCField;
            }
            set {
                if ((object.ReferenceEquals(this.PSTPathUNCField, value) != true)) {
                    this.PSTPathUNCField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218958));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Path {
            get {
                return this.PathField;
            }
            set {
                if ((object.ReferenceEquals(this.PathField, value) != true)) {
                    this.PathField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120017018));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] PathUNTOKENED {
            get {
                return this.PathUNTOKENEDField;
            }
            set {
                if ((object.ReferenceEquals(this.PathUNTOKENEDField, value) != true)) {
                    this.PathUNTOKENEDField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218973));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Phone {
            get {
                return this.PhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneField, value) != true)) {
                    this.PhoneField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120014453));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Received {
            get {
                return this.ReceivedField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceivedField, value) != true)) {
                    this.ReceivedField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120027404));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Sensitivity {
            get {
                return this.SensitivityField;
            }
            set {
                if ((object.ReferenceEquals(this.SensitivityField, value) != true)) {
                    this.SensitivityField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120021420));
                }
            }
        }
        
        /// <summary>
        /// Received and Sent are separate byte members. This type neither relates them nor checks
        /// their order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Sent {
            get {
                return this.SentField;
            }
            set {
                if ((object.ReferenceEquals(this.SentField, value) != true)) {
                    this.SentField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120027903));
                }
            }
        }
        
        /// <summary>
        /// Raises its notification under the same key that View.Size uses, so both types report
        /// this change with the same property name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Size {
            get {
                return this.SizeField;
            }
            set {
                if ((object.ReferenceEquals(this.SizeField, value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2119993339));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.StartTimeField, value) != true)) {
                    this.StartTimeField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218977));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] StoreEntryID {
            get {
                return this.StoreEntryIDField;
            }
            set {
                if ((object.ReferenceEquals(this.StoreEntryIDField, value) != true)) {
                    this.StoreEntryIDField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120218993));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] StoreName {
            get {
                return this.StoreNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StoreNameField, value) != true)) {
                    this.StoreNameField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219014));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120055671));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2119976887));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] To {
            get {
                return this.ToField;
            }
            set {
                if ((object.ReferenceEquals(this.ToField, value) != true)) {
                    this.ToField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120017105));
                }
            }
        }
        
        /// <summary>
        /// Last data member of the type. A member added after it still takes its wire position from
        /// alphabetical order, not from where it is declared.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ToDisplay {
            get {
                return this.ToDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.ToDisplayField, value) != true)) {
                    this.ToDisplayField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219030));
                }
            }
        }
        
        /// <summary>
        /// Subscribing and unsubscribing use a lock-free retry loop rather than a lock. Each pass
        /// reads the current handler list, builds a new combined list, and installs it only if the
        /// field still holds the list that was read. If another thread swapped the field in
        /// between, CompareExchange returns that newer list, the reference check fails and the pass
        /// repeats against it. A plain read-modify-write here could silently drop a handler when
        /// two threads subscribe at once.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Delegate.Combine with a null value returns the existing list unchanged. The exchange
            // then stores what was already there and the loop ends after one pass, so subscribing
            // null has no effect.
            add {
                // This first read may be stale. A stale snapshot only costs one failed exchange
                // and a retry with the fresher value that CompareExchange hands back.
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    // Combine builds a new delegate and leaves the snapshot untouched, so a failed
                    // attempt discards the new list with no side effect. Subscribing the same
                    // handler twice puts it in the list twice, and it then runs twice per change.
                    global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChangedHandler2, value)));
                    // CompareExchange returns whatever the field held before the attempt. Equality
                    // with the snapshot is the only proof that the new list was actually stored.
                    propertyChangedHandler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                while ((object.ReferenceEquals(propertyChangedHandler, propertyChangedHandler2) != true));
            }
            // Mirrors the add loop with Remove in place of Combine. When a handler appears more
            // than once, Delegate.Remove takes out only its last occurrence, so each subscription
            // needs its own unsubscribe.
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    // Delegate.Remove returns the list unchanged when the handler was never
                    // subscribed, so removing an unknown handler is a harmless no-op. It returns
                    // null when the last handler goes, which leaves the field null.
                    global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                while ((object.ReferenceEquals(propertyChangedHandler, propertyChangedHandler2) != true));
            }
        }
        
        /// <summary>
        /// The handler list is copied to a local before the null test. A concurrent unsubscribe can
        /// then set the field to null without causing a NullReferenceException between the test and
        /// the call. Handlers run synchronously on the thread that called the setter, and an
        /// exception from a handler propagates out of that setter after the field has already
        /// changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Only this snapshot is invoked. A handler added while the call is running is not run
            // this time, and one removed during it may still run once.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                // A new event-args object is created for each raise. The sender passed is this
                // instance, so one handler shared by several objects can tell them apart by
                // sender.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Nothing in this type checks the Documents length against Total, or MoreAvailable against
    /// either. Each member is stored and reported on its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/LSLibrary.Contracts", Name="ServerSearchResult")]
    [global::System.SerializableAttribute()]
    public class ServerSearchResult : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Not carried by binary serialization, as in LSDocument, so unknown members survive only a
        /// data contract round trip.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// The array is held by reference and exposed as is. Callers that replace elements inside
        /// it change this result without any notification.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private LSDocument[] DocumentsField;
        
        /// <summary>
        /// Null when the element is absent. Nothing here links an error to the other members, so a
        /// result can carry an error and documents at the same time.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorField;
        
        /// <summary>
        /// Defaults to false when absent, which reads the same as an explicit false. A missing
        /// element therefore cannot be told apart from a final page.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MoreAvailableField;
        
        /// <summary>
        /// An int defaults to 0 when the member is absent on the wire, so 0 cannot distinguish "no
        /// matches" from "not sent".
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalField;
        
        /// <summary>Sorted hit data (set by Indexing.BelmetraServiceFAKE); not part of the data contract.</summary>
        public byte[] TopFieldDocs { get; set; }
        
        /// <summary>
        /// Each instance keeps its own handler list. Subscribing to a result does not subscribe to
        /// the documents inside it.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Captured unknown elements are kept per instance. Documents inside Documents carry their
        /// own ExtensionData separately.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Setting this property raises one notification for the array as a whole. Changes inside
        /// contained documents are not forwarded through this object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LSDocument[] Documents {
            get {
                // Returns the stored array, which is null when the element was absent or sent as
                // nil. Callers must test for null before iterating.
                return this.DocumentsField;
            }
            set {
                // As with the LSDocument members, a reference check decides whether to notify.
                // Assigning a new array holding the same documents still raises the event.
                if ((object.ReferenceEquals(this.DocumentsField, value) != true)) {
                    this.DocumentsField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219477));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Error {
            get {
                return this.ErrorField;
            }
            set {
                // String comparison here is by reference as well, so assigning a different string
                // instance with the same text still raises PropertyChanged.
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    // An empty string and null are different references, so switching between them
                    // raises the event in either direction.
                    this.ErrorField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219493));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MoreAvailable {
            get {
                return this.MoreAvailableField;
            }
            set {
                // For value types Equals compares the value itself, so setting the same bool again
                // raises nothing.
                if ((this.MoreAvailableField.Equals(value) != true)) {
                    this.MoreAvailableField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219505));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Total {
            get {
                return this.TotalField;
            }
            set {
                // Notification fires only when the count actually changes. For example, setting 25
                // twice raises one event, not two.
                if ((this.TotalField.Equals(value) != true)) {
                    // Stored exactly as given, with no range check, so a negative total is
                    // accepted.
                    this.TotalField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120027868));
                }
            }
        }
        
        /// <summary>
        /// Same compare-and-swap retry as LSDocument, so handlers added or removed concurrently
        /// from different threads are not lost.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Same logic as the LSDocument add accessor. Subscribing null has no effect, and a
            // duplicate handler is invoked once per subscription.
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                while ((object.ReferenceEquals(propertyChangedHandler, propertyChangedHandler2) != true));
            }
            // Unsubscribing from one result has no effect on handlers attached to its documents,
            // which hold separate lists.
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                while ((object.ReferenceEquals(propertyChangedHandler, propertyChangedHandler2) != true));
            }
        }
        
        /// <summary>
        /// Same local-copy guard as LSDocument: with no subscribers nothing happens, and a handler
        /// that throws makes the assigning setter throw after its field has already been updated.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Same snapshot semantics as LSDocument. A handler removed while the call runs may
            // still be invoked once.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Unlike the other two contract types, every member here is a plain string or int. Int members
    /// absent from the wire therefore come back as 0 rather than null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/LSLibrary.Contracts", Name="View")]
    [global::System.SerializableAttribute()]
    public class View : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Dropped by binary serialization, as in the other two types.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Null when absent. No format or length check is made on the id.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OffsetField;
        
        /// <summary>
        /// Stored without a range check, so zero or a negative maximum passes through unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResultMaximumField;
        
        /// <summary>
        /// Zero when absent, which reads the same as an explicit zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SizeField;
        
        /// <summary>
        /// Same lock-free event storage as the other contract types. Null means nobody is
        /// listening.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                // Reference comparison again: an equal but distinct string raises the event, and
                // null to null does not.
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219455));
                }
            }
        }
        
        /// <summary>
        /// Offset, ResultMaximum and Size are independent. Setting Offset to 50 changes only Offset
        /// and raises one event, leaving the other two as they were.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Offset {
            get {
                return this.OffsetField;
            }
            set {
                // The value is stored as given, without a range check, so a negative offset
                // reaches the server unchanged.
                if ((this.OffsetField.Equals(value) != true)) {
                    // Example: with Offset at 0, setting 10 stores 10 and raises one event.
                    // Setting 10 again finds Equals true and raises none.
                    this.OffsetField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219446));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultMaximum {
            get {
                return this.ResultMaximumField;
            }
            set {
                // Equals on int means reassigning the current maximum raises no event.
                if ((this.ResultMaximumField.Equals(value) != true)) {
                    this.ResultMaximumField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2120219457));
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Size {
            get {
                return this.SizeField;
            }
            set {
                // Raises its notification under the same key as LSDocument.Size, so listeners
                // handling both types see the same property name for both.
                if ((this.SizeField.Equals(value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged(global::ResourceStrings.Get(-2119993339));
                }
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove loop as the other two contract types. Removing a handler
        /// that was never added leaves the list unchanged.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // The loop never takes a lock, so a subscriber never waits on one. Under contention a
            // pass may simply repeat.
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                while ((object.ReferenceEquals(propertyChangedHandler, propertyChangedHandler2) != true));
            }
            // Unsubscribing the last handler leaves the field null. RaisePropertyChanged then
            // skips the invocation entirely.
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                }
                while ((object.ReferenceEquals(propertyChangedHandler, propertyChangedHandler2) != true));
            }
        }
        
        /// <summary>
        /// Copying the handler list to a local guards against a concurrent unsubscribe between the
        /// null check and the call. Handlers run on the setter's thread, so any exception they
        /// throw surfaces from that setter after the new value is already stored.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Same snapshot rule as the other two types. With no subscribers the setter only
            // stores the value and returns.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
