/*
 * Shows a checkbox list of columns and edits a tab's column settings in place. The caller assigns
 * TabSettings and AvailableColumns, then calls MyUpdate to rebuild the list. Each item's box
 * starts checked when the settings already hold that column. Toggling a box adds the column to, or
 * removes it from, the same TabSetting object right away, so the caller sees the changes without
 * any copy-back step.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Belmetra {
    public class DialogSimpleColumns : Form {
        // ----------
        // Data
        private TabSetting _settings=new TabSetting();
        /// <summary>
        /// MyUpdate casts every element to ColumnInfo, so an entry of any other type throws
        /// InvalidCastException.
        /// </summary>
        private ArrayList _columns=new ArrayList();
        // Controls
        // ----------
        private IContainer components;
        private Button button2;
        private Button button1;
        private ListView listView1;
        // Constructur
        // ----------
        public DialogSimpleColumns() {
            InitializeComponent();
            // Runs after InitializeComponent so the localized caption and Cancel text replace the
            // designer's placeholder strings.
            UpdateUI();
        }
        // Designer
        // ----------
        protected override void Dispose(bool disposing) {
            if ( disposing && components!=null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            var listViewItem1=new ListViewItem("ItemType");
            var listViewItem2=new ListViewItem("Subject");
            var listViewItem3=new ListViewItem("Body");
            var resources=new ComponentResourceManager(typeof(DialogSimpleColumns));
            button2=new Button();
            button1=new Button();
            listView1=new ListView();
            SuspendLayout();
            // button2
            button2.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
            button2.DialogResult=DialogResult.Cancel;
            button2.Location=new Point(85, 363);
            button2.Name="button2";
            button2.Size=new Size(89, 23);
            button2.TabIndex=5;
            button2.Text="Cancel";
            button2.UseVisualStyleBackColor=true;
            // button1
            button1.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
            button1.DialogResult=DialogResult.OK;
            button1.Location=new Point(4, 363);
            button1.Name="button1";
            button1.Size=new Size(75, 23);
            button1.TabIndex=4;
            button1.Text="OK";
            button1.UseVisualStyleBackColor=true;
            // listView1
            listView1.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.CheckBoxes=true;
            listView1.FullRowSelect=true;
            listViewItem1.StateImageIndex=0;
            listViewItem2.StateImageIndex=0;
            listViewItem3.StateImageIndex=0;
            listView1.Items.AddRange(new ListViewItem[] { listViewItem1, listViewItem2, listViewItem3 });
            listView1.Location=new Point(4, 3);
            listView1.Name="listView1";
            listView1.Size=new Size(270, 354);
            listView1.TabIndex=3;
            listView1.UseCompatibleStateImageBehavior=false;
            listView1.View=View.List;
            listView1.ItemChecked+=new ItemCheckedEventHandler(listView1_ItemChecked);
            listView1.ItemCheck+=new ItemCheckEventHandler(listView1_ItemCheck);
            // DialogSimpleColumns
            AutoScaleDimensions=new SizeF(6F, 13F);
            AutoScaleMode=AutoScaleMode.Font;
            ClientSize=new Size(277, 389);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(listView1);
            FormBorderStyle=FormBorderStyle.SizableToolWindow;
            Icon=(Icon) resources.GetObject("$this.Icon");
            MinimumSize=new Size(190, 257);
            Name="DialogSimpleColumns";
            Text="DialogSimpleColumns";
            KeyDown+=new KeyEventHandler(DialogSimpleColumns_KeyDown);
            ResumeLayout(false);
        }
        // ----------
        // Private methods
        // ----------
        private void UpdateUI() {
            Text = LanguageService.GetResourceString("CaptionDialogColumns");
            button2.Text = LanguageService.GetResourceString("OptionsButtonCancel");
        }
        // Public methods
        // ----------
        public TabSetting TabSettings {
            set {
                _settings=value;
            }
            get {
                return (_settings);
            }
        }
        public ArrayList AvailableColumns {
            set {
                _columns=value;
            }
            get {
                return (_columns);
            }
        }
        public void MyUpdate() {
            // Also drops the three placeholder items the designer added.
            listView1.Items.Clear();
            for ( var i=0 ; i<AvailableColumns.Count ; i++ ) {
                var col=(ColumnInfo) AvailableColumns[i];
                var s=TabSettings.GetColumn(col.Property);
                // ItemType is never offered, so it can't be checked or unchecked from this dialog.
                if ( col.Property!=ViewerItemProperty.ItemType ) {
                    var item=listView1.Items.Add(ColumnInfo.GetColumnName(col.Property));
                    item.Tag=col;
                    // A column already in the settings is tagged with the settings' own entry
                    // rather than the available one. Setting Checked raises ItemChecked, which is
                    // why the handler checks GetColumn before adding.
                    if ( s!=null ) {
                        item.Tag=s;
                        item.Checked=true;
                    }
                    else {
                        item.Checked=false;
                    }
                }
            }
        }
        // Event handlers
        // ----------
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e) {
            var doCheck=e.Item.Checked;
            var col=e.Item.Tag as ColumnInfo;
            if ( doCheck ) {
                if ( _settings.GetColumn(col.Property)==null ) {
                    // Adds a Copy() of the standard column for the property, not the Tag object.
                    // The GetColumn check above keeps a second entry from being added for a
                    // property already present.
                    _settings.Columns.Add(ColumnInfo.GetStandardColumn(col.Property).Copy());
                }
            }
            else {
                _settings.RemoveColumn(col.Property);
            }
        }
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e) {
        }
        private void DialogSimpleColumns_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview is not set on this form, so Escape reaches here only when the form itself
            // has focus. Hide keeps the instance alive rather than disposing it.
            if ( e.KeyCode==Keys.Escape ) {
                Hide();
            }
        }
    }
}
