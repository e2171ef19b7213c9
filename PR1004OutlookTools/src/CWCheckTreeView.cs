/*
 * Keeps a tree view whose check boxes are state images from an embedded image list: index 0 is
 * unchecked, 1 checked and 2 disabled. A mouse down on the state image of a node below index 2
 * raises the replacement BeforeCheck event, which may cancel. If it is not cancelled, the node
 * flips, the new value spreads to its descendants, and AfterCheck is raised. The checked queries
 * walk the whole tree recursively and count only index 1, so disabled nodes are never reported as
 * checked.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System;
namespace PR1004___Outlook_Tools
{
	public class CWCheckTreeView : System.Windows.Forms.TreeView
	{
		
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.ImageList checkImages;

		/// <summary>
		/// Backing delegate for the hidden BeforeCheck event; it stays null until a handler is
		/// added and is invoked only by the mouse handler, so setting StateImageIndex in code
		/// raises no event.
		/// </summary>
		private TreeViewCancelEventHandler beforeCheckHandler;

		private TreeViewEventHandler afterCheckHandler;
		
		protected override void Dispose(bool disposing)
		{
			if (((disposing && (this.components != null))))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CWCheckTreeView));
			// 
			// checkImages
			// 
			this.checkImages = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			this.checkImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("checkImages.ImageStream")));
			this.checkImages.TransparentColor = System.Drawing.Color.Transparent;
			this.checkImages.Images.SetKeyName(0, "check_false.bmp");
			this.checkImages.Images.SetKeyName(1, "check_true.bmp");
			this.checkImages.Images.SetKeyName(2, "check_disabled.bmp");
			// 
			// CWCheckTreeView
			// 
			this.LineColor = System.Drawing.Color.Black;
			this.ShowLines = false;
			this.StateImageList = this.checkImages;
			this.MouseDown += new MouseEventHandler(this.CWCheckTreeView_MouseDown);
			this.ResumeLayout(false);
		}
		
		public CWCheckTreeView()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();
		}

		/// <summary>
		/// Gets a value indicating whether the built-in check boxes are displayed;
		/// always false, the state images are used instead.
		/// </summary>
		public new bool CheckBoxes
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a list of the CWCheckTreeView nodes that are
		/// checked
		/// </summary>
		public List<TreeNode> GetCheckedNodes()
		{
			List<TreeNode> checkedNodes = new List<TreeNode>();
			GetCheckedNodesRecurse(checkedNodes, this.Nodes);
			return checkedNodes;
		}

		private void GetCheckedNodesRecurse(List<TreeNode> checkedNodes, TreeNodeCollection nodes)
		{
			// Depth-first pre-order, so a checked parent is listed before its descendants, and
			// children are visited whether or not their parent is checked.
			for (int i = 0; (i < nodes.Count); i++)
			{
				if (this.GetChecked(nodes[i]))
				{
					checkedNodes.Add(nodes[i]);
				}
				GetCheckedNodesRecurse(checkedNodes, nodes[i].Nodes);
			}
		}

		/// <summary>
		/// Indicates if any node in the tree is checked.  Disabled
		/// checkboxes are NOT counted.
		/// </summary>
		public bool AnyNodeSelected()
		{
			return this.GetAnyNodeSelectedRecurse(this.Nodes);
		}

		private bool GetAnyNodeSelectedRecurse(TreeNodeCollection nodes)
		{
			// Stops at the first checked node found in depth-first order.
			for (int i = 0; (i < nodes.Count); i++)
			{
				if (GetChecked(nodes[i]))
				{
					return true;
				}
				if (GetAnyNodeSelectedRecurse(nodes[i].Nodes))
				{
					return true;
				}
			}
			return false;
		}

		private void CWCheckTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeViewHitTestInfo hitTestInfo = this.HitTest(e.Location);
			// Nodes at index 2 ignore clicks; only unchecked and checked nodes toggle.
			if (((hitTestInfo.Location == TreeViewHitTestLocations.StateImage)
						&& (hitTestInfo.Node.StateImageIndex < 2)))
			{
				if ((this.beforeCheckHandler != null))
				{
					TreeViewCancelEventArgs cancelEventArgs = new TreeViewCancelEventArgs(hitTestInfo.Node, false, TreeViewAction.ByMouse);
					this.beforeCheckHandler(this, cancelEventArgs);
					if (cancelEventArgs.Cancel)
					{
						return;
					}
				}
				
				// For example, clicking a parent at 0 sets it to 1, and DoSelect then sets every
				// descendant at 0 or 1 to 1 as well.
				if ((hitTestInfo.Node.StateImageIndex == 0))
				{
					this.DoSelect(hitTestInfo.Node, 1);
				}
				else
				{
					this.DoSelect(hitTestInfo.Node, 0);
				}
				
				if ((this.afterCheckHandler != null))
				{
					TreeViewEventArgs eventArgs = new TreeViewEventArgs(hitTestInfo.Node, TreeViewAction.ByMouse);
					this.afterCheckHandler(this, eventArgs);
				}
			}
		}
		
		private void DoSelect(TreeNode node, int newValue)
		{
			// A disabled node keeps index 2, but the recursion still continues into its children,
			// so they take the new value.
			if (node.StateImageIndex < 2)
			{
				node.StateImageIndex = newValue;
			}
			for (int i = 0; (i < node.Nodes.Count); i++)
			{
				DoSelect(node.Nodes[i], newValue);
			}
		}

		public bool GetChecked(TreeNode node)
		{
			return node.StateImageIndex == 1;
		}

		/// <summary>
		/// Occurs before a CWCheckTreeView node is checked
		/// </summary>
		public new event TreeViewCancelEventHandler BeforeCheck
		{
			// Synchronized locks on the instance while the delegate chain is combined or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.beforeCheckHandler = ((TreeViewCancelEventHandler)(Delegate.Combine(this.beforeCheckHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.beforeCheckHandler = ((TreeViewCancelEventHandler)(Delegate.Remove(this.beforeCheckHandler, value)));
			}
		}

		/// <summary>
		/// Occurs after a CWCheckTreeView node is checked
		/// </summary>
		public new event TreeViewEventHandler AfterCheck
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.afterCheckHandler = ((TreeViewEventHandler)(Delegate.Combine(this.afterCheckHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.afterCheckHandler = ((TreeViewEventHandler)(Delegate.Remove(this.afterCheckHandler, value)));
			}
		}
	}
}
