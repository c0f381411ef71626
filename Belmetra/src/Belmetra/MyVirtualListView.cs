/*
 * Draws gradient bars, and optionally a value label, over the subitem cells of a details-mode
 * ListView after each repaint. WndProc lets the base control paint first and then calls Draw. Draw
 * walks the rows starting at the top visible item, taken from GetVisibleItems. For each cell it
 * scales the row's value, from the item's Tag, against the maximum object kept in the list's own
 * Tag, and passes the result to DrawProgressBarDuration. ShowGraphics turns the overlay off
 * entirely, and ShowText switches between longer bars alone and shorter bars with a label. Column
 * Tags serve as the keys passed to GetWidth, and subitem Tags hold the label strings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Belmetra
{
    public class MyVirtualListView : ListView
    {
        /// <summary>
        /// Longest bar, as a percentage of the cell width, when no text is shown; CONSTMAX60 leaves
        /// room for the label drawn to the right of the bar.
        /// </summary>
        static int CONSTMAX90 = 90;
        static int CONSTMAX60 = 60;
        /// <summary>
        /// Each array holds one color, and the getters fall back to index 0 for any later column,
        /// so every column gets the same color pair.
        /// </summary>
        static Color[] barColorLeftX = new Color[] {
            Color.OrangeRed
        };
        static Color[] barColorRightX = new Color[] {
            Color.Orange,
        };

        private System.ComponentModel.IContainer components = null;
        
        public MyVirtualListView()
        {
            InitializeComponent();
            this.View = View.Details;
            this.FullRowSelect = true;
        }

        Color GetColorLeft(int i)
        {
            if (i < barColorLeftX.Length)
                return barColorLeftX[i];
            return barColorLeftX[0];
        }
        Color GetColorRight(int i)
        {
            if (i < barColorRightX.Length)
                return barColorRightX[i];
            return barColorRightX[0];
        }
        private bool _ShowText = true;
        public bool ShowText
        {
            get
            {
                return _ShowText;
            }
            set
            {
                _ShowText = value;
            }
        }
        private bool _ShowGraphics = true;
        public bool ShowGraphics
        {
            get
            {
                return _ShowGraphics;
            }
            set
            {
                _ShowGraphics = value;
            }
        }
        /// <summary>
        /// The base handler paints first so the bars land on top of the finished rows; only message
        /// 15 triggers the overlay.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 15)
            {
                Draw();
            }
        }
        private void Draw()
        {
            if (!ShowGraphics)
                return;
            Graphics g = null;
            try
            {
                ArrayList c = GetVisibleItems();
                g = this.CreateGraphics();
                    int offsetX = 0;
                    int maxWidth = CONSTMAX90;
                    if (ShowText)
                        maxWidth = CONSTMAX60;
                    for (int j = 0; j < c.Count; j++)
                    {
                        ListViewItem item = (ListViewItem)c[j];
                        LVGraphicalItem barItem = item.Tag as LVGraphicalItem;
                        // The list's own Tag holds the per-column maximums; if either Tag is not
                        // an LVGraphicalItem, widthOk stays 0 and only the label can appear.
                        LVGraphicalItem maxItem = this.Tag as LVGraphicalItem;
                        // Items arrive in display order, so the first one outside the clip area
                        // ends the loop.
                        if (!g.VisibleClipBounds.IntersectsWith(item.Bounds))
                        {
                            break;
                        }
                        // Starts at 1 so column 0, the item's own label, never gets a bar.
                        for (int i = 1; i < item.SubItems.Count; i++)
                        {
                            int widthOk = 0;
                            if (barItem != null && maxItem != null)
                            {
                                int width = barItem.GetWidth(this.Columns[i].Tag);
                                int maxWidthColumn = maxItem.GetWidth(this.Columns[i].Tag);
                                // Turns the value into a percentage of the cell: with text shown,
                                // width 50 and a column maximum of 99 give 50 * 60 / 100 = 30. The
                                // +1 keeps a zero maximum from dividing by zero.
                                widthOk = width * maxWidth / (maxWidthColumn + 1);
                            }
                            string text = "";
                            if (ShowText)
                                text = (string)item.SubItems[i].Tag;
                            Rectangle box = item.SubItems[i].Bounds;
                            DrawProgressBarDuration(g, widthOk, text, offsetX, box, GetColorLeft(i), GetColorRight(i));
                        }
                    }
                }
            catch (Exception exc)
            {
                // Failures are only logged, so an exception while drawing does not propagate out
                // of WndProc.
                Logger.Debug("draw", exc);
            }
            finally
            {
                if (g != null)
                    g.Dispose();
                g = null;
            }
        }
        public void DrawProgressBarDuration(Graphics g, int width, String text, int offsetX, Rectangle box, Color c1, Color c2)
        {
         
            Pen pen = null;
            SolidBrush sb = null;
            LinearGradientBrush br = null;
            Font drawFont = null;
            try
            {

                // width is a percentage: a 200-pixel cell with width 30 gives 60 pixels, and after
                // the 2-pixel inset the bar is 58 wide.
                int widthOk = box.Width * width / 100;
                Color c11 = c1;
                Color c21 = c2;
                int space = 2;
                Rectangle rect = box;
                rect.Y = rect.Y + space;
                rect.X = rect.X + space + offsetX;
                rect.Width = widthOk - space;
                rect.Height = rect.Height - 2 * space;
                // A nonzero label whose bar rounds to nothing still gets a 2-pixel sliver. This
                // uses the same test as the text branch below, so sb always exists when DrawString
                // runs.
                if (rect.Width <= 0 && text != "0" && text != "")
                    rect.Width = 2;

                if (rect.Width > 0)
                {
                    pen = new Pen(Color.Gray, 1);
                    sb = new SolidBrush(Color.Black);
                    // Vertical gradient from c2 at the top to c1 at the bottom.
                    br = new LinearGradientBrush(rect, c21, c11, LinearGradientMode.Vertical);
                    g.FillRectangle(br, rect);
                    // Gray lines along the right and bottom edges give the bar a shadow.
                    g.DrawLine(pen, rect.Right, rect.Top + 2, rect.Right, rect.Bottom);
                    g.DrawLine(pen, rect.Left + 2, rect.Bottom, rect.Right, rect.Bottom);
                }
                // doplneno text jen kdyz neni 0
                if (text != "0" && text != "")
                {
                    drawFont = new Font(Font.FontFamily, 7);
                    Rectangle rect1 = rect;
                    rect1.Y = rect1.Y - 1;
                    // The label sits 5 pixels past the bar's end in a 40-pixel box, using a
                    // 7-point font of the control's font family.
                    rect1.X = rect.Right + 5;
                    rect1.Width = 40;
                    g.DrawString(text, drawFont, sb, rect1);
                }
            }
            catch (Exception exc)
            {
                Logger.Debug("draw", exc);
            }
            finally
            {
                if (pen != null)
                    pen.Dispose();
                if (sb != null)
                    sb.Dispose();
                if (br != null)
                    br.Dispose();
                if (drawFont != null)
                    drawFont.Dispose();
                pen = null;
                sb = null;
                br = null;
                drawFont = null;
            }

        }
 
        /// <summary>
        /// Returns at most 100 items starting at TopItem, fewer near the end of the list. It
        /// returns an empty list when there are no items or no top item. Draw then trims the result
        /// further by clip bounds.
        /// </summary>
        public ArrayList GetVisibleItems()
        {
            ArrayList items = new ArrayList();
            if (Items.Count == 0)
                return items;
            if (this.TopItem == null)
                return items;
            int topItemIdx = TopItem.Index;
            int m = 100;
            int end = topItemIdx + m > Items.Count ? Items.Count : topItemIdx + m;
            for (int i = topItemIdx; i < end; i++)
            {
                items.Add(Items[i]);
            }
            return items;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyVirtualListView
            // 
            this.Name = "MyVirtualListView";
            this.Size = new System.Drawing.Size(212, 210);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
