/*
 * Stacks PadControl panels vertically inside newPanel, a top-docked panel within this scrolling
 * control, and re-lays them out when pads are added, the host is resized, or a pad expands or
 * collapses. AddPadControl puts a pad into newPanel. The panel's ControlAdded event then wires the
 * pad's Expanded and Collapsed events to CollapsingControlCoordinator before a full
 * RepositionControls pass runs. A full pass places every pad, while an expand or collapse re-lays
 * only the sender and the pads below it through RepositionControlsEx. Each pass sets newPanel's
 * height to the stacked total, so AutoScroll can scroll the stack.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.Workspace.Pad {
	/// <summary>
	/// Host for collapsing group panels
	/// </summary>
	[Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(System.ComponentModel.Design.IDesigner))]
	public class PadHost : UserControl {

		private System.ComponentModel.Container components = null;
		public Panel newPanel;
		private Padding m_NormalPadding = new Padding(3,0,3,0);
		private Padding m_ScrolPadding = new Padding(3,0,21,0);

		public PadHost() : base() {
			InitializeComponent();
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			newPanel = new Panel();
			newPanel.Location = new System.Drawing.Point(0, 0);
			newPanel.Dock = DockStyle.Top;
			Controls.Add(newPanel);
			// Subscribed before any pad is added, so each pad placed in the panel gets its expand
			// and collapse handlers at once.
			newPanel.ControlAdded += new ControlEventHandler(this.CollapsingControlAdded);
			AutoScroll = true;

			Padding = m_NormalPadding;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			this.BackColor = Color.DimGray;
			this.DoubleBuffered = true;
			this.Name = "PadHost";
			this.Size = new System.Drawing.Size(200, 200);
			this.Load += new EventHandler(this.GroupingControl_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// RepositionControls
		/// </summary>
		public virtual void RepositionControls() {
			if (newPanel != null) {
				int top = 0;
				if (newPanel.Controls.Count > 0) {
					// Walks from the last index down to 0. AddPadControl calls BringToFront, which
					// moves each new pad to index 0, so this order stacks the pads top to bottom
					// in the order they were added.
					for (int i = newPanel.Controls.Count - 1; i >= 0; i--) {
						Control ctrl = newPanel.Controls[i];
						PadControl ccntrl = ctrl as PadControl;
						if (ccntrl != null) {
							ccntrl.Left = ccntrl.PaddingEx;
							// Example with PaddingEx 3 and pads 100 and 50 high: the Tops come out
							// as 3 and 106, and top ends at 156, the lower pad's bottom edge and
							// the new panel height.
							ccntrl.Top = top + ccntrl.PaddingEx;
							top += ccntrl.Height + ccntrl.PaddingEx;
							// Leaves PaddingEx on each side plus 21 more pixels on the right; a
							// 200-wide host with PaddingEx 3 gives 173.
							ccntrl.Width = this.Width - 2 * ccntrl.PaddingEx - 21;
						}
					}
				}
				newPanel.Height = top;
			}
		}

		/// <summary>
		/// RepositionControlsEx
		/// </summary>
		/// <param name="sender"></param>
		public virtual void RepositionControlsEx(PadControl sender) {
			if (newPanel != null) {
				int top = 0;
				// Only the sender and the pads at lower indices, which sit below it on screen, are
				// moved; pads above keep their places and the sender keeps its Top.
				int senderIndex = newPanel.Controls.IndexOf(sender);
				// The total starts at the sender's Top; with Top 106, a new height of 20 and
				// PaddingEx 3, the next pad's Top becomes 106 + 23 + 3 = 132.
				top += sender.Top ;

				if (newPanel.Controls.Count > 0) {
					for (int i = senderIndex; i >= 0; i--) {
						Control ctrl = newPanel.Controls[i];
						PadControl ccntrl = ctrl as PadControl;
						if (ccntrl != null) {
							ccntrl.Left = ccntrl.PaddingEx;
							if (i != senderIndex) {
								ccntrl.Top = top + ccntrl.PaddingEx;
							}
							top += ccntrl.Height + ccntrl.PaddingEx;
							ccntrl.Width = this.Width - 2 * ccntrl.PaddingEx - 21;
						}
					}

				}
				newPanel.Height = top;
			}
		}

		#region Colapsing control handling

		/// <summary>
		/// CollapsingControlAdded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void CollapsingControlAdded(object sender, ControlEventArgs e) {
			// A PadControl only gets its events routed to the coordinator and is laid out later by
			// AddPadControl's full pass; any other control triggers a full pass at once.
			PadControl cu = e.Control as PadControl;
			if (cu != null) {
				cu.Expanded += new PadControl.ExpandedEventHandler(CollapsingControlCoordinator);
				cu.Collapsed += new PadControl.CollapsedEventHandler(CollapsingControlCoordinator);
			} else {
				RepositionControls();
			}
		}

		/// <summary>
		/// RemoveCollapsingControl
		/// </summary>
		/// <param name="cp"></param>
		public void RemoveCollapsingControl(PadControl cp) {
			if (cp != null) {
				cp.Expanded -= new PadControl.ExpandedEventHandler(CollapsingControlCoordinator);
				cp.Collapsed -= new PadControl.CollapsedEventHandler(CollapsingControlCoordinator);
			}
		}

		/// <summary>
		/// CollapsingControlExpanded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CollapsingControlExpanded(object sender, ColapsingEventArgs e) {
			foreach (Control ctrl in this.Controls) {
				PadControl c = ctrl as PadControl;
				if ((c != null) && (sender != c) && (c.AutoClose == true)) {
					c.Collapse();
				}
			}
		}

		/// <summary>
		/// CollapsingControlCoordinator
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void CollapsingControlCoordinator(object sender, ColapsingEventArgs e) {
			RepositionControlsEx(sender as PadControl);
		}
		#endregion

		#region Event handling
		private void GroupingControl_Load(object sender, EventArgs e) {
		}
		#endregion

		/// <summary>
		/// AddPadControl
		/// </summary>
		/// <param name="padControl"></param>
		public void AddPadControl(PadControl padControl) {
			// Adding first fires newPanel.ControlAdded, so the handlers are attached before Expand
			// runs and any Expanded event it raises reaches the coordinator.
			newPanel.Controls.Add(padControl);
			padControl.Dock = DockStyle.None;
			padControl.BackColor = Color.Transparent;
			padControl.Expand();
			padControl.BringToFront();
			RepositionControls();
		}

		/// <summary>
		/// OnResize
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (newPanel != null) {
				newPanel.Width = this.Width;
				RepositionControls();
			}
		}
	}
}
