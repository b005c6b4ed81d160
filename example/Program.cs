/*
 * Runs the add-in through the host's call order on the stub application: connect at startup,
 * finish startup, click the first Standard control, then shut down and disconnect.
 */
using System;
using System.Windows.Forms;
using Extensibility;

// Plays the Office host.
static class Program
{
	static void Main()
	{
		var application = new OfficeHost.Application();
		var addIn = new CommonSenseButton.Connect();
		Array custom = new object[0];
		addIn.OnConnection(application, ext_ConnectMode.ext_cm_Startup, null, ref custom);
		addIn.OnStartupComplete(ref custom);
		application.CommandBars["Standard"].Controls[0].Execute();
		// Blocks until the first open form closes, so the shutdown calls wait for the user.
		Application.Run(Application.OpenForms[0]);
		addIn.OnBeginShutdown(ref custom);
		addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
	}
}
