/*
 * Tests the form and the add-in's lifecycle on the stub host. One fills the form's only text box,
 * clicks its only button and expects a fixed list. The other connects after startup, clicks the
 * added button, closes the form and checks that disconnecting shows a window and removes the
 * button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonSenseButton;
using CSFormLibrary;
using Extensibility;
using Xunit;

public class Tests
{
	[Fact]
	public void FormListsThePreviousStatesOfTheKnownStates()
	{
		using (var form = new CSForm(null))
		{
			form.Show();
			form.Controls.OfType<TextBox>().Single().Lines = new[] { "eat dinner", "fly", "go to sleep" };
			form.Controls.OfType<Button>().Single().PerformClick();
			Assert.Equal(new[] { "cook dinner", "set the table", "brush teeth", "put on pajamas" },
				form.Controls.OfType<ListBox>().Single().Items.Cast<string>());
		}
	}

	[Fact]
	public void AddInLoadedAfterStartupOpensTheFormAndUnloadsWithAMessage()
	{
		var application = new OfficeHost.Application();
		var standard = application.CommandBars["Standard"].Controls;
		var addIn = new Connect();
		Array custom = new object[0];
		addIn.OnConnection(application, ext_ConnectMode.ext_cm_AfterStartup, null, ref custom);
		// In AfterStartup mode the button must exist straight after OnConnection, with no
		// OnStartupComplete call.
		Assert.Equal("Common Sense", standard.Single().Caption);
		standard[0].Execute();
		Application.OpenForms.OfType<CSForm>().Single().Close();
		Form message = null;
		// OnDisconnection is expected to block on a window; this timer ticks inside that window's
		// message loop, takes the last open form as it and closes it so the call returns.
		var timer = new Timer { Interval = 200, Enabled = true };
		timer.Tick += (sender, e) => { timer.Stop(); message = Application.OpenForms.Cast<Form>().Last(); message.Close(); };
		addIn.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
		Assert.Equal("Common Sense", message.Text);
		Assert.Empty(standard);
	}
}
