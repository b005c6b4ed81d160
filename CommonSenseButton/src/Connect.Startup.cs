using System;
using System.Reflection;
using Microsoft.Office.Core;

namespace CommonSenseButton
{
	public partial class Connect
	{
		/// <summary>Puts the Common Sense button on the host's Standard bar.</summary>
		public void OnStartupComplete(ref Array custom)
		{
			// applicationObject is typed object, so it is read late-bound.
			CommandBars commandBars = (CommandBars)applicationObject.GetType().InvokeMember
				("CommandBars", BindingFlags.GetProperty, null, applicationObject, null);
			commonSenseButton = (CommandBarButton)commandBars["Standard"].Controls.Add(MsoControlType.msoControlButton);
			commonSenseButton.Caption = "Common Sense";
			commonSenseButton.Click += commonSenseButton_Click;
		}
	}
}
