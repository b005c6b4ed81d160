/*
 * A window that sends the typed lines to an XML-RPC service and shows the previous states it
 * returns in a list.
 */
using System;
using System.Windows.Forms;
using CookComputing.XmlRpc;

namespace CSFormLibrary
{
	/// <summary>Lists the states that come before the ones typed.</summary>
	public class CSForm : Form
	{
		private object applicationObject;
		private TextBox states = new TextBox { Multiline = true, Dock = DockStyle.Fill };
		private ListBox previousStates = new ListBox { Dock = DockStyle.Right };
		private Button findButton = new Button { Text = "Find previous states", Dock = DockStyle.Bottom };

		public CSForm(object application)
		{
			applicationObject = application;
			Text = "Common Sense";
			// The Fill-docked text box is added first, so it takes whatever space the right-docked
			// list and bottom button leave.
			Controls.AddRange(new Control[] { states, previousStates, findButton });
			findButton.Click += findButton_Click;
		}

		private void findButton_Click(object sender, EventArgs e)
		{
			// A new proxy is built on each click, with its address taken from GOALNET_URL or else
			// the local default.
			IGoalNet goalNet = XmlRpcProxyGen.Create<IGoalNet>();
			((IXmlRpcProxy)goalNet).Url = Environment.GetEnvironmentVariable("GOALNET_URL") ?? "http://localhost:8000/";
			// The list is cleared before the call, so a failing call leaves it empty rather than
			// showing stale results.
			previousStates.Items.Clear();
			previousStates.Items.AddRange(goalNet.find_previous_state(states.Lines));
		}
	}
}
