/*
 * PanelBox stacks a set of SuperPanels at its full size and shows one at a time, while
 * PanelCollection stores the panels and calls back into its owning box whenever one is inserted or
 * removed. Each selection change, whether by panel, by index or from those callbacks, goes through
 * ActivatePanel. ActivatePanel hides the old panel, shows and raises the new one, focuses its
 * first focusable child and raises SelectionChanged. The collection must be created with its
 * owner, because its callbacks set the owner's SelectedIndex.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing;

namespace ZalsaRix.Controls.Panel
{
    [Designer(typeof(PanelBox.PanelDesigner))]
    public class PanelBox : UserControl
    {
        /// <summary>
        /// The panel currently shown, or null when none is selected.
        /// </summary>
        private SuperPanel panelSelected;
        private PanelCollection panelCollection;

        public event EventHandler SelectionChanged;

        public PanelBox()
        {
            InitializeComponent();
            panelSelected = null;
            panelCollection = new PanelCollection(this);
        }
        /// <summary>
        /// Inserts select each panel as it arrives, so without this the last inserted panel would
        /// be showing; this switches to the first panel once the box loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (panelCollection.Count > 0)
                ActivatePanel(0);
        }
        /// <summary>
        /// Every panel, shown or hidden, gets the box's full width and height at the origin, so
        /// switching panels only changes visibility and z-order.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Adjust size of all SuperPanels
            foreach (SuperPanel panel in panelCollection)
                panel.SetBounds(0, 0, Width, Height);
        }
        /// <summary>
        /// A control that is not a SuperPanel is moved into the selected panel; base handling, and
        /// so the ControlAdded event, runs only for SuperPanels.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Only SuperPanels are allowed
            if (!(e.Control is SuperPanel))
            {
                // You can add controls to the currently selected panel
                if (panelSelected != null)
                    panelSelected.Controls.Add(e.Control);
            }
            else
            {
                base.OnControlAdded(e);
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out each panel in the collection rather
        /// than the property itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Panel"), Browsable(true), Description("Gets the collection of panels in this tab control.")]
        public PanelCollection Panels
        {
            get { return panelCollection; }
        }
        protected void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Assigning a panel that is not in the collection is ignored; assigning null hides the
        /// current panel and clears the selection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Panel")]
        public SuperPanel SelectedPanel
        {
            get
            {
                return panelSelected;
            }
            set
            {
                ActivatePanel(value);
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return panelCollection.IndexOf(panelSelected);
            }
            // With no panels, any value clears the selection instead of throwing; otherwise -1
            // clears it. For example, with 3 panels, 2 selects the last and 3 throws.
            set
            {
                if (panelCollection.Count == 0)
                {
                    ActivatePanel(-1);
                    return;
                }
                if ((value < -1) || (value >= panelCollection.Count))
                {
                    throw new ArgumentOutOfRangeException("SelectedIndex", value, "The panel index must be between 0 and " + Convert.ToString(panelCollection.Count - 1));
                }
                ActivatePanel(value);
            }
        }
        /// <summary>
        /// Indices outside the collection map to no selection; the setter lets only -1 reach this
        /// case.
        /// </summary>
        private void ActivatePanel(int index)
        {
            if ((index < 0) || (index >= panelCollection.Count))
                ActivatePanel(null);
            else ActivatePanel(panelCollection[index]);
        }
        /// <summary>
        /// With null, the old panel is hidden and the method returns early, so SelectionChanged is
        /// not raised.
        /// </summary>
        private void ActivatePanel(SuperPanel panel)
        {
            if (panel == null)
            {
                if (panelSelected != null)
                    panelSelected.Visible = false;
                panelSelected = null;
                return;
            }
            // A panel outside the collection leaves the current selection unchanged.
            if (!panelCollection.Contains(panel)) return;
            // Make this panel visible, deactivate currently selected panel
            if (panelSelected != null)
                panelSelected.Visible = false;
            panelSelected = panel;
            if (panelSelected != null)
            {
                // Setting Parent puts the panel in this box's Controls, which reaches
                // OnControlAdded's SuperPanel branch.
                panelSelected.Parent = this;

                // Add the new panel to our container
                if (!Contains(panelSelected))
                    Container.Add(panelSelected);

                // Adjust visibility and z-order
                panelSelected.Visible = true;
                // All panels share the same bounds, so the one brought to the front is the one
                // seen.
                panelSelected.BringToFront();

                // Set focus to the first panel control
                FocusFirstTabIndex(panelSelected);

                // Fire event
                OnSelectionChanged();
            }
            if (panelSelected != null)
                panelSelected.Invalidate();
            else Invalidate();
        }
        /// <summary>
        /// Checks direct children only and picks the focusable one with the lowest TabIndex; on
        /// ties the earlier one in Controls wins. For example, TabIndex values 3, 1, 1 pick the
        /// first 1. If no child can take focus, the container gets it.
        /// </summary>
        private void FocusFirstTabIndex(Control container)
        {
            // Focus control with the lowest tab index on the currently selected panel
            Control firstControl = null;
            foreach (Control ctl in container.Controls)
            {
                if (ctl.CanFocus)
                {
                    if ((firstControl == null) || (ctl.TabIndex < firstControl.TabIndex))
                        firstControl = ctl;
                }
            }
            if (firstControl != null)
                firstControl.Focus();
            else container.Focus();
        }
        /// <summary>
        /// Placeholder text starts 50 pixels left of and 5 above the centre; a 300x200 box draws it
        /// at (100, 95).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (panelCollection.Count == 0)
            {
                e.Graphics.DrawString("The Panel Collection is empty", Font, Brushes.Gray, (Width / 2) - 50, (Height / 2) - 5);
                return;
            }
            if (panelSelected == null)
                e.Graphics.DrawString("No panel is selected", Font, Brushes.Gray, (Width / 2) - 50, (Height / 2) - 5);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ParentControlDesigner lets controls be dropped onto the box at design time; DrawGrid
        /// returning false hides the snap grid.
        /// </summary>
        internal class PanelDesigner : ParentControlDesigner
        {
            protected override bool DrawGrid
            {
                get { return false; }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private System.ComponentModel.IContainer components;
    }

    /// <summary>
    /// One page of a PanelBox, which shows one panel at a time.
    /// </summary>
    public class SuperPanel : System.Windows.Forms.Panel
    {
    }

    /// <summary>
    /// Typed list of SuperPanels; its insert and remove hooks keep the owner's selection in step.
    /// </summary>
    public class PanelCollection : System.Collections.CollectionBase
    {
        private PanelBox owner;
        public PanelCollection(PanelBox owner)
        {
            this.owner = owner;
        }
        public SuperPanel this[int index]
        {
            get
            {
                return (SuperPanel)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public int Add(SuperPanel panel)
        {
            return List.Add(panel);
        }
        public void AddRange(SuperPanel[] panels)
        {
            foreach (SuperPanel panel in panels)
                Add(panel);
        }
        public int IndexOf(SuperPanel panel)
        {
            return List.IndexOf(panel);
        }
        public void Insert(int index, SuperPanel panel)
        {
            List.Insert(index, panel);
        }
        public void Remove(SuperPanel panel)
        {
            List.Remove(panel);
        }
        public bool Contains(SuperPanel panel)
        {
    	    return List.Contains(panel);
        }

        /// <summary>
        /// Add, AddRange and Insert all end here, so each inserted panel becomes selected; after
        /// AddRange the last panel in the array is showing.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            owner.SelectedIndex = index;
        }
        /// <summary>
        /// Acts only when the removed panel was the selected one. It selects the panel that moved
        /// into its index, or else the new last one. Removing index 2 of 3 selects index 1;
        /// removing the only panel sets -1, which clears the selection.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            if (owner.SelectedPanel == value)
            {
                if (index < InnerList.Count)
                    owner.SelectedIndex = index;
                else owner.SelectedIndex = InnerList.Count - 1;
            }
        }
    }
}
