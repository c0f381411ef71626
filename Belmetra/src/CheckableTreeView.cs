/*
 * A tree view whose nodes keep a StoreSyncInfo in their Tag and show a three-state checkbox image:
 * index 0 unchecked, 1 checked, 2 mixed. A left click on a node's state image, or Space on the
 * selected node, flips that node's mark and pushes the new value into its descendants' data. It
 * then redraws the node, every descendant and every ancestor, and raises the state-toggled
 * notification. Subscribers attach and detach through AddStateToggled and RemoveStateToggled,
 * which both update the one shared delegate field.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Belmetra;
using System.Drawing.Design;
using StateToggledEventHandler = Belmetra.ThreeStateTreeViewHandler;
using StateToggledEventArgs = Belmetra.ThreeStateTreeViewEventArgs;

/// <summary>
/// Tree view that shows a tri-state checkbox for each store folder node.
/// </summary>
public sealed class CheckableTreeView : System.Windows.Forms.TreeView
{
    /// <summary>
    /// Combined subscriber delegate; null while nobody is subscribed.
    /// </summary>
    private StateToggledEventHandler FNodeStateChangedEvent;
    /// <summary>
    /// Built once when the handle is first created; its image order must match the indexes
    /// UpdateStateImage assigns.
    /// </summary>
    private System.Windows.Forms.ImageList imageList1;

    public CheckableTreeView()
    {
        this.BeforeExpand += new TreeViewCancelEventHandler(CheckBoxTreeView_BeforeExpand);
        this.BeforeCollapse += new TreeViewCancelEventHandler(CheckBoxTreeView_BeforeCollapse);
    }

    /// <summary>
    /// Compare-exchange loop: it builds the combined delegate from the value read, stores it only
    /// if the field still holds that value, and otherwise retries with the newer value, so a
    /// concurrent add or remove is not lost.
    /// </summary>
    public void AddStateToggled(StateToggledEventHandler value)
    {
        StateToggledEventHandler Handler2;
        StateToggledEventHandler Handler = this.FNodeStateChangedEvent;
        do
        {
            Handler2 = Handler;
            StateToggledEventHandler Handler3 = (StateToggledEventHandler)System.Delegate.Combine(Handler2, value);
            Handler = System.Threading.Interlocked.CompareExchange(ref this.FNodeStateChangedEvent, Handler3, Handler2);
        }
        while ((Handler != Handler2));
    }

    /// <summary>
    /// Same retry pattern as AddStateToggled, using Delegate.Remove; removing a handler that is not
    /// subscribed leaves the list unchanged.
    /// </summary>
    public void RemoveStateToggled(StateToggledEventHandler value)
    {
        StateToggledEventHandler Handler2;
        StateToggledEventHandler Handler = this.FNodeStateChangedEvent;
        do
        {
            Handler2 = Handler;
            StateToggledEventHandler Handler3 = (StateToggledEventHandler)System.Delegate.Remove(Handler2, value);
            Handler = System.Threading.Interlocked.CompareExchange(ref this.FNodeStateChangedEvent, Handler3, Handler2);
        }
        while ((Handler != Handler2));
    }

    protected void OnNodeStateChanged(StateToggledEventArgs e)
    {
        // Raised with this control as the sender.
        if (FNodeStateChangedEvent != null) FNodeStateChangedEvent(this, e);
    }


    private void CheckBoxTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
    {
    }

    private void CheckBoxTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
    }

    /// <summary>
    /// Sets every node at every depth to the unchecked image, whatever its Tag holds; the real
    /// states come from later UpdateStateImage calls.
    /// </summary>
    public void ResetStateImages(System.Windows.Forms.TreeNodeCollection Nodes) 
    {
        foreach (TreeNode TN in Nodes)
        {

            // This is a safety to ensure that the correct image is displayed
            TN.StateImageIndex = 0;

            if (TN.Nodes.Count != 0) ResetStateImages(TN.Nodes);
        }

    }
    /// <summary>
    /// Returns false for a null node or a node without a Tag; otherwise reads the flag from its
    /// StoreSyncInfo.
    /// </summary>
    public bool IsMarkedAsIndexPlain(TreeNode Node)
    {
        if (Node == null)
        {
            return false;
        }
        if (Node.Tag == null)
        {
            return false;
        }

        return ((Node.Tag as StoreSyncInfo).MarkedAsIndexPlainContent);
    }
    /// <summary>
    /// Changes only this node's own flag; descendants and images are left alone.
    /// </summary>
    public void SetMarkedAsIndexPlain(TreeNode Node, bool Checked)
    {
        if (Node == null)
        {
            return;
        }
        if (Node.Tag == null)
        {
            return;
        }

        (Node.Tag as StoreSyncInfo).MarkedAsIndexPlainContent = Checked;
    }

    /// <summary>
    /// Writes Checked into the descendants' data, then refreshes the images of the node and its
    /// whole subtree.
    /// </summary>
    private void SetMarkAsIndexedPlainContentRecursive(TreeNode Node, bool Checked)
    {
        if (Node == null)
        {
            return;
        }
        if (Node.Tag == null)
        {
            return;
        }

        (Node.Tag as StoreSyncInfo).SetChildrenIndexedFlagRecursive(Checked);

        // Update self
        UpdateStateImage(Node);

        // Update sub nodes
        UpdateSubNodesStateImageRecursive(Node);
    }

    private void UpdateSubNodesStateImageRecursive(TreeNode Node)
    {
        foreach (TreeNode TN in Node.Nodes)
        {
            // Each child is redrawn before its own children, so the walk goes depth-first from the
            // top down.
            UpdateStateImage(TN);
            if (Node.Nodes.Count != 0) UpdateSubNodesStateImageRecursive(TN);
        }
    }

    /// <summary>
    /// Always returns true for the root item's text, so the root shows checked or unchecked and
    /// never mixed. A node with no Tag returns false, so UpdateStateImage gives it the mixed image.
    /// </summary>
    public bool IsSubtreeUniform(TreeNode Node, bool Checked)
    {
        if (Node.Tag == null)
        {
            return false;
        }
        if (Node.Text == Resources.TEXT_LISTVIEW_ROOT_ITEM_TEXT)
        {
            return true;
        }
        return ((Node.Tag as StoreSyncInfo).IsAllSubFolderSame(Checked));
    }


    #region Overrides

    private static System.Drawing.Image CreateCheckImage(System.Windows.Forms.VisualStyles.CheckBoxState State, System.Drawing.Size GlyphSize)
    {
        // A 16x16 bitmap with the glyph centred by integer division; for example, a 13x13 glyph is
        // drawn at (1,1).
        System.Drawing.Bitmap TempImage = new System.Drawing.Bitmap(16, 16);
        using (Graphics Gfx = Graphics.FromImage(TempImage))
        {
            Point TempPoint = new Point((16 - GlyphSize.Width) / 2, (16 - GlyphSize.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(Gfx, TempPoint, State);
        }
        return TempImage;
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);

        // Create ImageList
        if (imageList1 == null)
        {
            imageList1 = new System.Windows.Forms.ImageList();

            // Glyph size comes from the current visual style and display, so it is measured on
            // this control's graphics.
            using (Graphics Gfx = CreateGraphics())
            {
                // Get GlyphSize depends on current visual style
                // NOTE: Images size depends on current DPI display....
                Size Glyph = CheckBoxRenderer.GetGlyphSize(Gfx, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);

                // Add each images
                imageList1.Images.Add(CreateCheckImage(System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal, Glyph));
                imageList1.Images.Add(CreateCheckImage(System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal, Glyph));
                imageList1.Images.Add(CreateCheckImage(System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal, Glyph));
            }
        }
        // Assign images
        this.StateImageList = imageList1;
        // A recreated handle reuses the existing list, and every node is reset to image 0 again.
        ResetStateImages(Nodes);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);

        // Clean up imagelist
        try
        {
            // Any failure here is only logged at debug level, so disposal carries on.
            this.StateImageList.Dispose();
        }
        catch (Exception Ex)
        {
            Belmetra.Logger.Debug("Error while cleaning node images!", Ex);
        }
    }


    protected override void OnMouseClick(MouseEventArgs e)
    {
        // Hittest
        base.OnMouseClick(e);

        if (e.Button == MouseButtons.Left)
        {
            TreeViewHitTestInfo HitInfo = HitTest(e.Location);
            // Only a hit on the state image toggles; clicks elsewhere keep the base behaviour,
            // such as selecting the node.
            if (HitInfo.Location == TreeViewHitTestLocations.StateImage)
            {
                switchStateImage(HitInfo.Node);
            }
        }
    }

    /// <summary>
    /// Null means no node was hit or selected, and nothing happens. For example, an unchecked node
    /// becomes checked, all its descendants are marked checked and redrawn, and then each ancestor
    /// is recomputed before listeners are told.
    /// </summary>
    private void switchStateImage(TreeNode Node)
    {
        if (Node == null) return;

        bool tempChecked = IsMarkedAsIndexPlain(Node);

        SetMarkedAsIndexPlain(Node, !tempChecked);
        SetMarkAsIndexedPlainContentRecursive(Node, !tempChecked);
        UpdateStateImage(Node);
        UpdateAncestorStates(Node);

        OnNodeStateChanged(new StateToggledEventArgs(Node));
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        if (e.KeyCode == Keys.Space)
        {
            switchStateImage(this.SelectedNode);
        }
    }
    #endregion

    /// <summary>
    /// A uniform subtree shows 1 when checked and 0 when unchecked; any other case shows 2.
    /// </summary>
    public void UpdateStateImage(TreeNode Node)
    {
        if (Node == null)
        {
            return;
        }

        bool tempChecked = IsMarkedAsIndexPlain(Node);

        bool tempChildsSameValue = IsSubtreeUniform(Node, tempChecked);

        if (tempChildsSameValue)
        {
            if (tempChecked)
            {
                // True
                Node.StateImageIndex = 1;
            }
            else
            {
                // False
                Node.StateImageIndex = 0;
            }
        }
        else
        {
            // Mixed
            Node.StateImageIndex = 2;
        }
    }

    /// <summary>
    /// Walks up one parent at a time to the top-level node, recomputing each ancestor after its
    /// child has changed.
    /// </summary>
    public void UpdateAncestorStates(TreeNode Node)
    {

        TreeNode tempParentNode = Node.Parent;
        if (tempParentNode == null)
        {
            return;
        }

        UpdateStateImage(tempParentNode);
        UpdateAncestorStates(tempParentNode);
    }

}
