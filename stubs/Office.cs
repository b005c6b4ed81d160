// Stand-ins for the Office host: Extensibility, command bars (called members only) and the application.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Extensibility
{
	public enum ext_ConnectMode { ext_cm_AfterStartup, ext_cm_Startup }
	public enum ext_DisconnectMode { ext_dm_HostShutdown, ext_dm_UserClosed }

	public interface IDTExtensibility2
	{
		void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);
		void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);
		void OnAddInsUpdate(ref Array custom);
		void OnStartupComplete(ref Array custom);
		void OnBeginShutdown(ref Array custom);
	}
}

namespace Microsoft.Office.Core
{
	public enum MsoControlType { msoControlButton }
	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);
	public class CommandBars : Dictionary<string, CommandBar> { }

	public class CommandBar
	{
		public CommandBarControls Controls = new CommandBarControls();
	}

	public class CommandBarControls : List<CommandBarButton>
	{
		/// <summary>
		/// Ignores Type and always appends a CommandBarButton, whereas Office's Add creates the
		/// control type asked for.
		/// </summary>
		public CommandBarButton Add(MsoControlType Type)
		{
			Add(new CommandBarButton { Bar = this });
			return this[Count - 1];
		}
	}

	public class CommandBarButton
	{
		internal CommandBarControls Bar;
		public string Caption;
		public event _CommandBarButtonEvents_ClickEventHandler Click;

		public void Execute()
		{
			bool cancelDefault = false;
			Click?.Invoke(this, ref cancelDefault);
		}

		/// <summary>
		/// Ignores Temporary and removes the button outright; Office can delete for the session
		/// only.
		/// </summary>
		public void Delete(object Temporary) => Bar.Remove(this);
	}
}

namespace OfficeHost
{
	public class Application
	{
		public CommandBars CommandBars { get; } = new CommandBars { ["Standard"] = new CommandBar() };
	}
}
