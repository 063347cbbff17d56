/*
 * Shows a single, application-wide window that mirrors the undo and redo stacks of a
 * CommandController. The static ShowCommandDebugWindow replaces any open instance, and the
 * constructor fills both lists. From then on, each PerformAction notification from the controller
 * appends a log row. Major actions also rebuild the stack lists, and every action rebuilds the
 * command tree or marks it invalid. The static ShowStateChanged event reports when the window
 * loads and when it starts closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Project;
using Jalsavik.Controls;

namespace Jalsavik.Controls.DebugWindows
{
	public partial class CommandDebugWindow : Form
	{
		/// <summary>
		/// Raised with true from OnLoad and with false from OnClosing, so subscribers can track
		/// whether the window is up.
		/// </summary>
		public delegate void ShowStateChangedHandler( bool show );
		public static event ShowStateChangedHandler ShowStateChanged;
		protected static void OnShowStateChanged( bool show )
		{
			if ( ShowStateChanged != null )
				ShowStateChanged( show );
		}

		private static CommandDebugWindow _staticCommandDebugWindow;
		public static CommandDebugWindow StaticCommandDebugWindow { get { return _staticCommandDebugWindow; } }
		/// <summary>
		/// Any existing window is always closed and disposed first, so at most one instance is
		/// tracked. A new one is then built only when show is true. If the old window belongs to
		/// another thread, its close is queued with BeginInvoke and runs later; the static field is
		/// cleared at once either way.
		/// </summary>
		public static void ShowCommandDebugWindow( bool show, CommandController commandController )
		{
			if ( _staticCommandDebugWindow != null && !_staticCommandDebugWindow.IsDisposed )
			{
				if ( _staticCommandDebugWindow.InvokeRequired )
				{
					// Captured in a local because the static field is nulled or replaced before
					// the queued delegate runs.
					CommandDebugWindow oldWindow = _staticCommandDebugWindow;
					oldWindow.BeginInvoke( new VoidHandler( delegate { oldWindow.Close(); oldWindow.Dispose(); } ) );
				}
				else
					_CloseCommandDebugWindow_Invoked();
			}
			_staticCommandDebugWindow = null;
			if ( show )
			{
				_staticCommandDebugWindow = new CommandDebugWindow( commandController );
				if ( _staticCommandDebugWindow.InvokeRequired )
					_staticCommandDebugWindow.Invoke( (VoidHandler)_ShowCommandDebugWindow_Invoked );
				else
					_ShowCommandDebugWindow_Invoked();
			}
		}
		private static void _CloseCommandDebugWindow_Invoked()
		{
			_staticCommandDebugWindow.Close();
			_staticCommandDebugWindow.Dispose();
		}
		private static void _ShowCommandDebugWindow_Invoked()
		{
			if (!_staticCommandDebugWindow.Visible)
			{
				_staticCommandDebugWindow.Show();
				_staticCommandDebugWindow.BringToFront();
			}
		}
		
		private CommandController _commandController = null;

		#region Construction
		/// <summary>
		/// Exists only for the forms designer. It chains to the main constructor with null, so
		/// InitializeComponent runs before the design-time check, and any runtime use throws.
		/// </summary>
		private CommandDebugWindow()
			: this( null )
		{
			if ( DesignTime.InDesignTime )
				return;
			throw new ProgrammingException( "must call CommandDebugWindow( CommandController commandController )" );
		}
		private CommandDebugWindow( CommandController commandController )
		{
			_commandController = commandController;
			InitializeComponent();

			// With a null controller the window stays empty and never subscribes.
			if ( DesignTime.InDesignTime || _commandController == null )
				return;

			// Reading Handle forces the window handle to be created here, which runs
			// OnHandleCreated and subscribes to PerformAction during construction. The window
			// lands in the bottom-right corner of its screen's working area: with a working area
			// 1920 wide and a window 1360 wide, X is 560.
			Location = new Point( Screen.FromHandle( Handle ).WorkingArea.Width - Width, Screen.FromHandle( Handle ).WorkingArea.Height - Height );
			DoubleBuffered = true;
			_Fill();
		}
		protected override void OnHandleCreated( EventArgs e )
		{
			base.OnHandleCreated( e );
			if ( DesignTime.InDesignTime || _commandController == null )
				return;

			_commandController.PerformAction += new CommandController.PerformActionHandler( _CommandController_PerformAction );
		}
		/// <summary>
		/// Unsubscribing with a freshly built delegate works because delegates with the same target
		/// and method compare equal.
		/// </summary>
		protected override void OnHandleDestroyed( EventArgs e )
		{
			base.OnHandleDestroyed( e );
			if ( DesignTime.InDesignTime || _commandController == null )
				return;

			_commandController.PerformAction -= new CommandController.PerformActionHandler( _CommandController_PerformAction );
		}
		#endregion

		#region FormUseage
		protected override void OnLoad( EventArgs e )
		{
			OnShowStateChanged( true );
			base.OnLoad( e );
		}
		protected override void OnClosing( CancelEventArgs e )
		{
			OnShowStateChanged( false );
			base.OnClosing( e );
		}
		#endregion
		#region On UndoStack changes
		private void _Fill()
		{
			if ( _commandController == null )
				return;
			_FillSide( uxUndoList, _commandController.GetUndoStackInternal() );
			_FillSide( uxRedoList, _commandController.GetRedoStackInternal() );
		}
		/// <summary>
		/// Stack&lt;T&gt; enumerates from the top, so the most recent command list is the first
		/// row. EnsureVisible on the last row scrolls to the oldest entry still on the stack.
		/// </summary>
		private void _FillSide( ListView uxList, Stack<CommandList> commandsStack )
		{
			uxList.BeginUpdate();
			uxList.Items.Clear();
			foreach ( CommandList command in commandsStack )
				_AddEntry( uxList, command );
			uxList.EndUpdate();
			if ( uxList.Items.Count > 0 )
				uxList.EnsureVisible( uxList.Items.Count - 1 );
		}
		/// <summary>
		/// Runs for every controller action. Image 5 marks AfterAction, 4 marks any other major
		/// action, and 0 marks minor ones. The type column is filled only for major actions.
		/// </summary>
		private void _CommandController_PerformAction( object sender, bool majorAction, CommandController.ActionType type, object details )
		{
			ListViewItem item = new ListViewItem();
			item.ImageIndex = ( type == CommandController.ActionType.AfterAction ) ? 5 :
				( majorAction ? 4 : 0 );
			item.SubItems.Add( ( sender == null ) ? "" : sender.GetType().Name );
			item.SubItems.Add( ( majorAction ? type.ToString() : "" ) );
			item.SubItems.Add( ( details ?? "" ).ToString() );
			uxLogList.Items.Add( item );
			uxLogList.EnsureVisible( uxLogList.Items.Count - 1 );

			// Only major actions rebuild the undo and redo lists; minor ones touch the log and the
			// tree.
			if ( majorAction )
				_Fill();

			// A full tree rebuild walks every command recursively, so it runs only when
			// auto-update is checked. Otherwise a placeholder node replaces the tree until Update
			// Now is pressed.
			if ( uxInstantTree.Checked )
				_UpdateTree();
			else
				_UpdateTreeToInvalid();

			// A synchronous repaint is forced only while Instant Update is checked.
			if ( uxInstant.Checked || uxInstant.Checked )
				Refresh();
		}
		
		private void _AddEntry( ListView uxList, CommandList command )
		{
			// The filter is a case-insensitive substring match on the description; an empty filter
			// keeps every entry.
			if ( uxFilter.Text.Length > 0 && command.Description.IndexOf( uxFilter.Text, StringComparison.InvariantCultureIgnoreCase ) < 0 )
				return;

			ListViewItem item = new ListViewItem();
			// Statuses other than these three are left out of the list entirely.
			switch ( command.Status )
			{
				case CommandStatus.Uninitialized: item.ImageIndex = item.StateImageIndex = 0; break;
				case CommandStatus.Ready: item.ImageIndex = item.StateImageIndex = 1; break;
				case CommandStatus.Executed: item.ImageIndex = item.StateImageIndex = 2; break;
				default: return;
			}
			item.SubItems.Add( command.Description );
			item.SubItems.Add( command.Faulty ? "X" : "" );
			item.SubItems.Add( command.Count.ToString() );
			string combinedString = "";
			// Joins the type names of the contained commands, each followed by a space, so the
			// string keeps a trailing space.
			foreach ( CommandBase cmd in command )
				combinedString += cmd.GetType().Name + " ";
			item.SubItems.Add( combinedString );
			// The context column is added only when a context exists, so such rows have one
			// sub-item fewer.
			if ( command.Context != null )
				item.SubItems.Add( command.Context.FullPath );
			uxList.Items.Add( item );
		}
		#endregion
		#region Tree View Stuff
		private void _UpdateTreeToInvalid()
		{
			uxTree.Nodes.Clear();
			TreeNode node = new TreeNode();
			node.Text = "Invalid. Update first.";
			node.SelectedImageIndex = node.ImageIndex = 4;
			uxTree.Nodes.Add( node );
		}
		private void _UpdateTree()
		{
			uxTree.Nodes.Clear();
			// The current list's Description is read without a null check, so the controller must
			// return a list here.
			CommandList currentList = _commandController.GetCurrentCommandListInternal();
			// The undo stack is reversed to show its oldest list first, while the redo stack keeps
			// its top-first order.
			_UpdateTree_AddCommandListStack( uxTree.Nodes, "Undo Stack", _commandController.GetUndoStackInternal(), true );
			_UpdateTree_AddCommandList( uxTree.Nodes, string.Format( "CurrentCommandList (\"{0}\")", currentList.Description ), currentList, true );
			_UpdateTree_AddCommandListStack( uxTree.Nodes, "Redo Stack", _commandController.GetRedoStackInternal(), false );
		}
		private void _UpdateTree_AddCommandListStack( TreeNodeCollection parentNodeCollection, string name, Stack<CommandList> commandsStack, bool reverse )
		{
			TreeNode node = new TreeNode();
			node.Text = name;
			node.SelectedImageIndex = node.ImageIndex = reverse ? 0 : 1;
			parentNodeCollection.Add( node );
			List<CommandList> commandsList = new List<CommandList>( commandsStack );
			if ( reverse )
				commandsList.Reverse();
			foreach ( CommandList commandList in commandsList )
				_UpdateTree_AddCommandList( node.Nodes, commandList.Description, commandList, false );
		}
		private void _UpdateTree_AddCommandList( TreeNodeCollection parentNodeCollection, string name, CommandList commandList, bool expand )
		{
			TreeNode listNode = new TreeNode();
			listNode.Text = name;
			listNode.SelectedImageIndex = listNode.ImageIndex = 2;
			parentNodeCollection.Add( listNode );
			foreach ( CommandBase command in commandList )
				_UpdateTree_AddCommand( listNode.Nodes, command );
			if ( expand )
				listNode.Expand();
		}
		private void _UpdateTree_AddCommand( TreeNodeCollection parentNodeCollection, CommandBase command )
		{
			TreeNode commandNode = new TreeNode();
			commandNode.Text = string.Format( "{0}: (\"{1}\")", command.GetType().Name, command.Description );
			commandNode.SelectedImageIndex = commandNode.ImageIndex = 3;
			// The status enum value is used directly as an index into the tree's state images, so
			// its numeric values must match that image order.
			commandNode.StateImageIndex = (int)command.Status;
			parentNodeCollection.Add( commandNode );
			// Recurses through each keyed sub-command list, so nested commands appear at any
			// depth.
			foreach ( KeyValuePair<string, CommandList> subCommamdList in command.GetSubCommandListInternal() )
				_UpdateTree_AddCommandList( commandNode.Nodes, string.Format( "SubCommand KeyName: (\"{0}\")", subCommamdList.Key ), subCommamdList.Value, false );
		}
		#endregion
		#region ToolBar Stuff
		private void uxFilter_TextChanged( object sender, EventArgs e )
		{
			_Fill();
		}

		private void uxInstant_Click( object sender, EventArgs e )
		{
			uxInstant.Checked = !uxInstant.Checked;
			uxInstant.ForeColor = ( uxInstant.Checked ? Color.Blue : SystemColors.ControlText );
		}

		private void uxClear_Click( object sender, EventArgs e )
		{
			// Resets the controller's stacks, then rebuilds both lists so they show the reset
			// state.
			_commandController.Reset();
			_Fill();
		}
		#endregion

		private void uxAlwaysOnTop_Click( object sender, EventArgs e )
		{
			uxAlwaysOnTop.Checked = !uxAlwaysOnTop.Checked;
			uxAlwaysOnTop.ForeColor = ( uxAlwaysOnTop.Checked ? Color.Blue : SystemColors.ControlText );
			TopMost = uxAlwaysOnTop.Checked;
		}

		private void uxClearLog_Click( object sender, EventArgs e )
		{
			uxLogList.Items.Clear();
		}

		private void uxInstantTree_Click( object sender, EventArgs e )
		{
			uxInstantTree.Checked = !uxInstantTree.Checked;
			uxInstantTree.ForeColor = ( uxInstantTree.Checked ? Color.Blue : SystemColors.ControlText );
		}

		private void uxUpdateTree_Click( object sender, EventArgs e )
		{
			_UpdateTree();
		}

	}
}
